using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CommissioningCommon
{
    /// <summary>
    /// This class builds a View like dialog that will display pictured buttons. Initial call back functions must be 
    /// set. When a dialog is show one button with an image can be chosen. This object is a singleton that will be re-used
    /// every time a PlugIn is started. The chosen name must be stored at the PlugIn Manager level. This object can only 
    /// be initialized once.
    /// This object is a thread safe singleton object.
    /// </summary>
    public sealed class PlugInSelector
    {
        /// <summary>
        /// This is the only instance that will be used by the system
        /// </summary>
        public static readonly PlugInSelector pluginSelectorInstance = new PlugInSelector();
        private const int BUTTONWIDTH = 100;
        private const int BUTTONHEIGHT = 80;
        private const int GAP = 20; //must be >= 20 
        private bool initialized; //local flag 
        private List<string> pluginNames;
        private List<Image> pluginImages;
        private List<string> pluginRefs;
        private string alreadySelected = "";
        private string question = "";

        
        // Explicit static constructor to tell C# compiler
        // not to mark type as beforefieldinit
        // This is optional, BUT it keeps the constructor private!
        static PlugInSelector()
        {
        }
        //Private constructor for Singleton Object
        private PlugInSelector(){
        }

        /// <summary>
        /// Getter function for the initialized property
        /// </summary>
        public bool Initialized
        {
            get { return initialized; }
        }
 

        #region public methods

        /// <summary>
        /// Initialization method to be called by the PlugIn that wants to use this object. This method can be only once called.
        /// </summary>
        /// <param name="pluginNames"> This list with strings contains the plugin names as found in the config file</param>
        /// <param name="pluginImages">This list with images contains the images related to the names</param>
        /// <param name="pluginRefs">This list with strings contains the identification of the actual references to the plugins</param>
        /// <param name="question">This string contains the question that will be displayed on the form top</param>
        /// <returns>true if initialized by this call, false if already initialized</returns>
        public bool Init(List<string> pluginNames, List<Image> pluginImages, List<string> pluginRefs, string question)
        {
            if (this.initialized) return false; //already Initialized

            this.pluginImages = pluginImages;
            this.pluginNames = pluginNames;
            this.pluginRefs = pluginRefs;
            this.question = question;
            initialized = true;

            return true;
        }

        /// <summary>
        /// This public method must be called to display the dialog and wait for a return.
        /// </summary>
        /// <returns>The reference of the chosen plugin, or an empty string if none was chosen</returns>
        public string Choose()
        {
            if (alreadySelected != "")
                return alreadySelected;


            string retValue = "";
            if (initialized) //needed we need the info before we can do something
            {
                int items = pluginNames.Count; //get number of PlugIns to display
                Form guiForm = new Form();
                guiForm.AutoScaleMode = AutoScaleMode.Dpi;
                
                    Label lbl = new Label();
                    lbl.AutoSize = true;
                    lbl.Text = question;
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Top = GAP;
                    lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    guiForm.Controls.Add(lbl);

                    Label statusLbl = new Label();
                    statusLbl.AutoSize = true;
                    statusLbl.Text = "";
                    statusLbl.TextAlign = ContentAlignment.MiddleCenter;
                    statusLbl.Top = 140 + lbl.Size.Height;
                    guiForm.Controls.Add(statusLbl);

                    guiForm.StartPosition = FormStartPosition.CenterScreen; 

                    //width of the form will be one button width, 5 space and back 
                    int maxWidth = items * BUTTONWIDTH + ( items + 1) * GAP; //width of the widest object 
                    if (maxWidth < lbl.Size.Width + 40) //minimal size dependent on width lable (questionarea) and 20 extra to doublegap)
                        maxWidth = lbl.Size.Width + 40;

                    lbl.Left = (maxWidth - lbl.Width)  / 2; //place centered horizontally 
                    statusLbl.Left = (maxWidth - statusLbl.Width) / 2;

                    guiForm.Size = new Size(maxWidth, GAP + statusLbl.Bottom);
                    guiForm.FormBorderStyle = FormBorderStyle.FixedToolWindow; //hide minimize buttons etc
                    guiForm.ControlBox = false; //remove all control buttons
                    guiForm.TopMost = true;
                    
                    int gap = (maxWidth - items * BUTTONWIDTH) / (items + 1); //calculation of the spacing between buttons

                    int left = 0; //starting point button left 
                    int top = GAP + lbl.Location.Y + lbl.Size.Height;

                    for (int loop = 0; loop < items; loop++) //add buttons to the Form
                    {
                        Button btn = new Button();
                        btn.AutoSizeMode = AutoSizeMode.GrowOnly;
                        btn.MinimumSize = new Size(BUTTONWIDTH, BUTTONHEIGHT);
                        left += gap;
                        btn.Top = top;
                        btn.Left = left;
                        left += BUTTONWIDTH;

                        btn.Name = pluginRefs[loop]; //store the actual plugin name at the Button name
                        btn.Tag = pluginNames[loop];//store the readable plugin name at the Button tag
                        btn.BackgroundImage = pluginImages[loop]; //set the image
                        btn.BackgroundImageLayout = ImageLayout.Zoom;
                        btn.TextAlign = ContentAlignment.BottomCenter;
                        btn.TextImageRelation = TextImageRelation.Overlay;
                        btn.Click += delegate(object sender, EventArgs e) 
                        {
                            Button clickedButton = (Button)sender; //retrieve the name of the selected item + close the Form
                            Form frm = (Form)clickedButton.Parent;
                            frm.Tag = clickedButton.Name;
                            frm.DialogResult = DialogResult.OK;    
                            frm.Close();                        
                        };

                        btn.MouseEnter += delegate(object sender, EventArgs e)
                        {
                            Button hoveredButton = (Button)sender; //show the readable name of the hovered item
                            statusLbl.Text = (string)hoveredButton.Tag;
                            statusLbl.Left = (maxWidth - statusLbl.Width) / 2; //adapt centered
                        };
                        btn.MouseLeave += delegate(object sender, EventArgs e)
                        {
                            statusLbl.Text = "";
                            statusLbl.Left = (maxWidth - statusLbl.Width) / 2; //adapt centered
                        };
                        guiForm.Controls.Add(btn);
                    }

                if (guiForm.ShowDialog() == DialogResult.OK){ //Dialog result will be OK only when one button is pressed
                    retValue = guiForm.Tag.ToString(); //retrieved name of the chosen button
                    this.alreadySelected = retValue;
                }
                guiForm.Dispose(); //release the form, its controls and window handles
            }
            return retValue; //none or the selected name
        }

        #endregion
    }
}
