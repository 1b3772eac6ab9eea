/*
 * Shows a borderless, topmost splash window and reports each assembly the given application domain
 * loads while it is open. The constructor fills the version and licence labels, optionally swaps
 * in a custom icon and background image, then subscribes to the domain's AssemblyLoad event. Each
 * load notification is forwarded by Invoke to the form's thread, which writes the assembly's short
 * name to the loading label. Stop must be called to drop that subscription and close the window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Starter.Splash
{
	/// <summary>
    /// Classe di visualizzazione della SplashScreen
	/// </summary>
    public partial class SplashScreen : System.Windows.Forms.Form
	{
        #region Constructor
        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public SplashScreen()
            : this(System.AppDomain.CurrentDomain, string.Empty,
                string.Empty, string.Empty, string.Empty)
        { }

        float opacity = 1.00f;

        /// <summary>
        /// Costruttore personalizzato. Nel costruttore è possibile 
        /// specificare il dominio applicativo di cui tracciare
        /// il caricamento degli assembly, la label di versione,
        /// l'immagine da visualizzare come splashscreen, 
        /// l'icona da usare come icona per la finestra e il 
        /// testo di validità licenza da visualizzare.
        /// </summary>
        /// <param name="domain">Il dominio applicativo.</param>
        /// <param name="versionLabel">Parmentro versione stringa da inserire da mostrare nella splash.</param>
        /// <param name="splashImagePath">Percorso immagine da usare come splashscreen.</param>
        /// <param name="applicationIcon">Percorso dell'icona per la finestra.</param>
        /// <param name="licenceMsg">Messaggio di validità licenza da mostrare nella splash.</param>
        public SplashScreen(System.AppDomain domain, string versionLabel,
            string splashImagePath, string applicationIcon, string licenceMsg)
        {
            InitializeComponent();

	    try {
	      // Files ending in .ico are loaded directly; any other file is decoded as a bitmap and
	      // turned into an icon handle. Any failure leaves the designer icon in place.
	      if ((applicationIcon != string.Empty) && File.Exists(applicationIcon)) {
		if (applicationIcon.EndsWith(".ico"))
		  this.Icon = new Icon(applicationIcon);
		else {
		  using (FileStream fs = new FileStream(applicationIcon, FileMode.Open, FileAccess.Read)) {
		    this.Icon = Icon.FromHandle((Image.FromStream(fs) as Bitmap).GetHicon());
		  }
		}
	      }
	    } catch {}

	    ald = new AssemblyLoadDelegate(loadingDomain_AssemblyLoad);
            // set label message
            labelLicense.Text = licenceMsg;
            // set version string
            lblVersion.Text = versionLabel;

            // usa l'immagine specificata
            if (!string.IsNullOrEmpty(splashImagePath))
            {
                // A relative image path is resolved against the executable's folder, e.g.
                // splash.png becomes StartupPath\splash.png.
                if (!Path.IsPathRooted(splashImagePath))
                    splashImagePath = Path.Combine(Application.StartupPath, splashImagePath);

                if (File.Exists(splashImagePath))
                {
                    Image img = null;
                    try
                    {
                        using (FileStream fs = new FileStream(splashImagePath, FileMode.Open, FileAccess.Read))
                        using (Image loaded = Image.FromStream(fs))
                        {
                            img = new Bitmap(loaded);
                        }
                    }
                    catch { }
                    // setta le dimensioni in base all'immagine caricata
                    if (img != null)
                    {
                        // A loaded image replaces the default look: the form takes the image's
                        // size, the header strip is hidden and the image is stretched over the
                        // whole window.
                        this.Size = img.Size;
                        pictureBoxHeader.Visible = false;
                        this.BackgroundImage = img;
                        this.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }
            }

            loadingDomain = domain;
            loadingDomain.AssemblyLoad += 
                new System.AssemblyLoadEventHandler(AssemblyLoadProcedure);
            dotUpdate = new DotShow(UpdateDotLabel);
            this.Opacity = opacity;
        }
        #endregion

        #region Public Methods
        public void Start()
        {
            lblDot.Text = string.Empty;
        }

        public void Stop()
        {
            TopMost = false;
            // Removing a freshly created delegate works because delegates compare equal when
            // target and method match, so this detaches the handler added in the constructor.
            loadingDomain.AssemblyLoad -=
                new System.AssemblyLoadEventHandler(AssemblyLoadProcedure);
            this.Close();
        }
        #endregion

        #region Private Methods
        private void UpdateDotLabel(int dots)
        {
            // A count of zero clears the dots; any other value appends exactly one dot, whatever
            // the count.
            if (dots == 0)
            {
                lblDot.Text = string.Empty;
                return;
            }
            lblDot.Text = lblDot.Text + ".";
        }
      
        private void AssemblyLoadProcedure(object sender, System.AssemblyLoadEventArgs args)
        {
            // AssemblyLoad is raised on whichever thread loads the assembly, so the update is
            // marshalled to the form's thread; Invoke blocks the loader until it finishes and
            // needs the window handle to exist.
            Invoke(ald, new object[] { sender, args });
        }

        private void loadingDomain_AssemblyLoad(object sender, System.AssemblyLoadEventArgs args)
        {
            // DoEvents before and after the update lets the splash repaint while startup keeps the
            // message loop busy.
            Application.DoEvents();
            string nomeAssembly = args.LoadedAssembly.FullName;
            int posizioneVigola = nomeAssembly.IndexOf(',');
            lblLoading.Text = "Loading: " +
                nomeAssembly.Substring(0, posizioneVigola == -1 ? nomeAssembly.Length : posizioneVigola) + "..";
            Application.DoEvents();
        }
        #endregion
    }
}
