/*
 * Provides context help for the main application window: F1 anywhere, or a click while a panel is
 * in help mode, resolves the control under the mouse to a topic page in a per-language help folder
 * and shows it in a HelpContainingForm. Help mode subscribes Click and MouseEnter on every control
 * in a panel's tree and installs an application-wide MessageFilter that routes every left-button
 * press to item_Click, which shows the help and then undoes all of that. ShowHelp builds the topic
 * file name from the dotted names of the control's ancestors and walks up that chain until a page
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Plugin;

namespace CommissioningCommon
{
    public class Help
    {
        // Gestione della parte di help

        //costanti - debug
        private const bool HELPBUILDING = false;


        /// <summary>
        /// Page name used when no topic page fits; ShowHelp looks for it under the Topic folder,
        /// GetDefaultPage at the help root.
        /// </summary>
        private string defaultPage = "CommissioningPCO.htm";
        
        /// <summary>
        /// True only while help mode is active, from EnablePanelHelp until the next item_Click.
        /// </summary>
        private bool enable;
        public bool Enable
        {
            get { return enable; }
        }

        private Form mainForm;
        private Panel pan;
        /// <summary>
        /// Wraps item_Click; the same instance is added and removed so that
        /// Application.RemoveMessageFilter finds it.
        /// </summary>
        IMessageFilter mFilter;

        public string DefaultPage
        {
            get { return defaultPage; }
            set { defaultPage = value; }
        }

        /// <summary>
        /// Folder name under the help path; the three-argument constructor keeps a requested
        /// language only when its folder exists, otherwise "IT".
        /// </summary>
        private string languageID = "IT";

        public string LanguageID
        {
            get { return languageID; }
            set { languageID = value; }
        }

        private string helpPath = "Help";

        public string HelpPath
        {
            get { return helpPath; }
            set { helpPath = value; }
        }

        /// <summary>
        /// Optional extra subfolder after the language; when empty, Path.Combine returns the path
        /// unchanged.
        /// </summary>
        private string helpPath2 = "";

        public string HelpPath2
        {
            get { return helpPath2; }
            set { helpPath2 = value; }
        }

        public Help(AbstractPlugin plugin)     
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Help Constructor");
            HelpInit(plugin);
        }
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="plugin">plugin</param>
        /// <param name="languageID">lingua utilizzata</param>
        /// <param name="path">percorso dove trovare l'help</param>
        public Help(AbstractPlugin plugin, string languageID, string path)     
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Help Constructor Language:{0} Path:{1}", languageID, path);
            HelpInit(plugin);
            // Checks path\languageID, e.g. Help\EN, before accepting the requested language.
            String tmpPath = Path.Combine(path, languageID);
            if (System.IO.Directory.Exists(tmpPath))
                this.languageID = languageID;
            else
                this.languageID = "IT";
            this.helpPath = path;
        }

        /// <summary>
        /// Called by both constructors, so F1 interception is on as soon as the object exists; the
        /// plugin's application form must be a Form or the cast throws.
        /// </summary>
        private void HelpInit(AbstractPlugin plugin)
        {
            mFilter = new MessageFilter(item_Click);
            mainForm = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            InterceptF1(true);
        }
        /// <summary>
        /// Attiva o disattiva l'help con il tasto F1
        /// </summary>
        /// <param name="enable">true attiva / false disattiva</param>
        public void InterceptF1(bool enable)
        {
            if (enable)
            {
                mainForm.HelpRequested += new HelpEventHandler(mainForm_HelpRequested);
                // Mono raises HelpRequested for F1 on the focused control only, never on its
                // parents, so F1 is also taken from the form's key preview (Handled: no second
                // request where Windows passes it up).
                mainForm.KeyPreview = true;
                mainForm.KeyDown += new KeyEventHandler(mainForm_KeyDown);
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method; calling with true twice subscribes the handler twice.
                mainForm.HelpRequested -= new HelpEventHandler(mainForm_HelpRequested);
                mainForm.KeyDown -= new KeyEventHandler(mainForm_KeyDown);
            }
        }
        /// <summary>
        /// Attiva o disattiva l'help su un panel
        /// </summary>
        /// <param name="pan">il panel su cui attivarlo</param>
        public void EnablePanelHelp(Panel pan)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Help.EnablePanelHelp Panel:{0}", pan.Name);
            // Switching help mode to another panel first detaches the previous panel and filter,
            // so no control is subscribed twice and only one filter is installed.
            if (enable)
            {
                RemoveHelpManagement(this.pan.Controls); //Rimuovo il vecchio help se c'era
                Application.RemoveMessageFilter(mFilter);         
            }
            enable = true;
            this.pan = pan;
            pan.Cursor = Cursors.Help; //mostro con il cursore che sono in help mode
            AddHelpManagement(pan.Controls); //aggiungo lo help a tutti i controlli
            Application.AddMessageFilter(mFilter); //filtro per gestire il click del mouse
        }
        /// <summary>
        /// Restituisce il percorso dell'help
        /// </summary>
        /// <returns>percorso dell'help</returns>
        public string GetHelpPath()
        {
            // Example result: StartupPath\Help\IT, plus helpPath2 if it is set.
            string path = Path.Combine(Application.StartupPath, helpPath);
            path = Path.Combine(path, languageID);
            path = Path.Combine(path, helpPath2);
            return path;
        }
        /// <summary>
        /// Restituisce il percorso della help page del topic selezionato
        /// </summary>
        /// <returns>percorso</returns>
        public string GetTopicPath()
        {
            string path = GetHelpPath();
            // Topic pages sit in a Topic subfolder, e.g. StartupPath\Help\IT\Topic.
            path = Path.Combine(path, "Topic");
            return path;
        }
        /// <summary>
        /// Restituisce la pagina di default per l'help
        /// </summary>
        /// <returns>Percorso di default</returns>
        public string GetDefaultPage()
        {
            string path = GetHelpPath();
            path = Path.Combine(path, defaultPage);
            return path;
        }
        /// <summary>
        /// Recurses before subscribing, so nested controls get the handlers too; an exception
        /// abandons the rest of the walk.
        /// </summary>
        private void AddHelpManagement(Control.ControlCollection controls)
        {
            try
            {
                foreach (Control c in controls)
                {
                    AddHelpManagement(c.Controls);
                    c.Click += new EventHandler(item_Click);
                    c.MouseEnter += new EventHandler(item_MouseEnter);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors AddHelpManagement; unsubscribing a control that was never subscribed has no
        /// effect.
        /// </summary>
        private void RemoveHelpManagement(Control.ControlCollection controls)
        {
            try
            {
                foreach (Control c in controls)
                {
                    RemoveHelpManagement(c.Controls);
                    c.Click -= new EventHandler(item_Click);
                    c.MouseEnter -= new EventHandler(item_MouseEnter);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Visualizza l'help del control che si trova sotto il mouse
        /// </summary>
        /// <param name="mousePosition">posizione del mouse</param>
        public void ShowHelpControlUnderMouse(Point mousePosition)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Help.ShowHelpControlUnderMouse");
            // Ends as the Panel whose Name is passed to ShowHelp: first the top-level child if it
            // is a Panel, then the last IModule met on the way down, or null if that module is not
            // a Panel.
            Panel pan = null;
            //Getting the deepest contol under my mouse.
            Control c = mainForm.GetChildAtPoint(mainForm.PointToClient(mousePosition));

            // With no child of the main form under the mouse, nothing is shown.
            if (c != null)
            {
                pan = c as Panel;
                //If it has childs, get the control under my mouse
                while (c != null && c.HasChildren == true)
                {
                    // Descends one level per pass until a control has no child under the mouse;
                    // that deepest control is the one whose help is shown.
                    Control child = c.GetChildAtPoint(c.PointToClient(mousePosition));
                    if (child == null)
                    {
                        break;
                    }
                    else
                    {
                        // Only containers that still had a child under the mouse are tested, so
                        // the deepest control itself never becomes pan.
                        if (c is IModule)
                        {
                            pan = c as Panel;
                        }
                    }
                    c = child;
                }
                // Without a panel, an unnamed parentless Control gives ShowHelp an empty name
                // list, so if the first lookup misses the search goes straight to GetDefaultPage.
                if (c != null && pan != null)
                {
                    ShowHelp(pan.Name, c);
                }
                else
                    ShowHelp("", new Control());
            }
        }
        //mostra l'help per il control selezionato
        /// <summary>
        /// Visualizza l'help per il Control selezionato
        /// </summary>
        /// <param name="formName">Nome della form</param>
        /// <param name="control">Control selezionato</param>
        private void ShowHelp(string formName, Control control)
        {
            // formName is only written to the log; the topic comes from the control's ancestors.
            Util.LogIt(Util.LogLevel.RoutineDetails, "Help.ShowHelp FormName:{0} Control.Name:{1}", formName, control.Name);
            string url = "";
            string topicID = "";
            Control lControl = control;
            List<string> items = new List<string>();
            // Collects non-empty names from the control up to, but not including, the parentless
            // top-level form. Example: button btnA in panel pnlX in tabbedMDIManager on the main
            // form gives tabbedMDIManager, pnlX, btnA.
            do
            {
                if (lControl.Name != "")
                    items.Insert(0, lControl.Name);
                lControl = lControl.Parent;
            }
            while (lControl != null && lControl.Parent != null);

            string fileName = GetTopicPath();

            topicID = string.Join(".", items.ToArray());

            url += String.Format("File://{0}#{1}", fileName, topicID);

            // il nuovo help parte dopo la finestra tabbedMDIManager
            url = url.Substring(Math.Min(url.Length, url.IndexOf("tabbedMDIManager") + "tabbedMDIManager".Length + 1)) + ".htm";
            fileName = Path.Combine(fileName, url);

            // verifico che il file esista
            if (System.IO.File.Exists(fileName))
            {
                System.IO.StreamReader tmpBrowser = System.IO.File.OpenText(fileName);
                string s = tmpBrowser.ReadToEnd();
                tmpBrowser.Close();
            }
            else
            {
                // se non esiste, "risalgo" la struttura del topic per vedere se lo trovo
                //
                // Esempio: provo A.B.C; poi A.B; poi A e, se non c'è niente da
                // visualizzare, apro la pagina principale dell'help.
                do
                {
                    // Each pass drops the last name and retries, e.g. pnlX.btnA.htm then pnlX.htm;
                    // once only tabbedMDIManager remains the URL ends with it and defaultPage
                    // under Topic is chosen without checking that it exists.
                    fileName = GetTopicPath();
                    // With no names left, the default page at the help root, not under Topic, is
                    // tried instead.
                    if (items.Count > 0)
                    {
                        // tolgo gli ultimi nomi fino a che non trovo nulla
                        items.RemoveAt(items.Count - 1);
                        topicID = string.Join(".", items.ToArray());
                        url = String.Format("File://{0}#{1}", fileName, topicID);

                        // se l'URl che ho ottenuto è relativo al root, 
                        // non c'è nulla di interesse da mostrare quindi apro la pagina
                        // principale dell'Help 
                        if (url.EndsWith("tabbedMDIManager"))
                        {
                            fileName = GetTopicPath();
                            fileName = System.IO.Path.Combine(fileName, defaultPage);
                            break;
                        }
                        // il nuovo help parte dopo la finestra tabbedMDIManager
                        url = url.Substring(url.IndexOf("tabbedMDIManager") + "tabbedMDIManager".Length + 1) + ".htm";

                        fileName = Path.Combine(fileName, url);
                    }
                    else
                    {
                        //uso quella di default
                        fileName = GetDefaultPage();
                    }

                    // The loop stops at the first existing page or when the names run out; if
                    // nothing exists, fileName keeps the last path tried and is still shown.
                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.StreamReader tmpBrowser = System.IO.File.OpenText(fileName);
                        string s = tmpBrowser.ReadToEnd();
                        tmpBrowser.Close();
                        break;
                    }
                    else
                    {
                        topicID = "";
                    }
                }
                while (items.Count != 0);

            }

            // visualizzo il topic risultante

            try
            {
                // A new help window opens for every request; a failure is logged, not thrown.
                HelpContainingForm helpForm = new HelpContainingForm();
                helpForm.UrlString = fileName;
                helpForm.Show();
            }
            catch (Exception e)
            {
                Util.LogIt(Util.LogLevel.Error, "Help.ShowHelp Exception{0}", e.Message);
            }
            finally
            {
                // Resets any help cursor set by MouseEnter or the message filter.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Late-bound COM creation: null when the ProgID is not registered, otherwise a new
        /// instance from Activator.CreateInstance.
        /// </summary>
        public static object COMCreateObject(string sProgID)
        {
            // Get the Type object corresponding to the ProgID.
            Type objClassType = Type.GetTypeFromProgID(sProgID);
            if (objClassType != null)
            {
                // Create an instance of the COM object.
                return (Activator.CreateInstance(objClassType));
            }
            else
                return null;
        }
        #region EventHandler

        /// <summary>
        /// Gestione evento F1 form principale 
        /// </summary>
        private void mainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Uses the mouse position rather than the focused control, so F1 help follows the
            // pointer.
            ShowHelpControlUnderMouse(Control.MousePosition);
        }
        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F1) return;
            e.Handled = true;
            ShowHelpControlUnderMouse(Control.MousePosition);
        }
        /// <summary>
        /// cambio di forma del cursore del mouse
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e)
        {
            if (enable)
            {
                Cursor.Current = Cursors.Help;
            }
        }
        /// <summary>
        /// Quando si clicca su component si disabilita lo help e si torna alla modalità normale
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            // Reached from a control's Click or from MessageFilter with null arguments, so the
            // position is read from Control.MousePosition.
            if (enable) //ho cliccato su un control e il componeto era disabilitato dallo help mode
            {
                Point mousePosition = Control.MousePosition;
                try
                {
                    ShowHelpControlUnderMouse(mousePosition);
                }
                finally
                {
                    enable = false;
                    // Unsubscribes across the whole main form tree, then removes the filter so left
                    // clicks reach controls again, even when showing the help failed.
                    RemoveHelpManagement(mainForm.Controls);
                    Application.RemoveMessageFilter(mFilter);
                    pan.Cursor = Cursors.Default;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// filtro dei messaggi del mouse in help mode
    /// </summary>
    public class MessageFilter : IMessageFilter
    {
        /// <summary>
        /// Called with null sender and arguments on every left-button press while the filter is
        /// installed.
        /// </summary>
        EventHandler click;

        public MessageFilter(EventHandler click)
        {
            this.click = click;
        }

        /// <summary>
        /// Runs for every message posted to the application's thread before dispatch; returning
        /// true discards the message.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            //m.Msg == 513 (WM_LBUTTONDOWN)                                                                 
            if (m.Msg == 513)
            {
                click(null, null);
                // Discarding the press means the clicked control never receives it, so in help
                // mode a click only shows help.
                return true;
            }
            //512 is the WM_MOUSEMOVE event             
            if (m.Msg == 512)
            {
                // Mouse moves are discarded as well, and each one forces the help cursor.
                System.Windows.Forms.Cursor.Current = Cursors.Help;
                return true;
            }
            // All other messages pass through unchanged.
            return false;
        }
    }
}
