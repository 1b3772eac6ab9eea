/*
 * Hosts a sequence of step controls inside a fixed dialog frame and drives navigation between them
 * with Back, Next, Finish, Cancel and Help buttons and an optional tab strip. Steps are registered
 * by name, normally by subscribers to the LoadSteps event raised in OnLoad, and OnLoad then shows
 * the step named by FirstStepName. Each step carries PreviousStep and NextStep names. When tabs
 * are used, these names are rebuilt from the tab order, and the enabled state of the buttons
 * follows them. Only one step is attached at a time: SetCurrentStep unhooks the old step,
 * subscribes to the new one's change events and copies its title, description, layout and images
 * into the banner or side panel. Closing with a Cancel result can be made to ask the user first.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace OTWizard
{
	/// <summary>
	/// Base Exterior Wizard Class
	/// </summary>
	[DefaultEvent("LoadSteps")]
	[DesignerCategory("UserControl")]
	public class BaseWizard : OTForms.OTWizardForm,IBaseWizard
	{
		#region Events
		/// <summary>
		/// Keys for the inherited Events handler list. Each event is stored and fetched under the
		/// identity of its own object, so these must stay distinct and static.
		/// </summary>
		private static readonly object	backClicked = new object();
		private static readonly object	nextClicked = new object();
		private static readonly object	finishClicked = new object();
		private static readonly object	cancelClicked = new object();
		private static readonly object	helpClicked = new object();

		private static readonly object	loadSteps = new object();
		private static readonly object	wizardLayoutChanged = new object();
		#endregion
		#region Components
		/// <summary>Tabs with all steps</summary>
		protected System.Windows.Forms.TabControl tabStep;
		/// <summary>ImageList for tabs</summary>
		protected System.Windows.Forms.ImageList tabImageList;
		/// <summary>Cancel button</summary>
		protected System.Windows.Forms.Button cancel;
		/// <summary>Back button</summary>
		protected System.Windows.Forms.Button back;
		/// <summary>Next button</summary>
		protected System.Windows.Forms.Button next;
		/// <summary>Help button</summary>
		protected System.Windows.Forms.Button help;
		/// <summary>Finish button</summary>
		protected System.Windows.Forms.Button finish;
		/// <summary>Etched line above the buttons</summary>
		protected OTWizard.Controls.EtchedLine bottomLine;
		/// <summary>Bottom panel with the buttons</summary>
		protected System.Windows.Forms.Panel bottomPanel;
		#endregion

		#region Variables
		/// <summary>Image for side logo (160x120)</summary>
		protected static readonly Image	DefaultLogo = new System.Drawing.Bitmap(typeof(BaseWizard),"IconaPribero.gif");
		/// <summary>Image used in small caption (at the top right)(66x53)</summary>
		protected static readonly Image	DefaultSideBarImage = new System.Drawing.Bitmap(typeof(BaseWizard),"wizardSide.jpg");
		/// <summary>Bitmap used in Left part of wizard (when in Exterior Page)(200x140)</summary>
		protected static readonly Image	DefaultSideBarLogo = new System.Drawing.Bitmap(typeof(BaseWizard),"wizardSideLogoPribero.jpg");
		/// <summary>Left panel with icons on it</summary>
		protected System.Windows.Forms.Panel		leftPanel;
		/// <summary>Main container</summary>
		protected System.Windows.Forms.Panel		containerPanel;
		/// <summary>Panel under wizardTop with Step content</summary>
		protected System.Windows.Forms.Panel		mainPanel;
		/// <summary>Top banner (in interior mode)</summary>
		protected System.Windows.Forms.Panel		wizardTop;
		/// <summary>Logo on the top right corner</summary>
		protected System.Windows.Forms.PictureBox	logo;
		/// <summary>Etched line</summary>
		protected OTWizard.Controls.EtchedLine		topLine;
		/// <summary>Step description (on the white banner)</summary>
		protected System.Windows.Forms.Label		stepDescription;
		/// <summary>Step title (in the white banner)</summary>
		protected System.Windows.Forms.Label		title;
		/// <summary>Step container</summary>
		protected System.Windows.Forms.Panel		panelStep;
		/// <summary>Left panel for Exterior page</summary>
		protected System.Windows.Forms.Panel		sidePanel;
		/// <summary>Logo image for Exterior page</summary>
		protected System.Windows.Forms.PictureBox	sideLogo;

		/// <summary>Selectd image of the logo or invalid</summary>
		private		Image						imageLogo;
		/// <summary>Selected image in sidebar area or invalid</summary>
		private		Image						imageSideBarLogo;
		/// <summary>Selected image as background of the SideBar or invalid</summary>
		private		Image						imageSideBarImage;



		/// <summary>Current Step</summary>
		protected	IBaseStep					currentStep = null;
		/// <summary>If set to true Next button become an alias for finish button</summary>
		private		bool						nextEnabledAsFinish = false;
		/// <summary>Left panel width</summary>
		protected	int							leftPanelWidth = 200;
		/// <summary>FirstStep name</summary>
		private		string						firstStep = "";
		/// <summary>Steps containemt</summary>
		private		WizardStepDictionary		steps = null;
		/// <summary>Identifyng one ot more tab</summary>
		private		bool						showTabs = true;
		/// <summary>Specify when a close is allowed</summary>
		private		AllowClose					allowClose = OTWizard.AllowClose.AlwaysAllow;
		/// <summary>When set to true we will not call the standard CLOSE() method smile</summary>
		private		bool						manageCancelAsEvent = false;
		/// <summary>LeftPanel visibility</summary>
		protected	bool						leftPanelVisible;
		/// <summary>manage close animation </summary>
		protected	bool						animateLeftPanel = false;
		/// <summary>Page layout shown at design time</summary>
		private		PageLayout					currentLayout;
		/// <summary>Resource manager for localization (deprecated)</summary>
		private static System.ComponentModel.ComponentResourceManager staticResources = new ComponentResourceManager(typeof(BaseWizard));
		/// <summary>Stream conatining pictures for images in the wizard</summary> 
		private static System.Windows.Forms.ImageListStreamer ILStreamer = staticResources.GetObject("tabImageList.ImageStream") as System.Windows.Forms.ImageListStreamer;
		/// <summary>Components contanier</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>True if you press finish button</summary>
		private bool isFinishPress = false;

		/// <summary>
		/// Every tab page added by AddStep, in order of addition, including pages that are later
		/// hidden. ShowTabPage reads this list to restore a page's text, image and position.
		/// </summary>
		private ArrayList allTabPage = new ArrayList();
	
		/// <summary>
		/// Only stored and returned by ForceClearStack and ForceRefresh; this class itself never
		/// reads them.
		/// </summary>
		private bool forceClearStack = false;
		private bool forceRefresh = false;
		/// <summary>
		/// Backing store for the Tag property declared in this class.
		/// </summary>
		private System.Object	tag;
		#endregion


		#region Construction
		/// <summary>
		/// constructor for the designer
		/// </summary>
		public BaseWizard()
		{
			try
			{	//designer doesn't handle the itallization properly in 'normal' constructor
				InitializeComponent();
			}
			catch (Exception)
			{
				InitializeComponent();
			}

			//assign the resource catched for imagelist in the catch class
			this.tabImageList.ImageStream = ILStreamer;
			
			//assign the localized text for buttons
			ApplyButtonText(this);
			//Where should the wizard be displayed on startup
			this.StartPosition = FormStartPosition.CenterParent;

			// Reapplies the field through the property so that the tab strip, which the designer
			// leaves hidden, becomes visible by default.
			ShowTabs = showTabs;

			this.DoubleBuffered = true;

			// Created after InitializeComponent. AddStep, ResetSteps and SetCurrentStep all depend
			// on it.
			steps = new WizardStepDictionary();

			// These setters run the image change handlers while no step is attached, so the side
			// panel falls back to the wizard-level images set here.
			Logo = DefaultLogo;
			SideBarLogo = DefaultSideBarLogo;
			SideBarImage = DefaultSideBarImage;

			// The initial tab selection waits until the form has been shown; see BaseWizard_Shown.
			this.Shown += new EventHandler(BaseWizard_Shown);

		}

		/// <summary>
		/// Parametric constructor that can be invoked when the user don't want standard 
		/// behaviour of Cancel Button (user doesn't allow the wizard to close)
		/// </summary>
		/// <param name="manageCancelAsEvent"></param>
		public BaseWizard(bool manageCancelAsEvent) : this()
		{
			// Runs after the parameterless constructor, so it overrides the field's default of
			// false.
			this.manageCancelAsEvent = manageCancelAsEvent;
		}


		/// <summary>
		/// Show event , used for the Jump Action 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseWizard_Shown(object sender, EventArgs e)
		{
			// Nothing is selected at design time or when there is no tab strip. Selecting the
			// first step's tab raises SelectedIndexChanged only if that tab is not already
			// selected. The handler then finds the current step already matches and does not move,
			// and the current step gets a Showed event with Jump direction.
			if (DesignMode == true)
				return;

			if (!showTabs)
				return;

			//SelectTab into the constructor is not working smile
			tabStep.SelectTab(firstStep);

			if (currentStep is BaseStep)
				((BaseStep)currentStep).FireShowedEvent(new ShowStepEventArgs(StepDirection.Jump));
		}
		/// <summary>
		/// Dispose method (for releasing resource)
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Steps are disposed first, then the page list is emptied. Each button, the line and
			// the bottom panel are disposed and set to null so a second call skips them. The
			// container disposes the image list, and base.Dispose disposes the remaining child
			// controls.
			if (disposing)
			{
                if (steps != null)
                {
                    steps.Dispose();
                    steps = null;
                }

				if (this.allTabPage != null){
					this.allTabPage.Clear();
					this.allTabPage = null;
				}

				if (this.bottomPanel != null)
				{
					this.bottomPanel.Dispose();
					this.bottomPanel = null;
				}
				if (this.bottomLine != null)
				{
					this.bottomLine.Dispose();
					this.bottomLine = null;
				}

				if (this.cancel != null)
				{
					this.cancel.Dispose();
					this.cancel = null;
				}
				if (this.back != null)
				{
					this.back.Dispose();
					this.back = null;
				}
				if (this.next != null)
				{
					this.next.Dispose();
					this.next = null;
				}
				if (this.help != null)
				{
					this.help.Dispose();
					this.help = null;
				}
				if (this.finish != null)
				{
					this.finish.Dispose();
					this.finish = null;
				}
				if (components != null) 
				{
					components.Dispose();
				}


			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizard));
            this.cancel = new System.Windows.Forms.Button();
            this.back = new System.Windows.Forms.Button();
            this.next = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.help = new System.Windows.Forms.Button();
            this.finish = new System.Windows.Forms.Button();
            this.tabStep = new System.Windows.Forms.TabControl();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.leftPanel = new System.Windows.Forms.Panel();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.wizardTop = new System.Windows.Forms.Panel();
            this.logo = new System.Windows.Forms.PictureBox();
            this.stepDescription = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.panelStep = new System.Windows.Forms.Panel();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.sideLogo = new System.Windows.Forms.PictureBox();
            this.topLine = new OTWizard.Controls.EtchedLine();
            this.bottomLine = new OTWizard.Controls.EtchedLine();
            this.bottomPanel.SuspendLayout();
            this.containerPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.wizardTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.sidePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(88, 8);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(70, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // back
            // 
            this.back.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.back.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.back.Location = new System.Drawing.Point(351, 8);
            this.back.Name = "back";
            this.back.Size = new System.Drawing.Size(70, 23);
            this.back.TabIndex = 4;
            this.back.Text = "< Back";
            this.back.Click += new System.EventHandler(this.back_Click);
            // 
            // next
            // 
            this.next.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.next.Location = new System.Drawing.Point(421, 8);
            this.next.Name = "next";
            this.next.Size = new System.Drawing.Size(70, 23);
            this.next.TabIndex = 5;
            this.next.Text = "Next >";
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.bottomLine);
            this.bottomPanel.Controls.Add(this.help);
            this.bottomPanel.Controls.Add(this.cancel);
            this.bottomPanel.Controls.Add(this.back);
            this.bottomPanel.Controls.Add(this.finish);
            this.bottomPanel.Controls.Add(this.next);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 358);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(577, 40);
            this.bottomPanel.TabIndex = 8;
            // 
            // help
            // 
            this.help.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.help.Location = new System.Drawing.Point(12, 8);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(70, 23);
            this.help.TabIndex = 3;
            this.help.Text = "Help";
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // finish
            // 
            this.finish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.finish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.finish.Location = new System.Drawing.Point(497, 8);
            this.finish.Name = "finish";
            this.finish.Size = new System.Drawing.Size(70, 23);
            this.finish.TabIndex = 5;
            this.finish.Text = "Finish";
            this.finish.Click += new System.EventHandler(this.finish_Click);
            // 
            // tabStep
            // 
            this.tabStep.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabStep.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabStep.HotTrack = true;
            this.tabStep.ImageList = this.tabImageList;
            this.tabStep.Location = new System.Drawing.Point(0, 335);
            this.tabStep.Name = "tabStep";
            this.tabStep.SelectedIndex = 0;
            this.tabStep.Size = new System.Drawing.Size(577, 23);
            this.tabStep.TabIndex = 10;
            this.tabStep.Visible = false;
            this.tabStep.SelectedIndexChanged += new System.EventHandler(this.tabStep_SelectedIndexChanged);
            // 
            // tabImageList
            // 
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.SystemColors.Control;
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(0, 398);
            this.leftPanel.TabIndex = 12;
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.mainPanel);
            this.containerPanel.Controls.Add(this.tabStep);
            this.containerPanel.Controls.Add(this.bottomPanel);
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(577, 398);
            this.containerPanel.TabIndex = 14;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.wizardTop);
            this.mainPanel.Controls.Add(this.panelStep);
            this.mainPanel.Controls.Add(this.sidePanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(577, 335);
            this.mainPanel.TabIndex = 14;
            // 
            // wizardTop
            // 
            this.wizardTop.BackColor = System.Drawing.Color.White;
            this.wizardTop.Controls.Add(this.logo);
            this.wizardTop.Controls.Add(this.topLine);
            this.wizardTop.Controls.Add(this.stepDescription);
            this.wizardTop.Controls.Add(this.title);
            this.wizardTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizardTop.Location = new System.Drawing.Point(164, 0);
            this.wizardTop.Name = "wizardTop";
            this.wizardTop.Size = new System.Drawing.Size(413, 60);
            this.wizardTop.TabIndex = 11;
            // 
            // logo
            // 
            this.logo.Dock = System.Windows.Forms.DockStyle.Right;
            this.logo.Image = global::OTWizard.Properties.Resources.IconaPribero;
            this.logo.Location = new System.Drawing.Point(266, 0);
            this.logo.Margin = new Padding(10);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(147, 58);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logo.TabIndex = 6;
            this.logo.TabStop = false;
            // 
            // stepDescription
            // 
            this.stepDescription.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.stepDescription.Location = new System.Drawing.Point(16, 24);
            this.stepDescription.Name = "stepDescription";
            this.stepDescription.Size = new System.Drawing.Size(267, 28);
            this.stepDescription.TabIndex = 4;
            this.stepDescription.Text = "Step Description";
            // 
            // title
            // 
            this.title.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.title.AutoSize = true;
            this.title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.title.Location = new System.Drawing.Point(8, 8);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(62, 13);
            this.title.TabIndex = 3;
            this.title.Text = "Step Text";
            // 
            // panelStep
            // 
            this.panelStep.Location = new System.Drawing.Point(164, 64);
            this.panelStep.Name = "panelStep";
            this.panelStep.Padding = new System.Windows.Forms.Padding(8);
            this.panelStep.Size = new System.Drawing.Size(412, 264);
            this.panelStep.TabIndex = 13;
            // 
            // sidePanel
            // 
            this.sidePanel.BackColor = System.Drawing.Color.White;
            this.sidePanel.Controls.Add(this.sideLogo);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.Location = new System.Drawing.Point(0, 0);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.Size = new System.Drawing.Size(164, 335);
            this.sidePanel.TabIndex = 12;
            this.sidePanel.Visible = false;
            // 
            // sideLogo
            // 
            this.sideLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sideLogo.Location = new System.Drawing.Point(88, 16);
            this.sideLogo.Name = "sideLogo";
            this.sideLogo.Size = new System.Drawing.Size(61, 61);
            this.sideLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sideLogo.TabIndex = 9;
            this.sideLogo.TabStop = false;
            // 
            // topLine
            // 
            this.topLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.topLine.Location = new System.Drawing.Point(0, 58);
            this.topLine.Name = "topLine";
            this.topLine.Size = new System.Drawing.Size(413, 2);
            this.topLine.TabIndex = 5;
            this.topLine.Text = "lineFrame1";
            // 
            // bottomLine
            // 
            this.bottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomLine.Location = new System.Drawing.Point(0, 0);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new System.Drawing.Size(577, 2);
            this.bottomLine.TabIndex = 2;
            this.bottomLine.Text = "lineFrame2";
            // 
            // BaseWizard
            // 
            this.AcceptButton = this.finish;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(577, 398);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.leftPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(304, 232);
            this.Name = "BaseWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.Text = "Wizard Title";
            this.bottomPanel.ResumeLayout(false);
            this.containerPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.wizardTop.ResumeLayout(false);
            this.wizardTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.sidePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideLogo)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Public 'PROPERTIES'
		/// <summary>
		/// Localization handler for buttons
		/// </summary>
		/// <param name="bw"></param>
		private static void ApplyButtonText(BaseWizard bw)
		{
			//override the designer buttons as to allow localization to work on custom buttons
			bw.help.Text = OTForms.OTWizardForm.HelpText;
			// Replaces the designer's fixed captions with the shared texts held as statics on the
			// base form class, so changing those relabels every wizard created afterwards.
			bw.cancel.Text = OTForms.OTWizardForm.CancelText;
			bw.back.Text = OTForms.OTWizardForm.BackText;
			bw.next.Text = OTForms.OTWizardForm.NextText;
			bw.finish.Text = OTForms.OTWizardForm.FinishText;
		}

		/// <summary>
		/// Title in the white banner
		/// </summary>
		[Browsable(true)]
		[DefaultValue("Step Title")]
		[Category("Wizard")]
		[Description("Gets/Sets the text that is displayed in the white area next to the logo")]
		public string		Title
		{
			// Reads and writes the banner label directly. Attaching a step or raising its
			// StepTitleChanged overwrites the label with the step's StepTitle.
			get{return title.Text;} 
			set{title.Text = value;}
		}

		/// <summary>
		/// Image for Interior Page.
		/// (167x38 for interior pages)
		/// (66x53 for exterior)
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Image),"OTWizard.IconaPribero.gif")]
		[Category("Wizard")]
		[Description("Gets/Sets the image that is displayed in the upper-right corner of the wizard")]
		public Image		Logo
		{
			get{return imageLogo;}
			set
			{
				// Stores the wizard-level logo, then runs the same handler that a step's
				// LogoChanged event runs.
				imageLogo = value;
				this.OnLogoChanged(null,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Image for Exterior Page
		/// (200x140)
		/// </summary>
		[Browsable(true)]
		[Description("Gets/Sets the image that is displayed along the left side of the wizard, seen only on Exterior pages")]
		[DefaultValue(typeof(Image),"OTWizard.wizardSideLogoPribero.jpg")]
		[Category("Wizard")]
		public Image		SideBarLogo
		{
			get{return imageSideBarLogo;}
			set
			{
				// Stored as the fallback that OnSideBarLogoChanged uses when the current step has
				// no SideBarLogo of its own.
				imageSideBarLogo = value;
				this.OnSideBarLogoChanged(null,EventArgs.Empty);
			}
		}

		/// <summary>
		/// TopMost visibily
		/// </summary>
		public bool		TopMostWizard
		{
			get {return this.TopMost;}
			set {this.TopMost = value; }
		}
		/// <summary>
		/// Show or hide the side bar logo
		/// </summary>
		[Browsable(true)]
		[Category("Wizard")]
		[Description("Gets/Sets whether the SideBarLogo will be shown")]
		[DefaultValue(true)]
		public bool ShowSideBarLogo
		{
			get { return this.sideLogo.Visible;}
			set {this.sideLogo.Visible = value;}
		}

		/// <summary>
		/// Image for Exterior Page side banner.
		/// (68x347)
		/// </summary>
		[Browsable(true)]
		[Description("Gets/Sets the image that is displayed along the left side of the wizard, seen only on Exterior pages")]
		[DefaultValue(typeof(Image),"OTWizard.wizardSide.jpg")]
		[Category("Wizard")]
		public Image		SideBarImage
		{
			get {return imageSideBarImage;}
			set
			{
				// Plays the same fallback role as SideBarLogo, for the side panel's background
				// image.
				imageSideBarImage = value;
				this.OnSideBarImageChanged(null,EventArgs.Empty);
			}
		}

		/// <summary>
		/// Back button visibility
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Wizard")]
		[Description("Gets/Sets whether the back button will be enabled")]
		public bool			BackEnabled
		{
			// AttachStep and the step's PreviousStepChanged event reset this from PreviousStep, so
			// a value set here lasts only until then.
			get{return this.back.Enabled;}
			set{this.back.Enabled = value;}
		}
		/// <summary>
		/// Next button visibility
		/// </summary>
		[Browsable(true)]
		[Category("Wizard")]
		[Description("Gets/Sets whether the next button will be enabled")]
		[DefaultValue(true)]
		public bool			NextEnabled
		{
			// Likewise reset by OnNextStepChanged each time a step attaches or its NextStep
			// changes.
			get{return this.next.Enabled;}
			set{this.next.Enabled = value;}
		}
		/// <summary>
		/// Cancel button visibility
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Wizard")]
		[Description("Gets/Sets whether the cancel button will be enabled")]
		public bool			CancelEnabled
		{
			get{return this.cancel.Enabled;}
			set{this.cancel.Enabled = value;}
		}
		/// <summary>
		/// Check weather next can be used as a finish
		/// </summary>
		[Browsable(true)]
		[Category("Wizard")]
		[DefaultValue(true)]
		[Description("Gets/Sets whether the next button will be enabled at finish and will operate like finish button")]
		public bool NextEnabledAsFinish
		{
			// Read by SetFinish. When the current step's NextStep is the FINISHED marker, Next
			// stays enabled only if this is true, and clicking it then raises FinishClicked.
			get{return this.nextEnabledAsFinish;}
			set{this.nextEnabledAsFinish = value;}
		}

		/// <summary>
		/// Visibility of the finish button 
		/// </summary>
		[Browsable(true)]
		[Category("Wizard")]
		[DefaultValue(true)]
		[Description("Gets/Sets whether the finish button will be enabled")]
		public bool		FinishEnabled 
		{
			// Not touched by the step-driven button logic, unlike Back and Next.
			get {return finish.Enabled;}
			set {finish.Enabled = value;}
		}

		/// <summary>
		/// Identify whether you have clicked finish or not
		/// </summary>
		public bool FinishPress
		{
			// Only stored and returned here.
			get {return this.isFinishPress;}
			set {this.isFinishPress = value;}
		}

		/// <summary>
		/// The name of the first step in the wizard
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Wizard")]
		[Description("Gets/Sets the name of the first step of the wizard")]
		public virtual string FirstStepName
		{
			get {return firstStep;}
			set
			{
				// Null is folded to an empty string so that the single empty check in OnLoad
				// rejects both.
				if (null == value)
					value = "";

				firstStep = value;
			}
		}
	
		/// <summary>
		/// Identify is the wizard can be close
		/// </summary>
		[DefaultValue(AllowClose.AlwaysAllow)]
		[Description("Gets/Sets the kind of closing allowed")]
		[Browsable(true)]    
		[Category("Wizard")]
		public AllowClose AllowClose
		{
			get {return this.allowClose;}
			set {this.allowClose = value;}
		}
		
		/// <summary>
		/// Identifyng if clicking on cancel will call standard close() method
		/// or it will raise an event
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Description("Gets/Sets the behaviour of Cancel button, identifiying if raising an event or using standard closing")]
		[Category("Wizard")]
		public bool  ManageCancelAsEvent
		{
			// Read by cancel_Click: true raises CancelClicked instead of calling Close.
			get {return this.manageCancelAsEvent;}
			set {this.manageCancelAsEvent = value;}
		}

		/// <summary>
		/// Switches the design-time view between the page layouts
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Allows you to switch the design-time view from page layout to another")]
		[Browsable(true)]
		[Category("Design")]
		public PageLayout PageLayout
		{
			get { return currentLayout;}
			set 
			{
				// Outside design mode the value is ignored. At run time the layout comes from each
				// step's PageLayout through OnPageLayoutChanged.
				if (!DesignMode)
					return;

				currentLayout = value;
				this.UpdateLayout(currentLayout);
			}
		}
		 
		/// <summary>
		/// Identify the visibility of tabs
		/// </summary>
		public bool ShowTabs
		{
			get {return showTabs;}
			set 
			{
				// When the strip is hidden, mainPanel grows by the strip's height to take over its
				// space.
				showTabs = value;
                if (showTabs)
                    tabStep.Visible = true;
                else
                {            
                    tabStep.Visible = false;
                    mainPanel.Height += tabStep.Height;  
                }
                this.Invalidate();
			}
		}

		/// <summary>
		/// Tab image list
		/// </summary>
		[DefaultValue(null)]
		[Category("Wizard")]
		[Description("Gets/Sets the imagelist that is associate to the tab control (if visible)")]
		[Browsable(true)]
		public ImageList TabImageList 
		{
			get {return this.tabImageList;}
			set
			{
				this.tabImageList = value;
				this.tabStep.ImageList = value;
			}
		}

		/// <summary>
		/// Hide a specific tab page
		/// </summary>
		/// <param name="tabPageName"></param>
		public void HideTabPage(string tabPageName)
		{
			// The key indexer yields null for an unknown name, so unknown or already hidden names
			// leave the tabs unchanged. Removing a page relinks its neighbours: with A, B, C
			// shown, hiding B makes A's NextStep C and C's PreviousStep A. The page stays in
			// allTabPage so ShowTabPage can restore it.
			TabPage tPage = this.tabStep.TabPages[tabPageName];
			if (tPage != null && this.tabStep.TabPages.Contains(tPage))
			{
				this.tabStep.TabPages.Remove(tPage);
				this.UpdateStepMovements();  
			}
            this.tabStep.Appearance = TabAppearance.FlatButtons;
            
		}
        /// <summary>
		/// Show a specifying tab page
		/// </summary>
		/// <param name="tabPageName"></param>
		public void ShowTabPage(string tabPageName)
		{
            //check if it is valid
            foreach (TabPage tP in this.tabStep.TabPages)
            {
                // A page that is already shown is not added twice.
                if (tP.Name == tabPageName)
                    return;
            }


            //try to identify the page
            TabPage tPage = null;

            int indexAll;
            // After this loop, indexAll holds the page's position among all pages ever added.
            for (indexAll = 0; indexAll < this.allTabPage.Count; indexAll++)
            {
                if (((TabPage)this.allTabPage[indexAll]).Name == tabPageName)
                {
                    tPage = (TabPage)this.allTabPage[indexAll];
                    break;
                }
            }
            // The page is inserted before the first shown page whose original position is later.
            // Example: pages added A, B, C, D with A, C, D shown. Showing B (position 1) checks A
            // at 0, then C at 2 > 1, so B goes in at C's place and the order is A, B, C, D again.
            int checkAll;
            //try to find the right place (aware of step)
            foreach (TabPage tP in this.tabStep.TabPages)
            {
                for (checkAll = 0; checkAll < this.allTabPage.Count; checkAll++)
                {
                    if (((TabPage)this.allTabPage[checkAll]).Name == tP.Name)
                    {
                        if (checkAll > indexAll)
                        {
                            // A new tab is created from the stored name, text and image index, and
                            // the step links are rebuilt at once.
                            this.tabStep.TabPages.Insert(this.tabStep.TabPages.IndexOf(tP), tPage.Name,
                           tPage.Text, tPage.ImageIndex);
                            this.UpdateStepMovements();
                            return;
                        }
                    }
                
                }
            }

            //not found.. simply add
            if (tPage != null)
                this.tabStep.TabPages.Add(tPage.Name,
                           tPage.Text, tPage.ImageIndex);
            // The page is appended at the end when no later page is shown; the links are rebuilt
            // either way.
            this.UpdateStepMovements();
			this.tabStep.Appearance = TabAppearance.FlatButtons;
        }

		/// <summary>
		/// Move to the next step in the wizard
		/// </summary>
		public void MoveNext()
		{
			if (currentStep != null)
			{
				// The next step is resolved by name through SetCurrentStep(string), so an empty
				// NextStep raises ArgumentException before anything changes.
				SetCurrentStep(currentStep.NextStep, StepDirection.NextStep);
				// Syncs the tab strip. Selecting the tab raises SelectedIndexChanged, but its
				// handler sees the names already match and does not move a second time. The step
				// then gets a Showed event with Jump direction.
				if (showTabs && currentStep.Name != tabStep.SelectedTab.Name)
				{
					tabStep.SelectTab(currentStep.Name);
					if (currentStep is BaseStep)
						((BaseStep)currentStep).FireShowedEvent(new ShowStepEventArgs(StepDirection.Jump));
				}

			} 
		}

		/// <summary>
		/// Move back the previous step in the wizard
		/// </summary>
		public void MoveBack()
		{
			if (currentStep != null)
			{
				// Works like MoveNext, but no Showed event is fired after the tab is synced.
				SetCurrentStep(currentStep.PreviousStep, StepDirection.PreviousStep);
				if (showTabs && currentStep.Name != tabStep.SelectedTab.Name)
					tabStep.SelectTab(currentStep.Name);
			} 
		}

		/// <summary>
		/// Move to a specific step in the wizard
		/// </summary>
		/// <param name="step"></param>
		public void MoveTo(string step)
		{
			// The step is attached first and the tab synced afterwards. The name check in the tab
			// handler keeps this selection from triggering a second MoveTo.
			SetCurrentStep(step, StepDirection.Jump);

			if (showTabs && step != tabStep.SelectedTab.Name)
			{
				tabStep.SelectTab(step);
				if (currentStep is BaseStep)
					((BaseStep)currentStep).FireShowedEvent(new ShowStepEventArgs(StepDirection.Jump));
			}
		}

		/// <summary>
		/// Rebuilds every step's PreviousStep and NextStep from the current tab order, and gives
		/// the ends empty strings, which disable Back on the first tab and Next on the last.
		/// Example: tabs A, B, C give A ("", B), B (A, C) and C (B, ""). With tabs hidden there are
		/// no pages, so no links change. Every tab name must be a key of a stored step, because the
		/// looked-up step is used directly.
		/// </summary>
		private void UpdateStepMovements()
		{
			for (int i=0; i<tabStep.TabPages.Count; i++)
			{
				string name = tabStep.TabPages[i].Name;
				IBaseStep step = steps[name];

				//setup prev and next steps
				if (i > 0)
				{
					step.PreviousStep = tabStep.TabPages[i-1].Name;
				}
				else
				{
					step.PreviousStep = (string)String.Empty;
				}	
				if (i < tabStep.TabPages.Count-1)
				{
					step.NextStep = tabStep.TabPages[i+1].Name;
				}
				else
				{
					step.NextStep = (string)String.Empty;
				}				
			}			
		}

		/// <summary>
		/// Enable of disable a specifying step
		/// </summary>
		/// <param name="stepName"></param>
		/// <param name="enable"></param>
		public void EnableStep(string stepName, bool enable)
		{
			// Looks up the named step and passes the flag to that step's own EnableStep.
			IBaseStep step = steps[stepName];
			step.EnableStep(enable);
		}

		/// <summary>
		/// Force every step to loose all previous information
		/// </summary>
		public bool ForceClearStack 
		{
			get {return forceClearStack;}
			set {forceClearStack = value;}
		}
		/// <summary>
		/// Force if ResetStep event be called everytime or not
		/// </summary>
		public bool ForceRefresh 
		{
			get {return forceRefresh;}
			set {forceRefresh = value;}
		}

		/// <summary>
		/// Allows to create custom tag object
		/// </summary>
		public object Tag 
		{
			get {return tag;}
			set {tag = value;}
		}
		#endregion
		#region Interface (IWizard) 'PROPERTIES'

		/// <summary>
		/// Changes only visibility, independent of the Enabled state that the step logic sets.
		/// </summary>
		public bool BackVisible
		{
			get { return this.back.Visible;}
			set { this.back.Visible = value;}
		}

		public bool NextVisible
		{
			get { return this.next.Visible; }
			set	{ this.next.Visible=value; }
		}

		/// <summary>
		/// Add a step inside the wizard
		/// </summary>
		/// <param name="name"></param>
		/// <param name="step"></param>
		public void AddStep(string name, IBaseStep step)
		{
			// Uses the step's StepShortTitle as the tab caption.
			AddStep(name, step, step.StepShortTitle);
		}

		/// <summary>
		/// add a step and specify short discription wich will be shown instead of the default one
		/// </summary>
		/// <param name="name"></param>
		/// <param name="step"></param>
		/// <param name="shortDescription"></param>
		public void AddStep(string name, IBaseStep step, string shortDescription)
		{
			// The step is stored under its name whether or not tabs are shown. A tab page is only
			// created while the strip is enabled, so ShowTabs must be set before steps are added.
			Steps[name] = step;

			if (showTabs)
			{
				TabPage page = new TabPage();
				page.Name = name;
				page.Text = shortDescription;
				// Image index 1 is the default tab icon; a step's TabIconIndex other than -1
				// overrides it.
				page.ImageIndex = 1;
				if (step.TabIconIndex != -1)
					page.ImageIndex = step.TabIconIndex;

				allTabPage.Add(page);
				// The strip receives a new page built from the same key, text and image. The
				// object kept in allTabPage serves as the template for ShowTabPage.
				tabStep.TabPages.Add(page.Name, page.Text, page.ImageIndex);
			}		
		}

		/// <summary>
		/// Get a specific step inside the steps dictionary
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public IBaseStep GetStep(string name)
		{
			return Steps[name];
		}

		/// <summary>
		/// Remove a specifying step from the wizard
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public IBaseStep RemoveStep(string name)
		{
			// Returns the stored step, and removes the entry only when the lookup gave a non-null
			// result.
			IBaseStep removedStep = Steps[name];

			if (removedStep != null)
			{
				Steps.Remove(name);
				HideTabPage(name);
			}

			return removedStep;
		}

		/// <summary>
		/// Resets all the steps
		/// </summary>
		public void ResetSteps()
		{
			// Every registered step receives its reset event. Each value is cast to BaseStep, so a
			// step of another IBaseStep type throws InvalidCastException here.
			WizardStepDictionary.WizardStepDictionaryEnumerator wsde = Steps.GetEnumerator();
			while (wsde.MoveNext())
			{
				((BaseStep)wsde.Value).FireResetStepEvent();
			}
		}
		#endregion


		#region Private 'METHODS'

		/// <summary>
		/// Change the current step 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dir"></param>
		public	void SetCurrentStep(string name, StepDirection dir)
		{
			// Empty and unknown names fail with ArgumentException before the current step is
			// touched, so a failed move leaves the old step attached.
			if (name == null || name=="")
				throw new ArgumentException("Step is null or empty", "step");

			IBaseStep step = steps[name];

			if (step == null)
				throw new ArgumentException("Step does not contain the name of a step in the wizard", "name");

			SetCurrentStep(step, dir);
		}
		/// <summary>
		/// Detaches the current step (if any) and attaches the new one
		/// </summary>
		/// <param name="step"></param>
		/// <param name="dir"></param>
		protected void SetCurrentStep(IBaseStep step, StepDirection dir)
		{
			// Layout is suspended so that detaching, attaching and the banner changes settle in
			// one layout pass at ResumeLayout(true). The old step is detached first so its events
			// stop updating the banner and buttons.
			this.SuspendLayout();

			try
			{
				if (currentStep != null)
					DetatchStep();
	
				currentStep = step;
				// Wizard is set before AttachStep raises any events on the step.
				currentStep.Wizard = this;

				AttachStep(dir);
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}
		/// <summary>
		/// Used to retain the current step without assigning the new one
		/// </summary>

		public void DetatchCurrentStep()
		{
			// Unhooks the current step's events and removes its control, but leaves currentStep
			// pointing at it.
			if (currentStep != null)
				DetatchStep();
		}
		/// <summary>
		/// Remove any events
		/// </summary>
		private void DetatchStep()
		{
			// Assumes the step is a BaseStep control. Unsubscribing with fresh delegates works
			// because delegates for the same method and target compare equal.
			BaseStep baseStep = (BaseStep)currentStep;

			baseStep.StepTitleChanged -= new EventHandler(OnStepTitleChanged);
			baseStep.StepDescriptionChanged -= new EventHandler(OnStepDescriptionChanged);
			baseStep.NextStepChanged -= new EventHandler(OnNextStepChanged);
			baseStep.PreviousStepChanged -= new EventHandler(OnPreviousStepChanged);
			baseStep.PageLayoutChanged -= new EventHandler(OnPageLayoutChanged);
			baseStep.LogoChanged -= new EventHandler(OnLogoChanged);
			baseStep.SideBarLogoChanged	-= new EventHandler(OnSideBarLogoChanged);
			baseStep.SideBarImageChanged -= new EventHandler(OnSideBarImageChanged);

			// Removing the step from panelStep hides it without disposing it, so it can be
			// attached again later.
			panelStep.Controls.Remove(baseStep);
			currentStep.Wizard = null;
		}

		/// <summary>
		/// Add any event
		/// </summary>
		/// <param name="direction"></param>
		private void AttachStep(StepDirection direction)
		{
			currentStep.Wizard = this;
			
			BaseStep baseStep = (BaseStep)currentStep;

			baseStep.StepTitleChanged += new EventHandler(OnStepTitleChanged);
			baseStep.StepDescriptionChanged += new EventHandler(OnStepDescriptionChanged);
			baseStep.NextStepChanged += new EventHandler(OnNextStepChanged);
			baseStep.PreviousStepChanged += new EventHandler(OnPreviousStepChanged);
			baseStep.PageLayoutChanged += new EventHandler(OnPageLayoutChanged);
			baseStep.LogoChanged += new EventHandler(OnLogoChanged);
			baseStep.SideBarLogoChanged	+= new EventHandler(OnSideBarLogoChanged);
			baseStep.SideBarImageChanged += new EventHandler(OnSideBarImageChanged);

			// Order matters. The banner text is set first, then the step control is docked into
			// panelStep, then the buttons, layout and images are refreshed from the step. The Show
			// event is raised last so its handlers see the wizard fully set up for the step.
			OnStepTitleChanged(null, EventArgs.Empty);
			OnStepDescriptionChanged(null, EventArgs.Empty);
		
			baseStep.Dock = DockStyle.Fill;
			// Docked to fill, so the step takes panelStep's area inside its padding.
			panelStep.Controls.Add(baseStep);

			OnPreviousStepChanged(null, EventArgs.Empty);
			OnNextStepChanged(null, EventArgs.Empty);
			OnPageLayoutChanged(null, EventArgs.Empty);
			OnLogoChanged(null, EventArgs.Empty);
			OnSideBarLogoChanged(null, EventArgs.Empty);
			OnSideBarImageChanged(null, EventArgs.Empty);

			baseStep.FireShowEvent(new ShowStepEventArgs(direction));
		}

		/// <summary>
		/// Close the wizard
		/// </summary>
		public void Close()
		{
			// An OK result is kept; anything else becomes Cancel, which OnClosing uses to decide
			// whether to ask. For a modal dialog, setting DialogResult already ends ShowDialog, so
			// base.Close is called only for a modeless form.
			if (this.DialogResult != DialogResult.OK)
				this.DialogResult = DialogResult.Cancel;
			 
			if (Modal == false)
			{
				base.Close();
			}
		}
		#endregion

		#region Button Texts

		/// <summary>
		/// Get or set the help button text
		/// </summary>
		public string helpText
		{
			// Per-instance caption overrides, which replace the shared texts set by
			// ApplyButtonText.
			get { return help.Text ; }
			set { help.Text= value ; }
		}
		/// <summary>
		/// Get or set the cancel button text
		/// </summary>
		public string cancelText
		{
			get { return cancel.Text ; }
			set { cancel.Text= value ; }
		}
		/// <summary>
		/// Get or set the back button text
		/// </summary>
		public string backText
		{
			get { return back.Text ; }
			set { back.Text= value ; }
		}
		/// <summary>
		/// Get or set the next button text
		/// </summary>
		public string nextText
		{
			get { return next.Text ; }
			set { next.Text= value ; }
		}
		/// <summary>
		/// Get or set the finish button text
		/// </summary>
		public string finishText
		{
			get { return finish.Text ; }
			set { finish.Text= value ; }
		}
		#endregion

		#region Protected 'PROPERTIES'
		/// <summary>
		/// Retrieve all the steps
		/// </summary>
		[Browsable(false)]
		protected WizardStepDictionary Steps
		{
			// Gives subclasses protected access to the step store.
			get { return steps; }
		}

		/// <summary>
		/// Just identify if we reached or not the last step
		/// </summary>
		[Browsable(false)]
		protected bool IsFinish
		{
			// Compares against the FINISHED marker string. It reads currentStep, so a step must be
			// attached.
			get { return currentStep.NextStep == "FINISHED" ; }
		}
		#endregion

		#region Events Handlers
		/// <summary>
		/// Raised each time the title step will be modified
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private void OnStepTitleChanged(object o, EventArgs e)
		{
			// The sender is ignored; the banner always shows the current step's values.
			Title = currentStep.StepTitle;
		}
		/// <summary>
		/// Step description
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private void OnStepDescriptionChanged(object o, EventArgs e)
		{
			stepDescription.Text = currentStep.StepDescription;
		}
		/// <summary>
		/// Back button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void back_Click(object sender, EventArgs e)
		{
			OnBackClicked(EventArgs.Empty);
		}
		/// <summary>
		/// help button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void help_Click(object sender, EventArgs e)
		{
			OnHelpClicked(EventArgs.Empty);
		}
		/// <summary>
		/// Next button click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void next_Click(object sender, EventArgs e)
		{
			// When the current step is at the FINISHED marker, Next acts as Finish and raises
			// FinishClicked instead of NextClicked. The base handlers only raise events;
			// subscribers decide whether to call MoveNext or close the wizard.
			if (false == IsFinish)
				OnNextClicked(EventArgs.Empty);
			else
				OnFinishClicked(EventArgs.Empty);
		}

		/// <summary>
		/// Finish button clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void finish_Click(object sender, EventArgs e)
		{
			OnFinishClicked(EventArgs.Empty);
		}

		/// <summary>
		/// Cancel button clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancel_Click(object sender, EventArgs e)
		{
			// The two branches are exclusive: true raises CancelClicked rather than calling Close.
			if (manageCancelAsEvent== true)
			{
				OnCancelClicked(EventArgs.Empty);
				return;
			}
			else
				Close();
		}
		
		/// <summary>
		/// Tab control selected index changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabStep_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Acts only on a tab the user picked. When code selects the tab of the step just
			// attached, the names match and nothing happens.
			if (currentStep.Name != tabStep.SelectedTab.Name)
				MoveTo(tabStep.SelectedTab.Name);
		}
		#endregion

		#region Override for OTWizardForm
		/// <summary>
		/// called by OnShow
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// LoadSteps subscribers must add the steps and set FirstStepName. Every step is then
			// reset, and the first step is attached with the InitialStep direction. At design time
			// only the chosen layout is drawn.
			base.OnLoad (e);

			if (false == DesignMode)
			{
				//add the steps for the wizard
				OnLoadSteps(EventArgs.Empty);

				if (this.FirstStepName == "")
					throw new InvalidOperationException("Wizard.FirstStepName must be be a non-empty string.");

				ResetSteps();

				SetCurrentStep(FirstStepName, StepDirection.InitialStep);
			}
			else
			{
				UpdateLayout(currentLayout);
			}

			// verify that we can interact with the UI
			System.Security.Permissions.UIPermission uiPermission =  new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.AllWindows);
			// The demand throws SecurityException when the caller lacks permission to use all
			// windows.
			uiPermission.Demand();
		}

		/// <summary>
		/// Control if acan be close or not
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{

			// Only a Cancel result is checked. With AllowClose.Ask the close is cancelled when the
			// user answers No; other AllowClose values let the form close.
			if (this.DialogResult == DialogResult.Cancel)
			{
				switch (this.AllowClose)
				{		 
					case AllowClose.Ask:
						e.Cancel = (false == AskToClose());
						break;
				}
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// used in the onClosing overriden event in base class
		/// </summary>
		/// <returns></returns>
		private	bool AskToClose()
		{
			// Yes returns true; any other answer returns false.
			DialogResult result = MessageBox.Show("Do you wish to quit the wizard now?\r\nYour changes won't be saved if you do", "Exit wizard?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
				return true;
			else
				return false;
		}

		#endregion

		#region Events about stepTitleChange/StepDescriptionChanged/NextStepChange/PreviousStep/PageStepLayout/LogoChanged..
		/// <summary>
		/// Previous step change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPreviousStepChanged(object sender, EventArgs e)
		{
			// An empty PreviousStep marks the first step, so Back is disabled.
			if (currentStep.PreviousStep == "")
                BackEnabled = false;
            else
                BackEnabled = true;
			
		}

		/// <summary>
		/// Next step changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnNextStepChanged(object sender, EventArgs e)
		{
			// There are three cases. An empty name means there is no further step, so Next is
			// disabled. The FINISHED marker enables Next, and SetFinish then overrides it with
			// NextEnabledAsFinish. Any other name enables Next. Example: on a FINISHED step with
			// NextEnabledAsFinish false, Next ends up disabled. SetFinish(false) changes nothing.
			if (currentStep.NextStep == "")
			{
				SetFinish(false);
				this.NextEnabled = false;
			}
			else if (currentStep.NextStep == "FINISHED")
			{
				this.NextEnabled = true;
				SetFinish(true);
			}
			else
			{
				this.NextEnabled = true;
				SetFinish(false);				
			}
		}

		/// <summary>
		/// Page layout change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPageLayoutChanged(object sender, EventArgs e)
		{
			// Applies the step's layout; PageLayout.None keeps the current one.
			UpdateLayout(currentStep.PageLayout);
		}

		/// <summary>
		/// for the top logo image
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnLogoChanged(object sender, EventArgs e)
		{
			// A step has no logo of its own: the wizard's logo, else the built-in default.
			if (this.imageLogo == null)
				logo.Image = BaseWizard.DefaultLogo;
			else
				logo.Image = imageLogo;
		}
		
		/// <summary>
		/// For the logo on the sides panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSideBarLogoChanged(object sender, EventArgs e)
		{
			// Picks the image in this order: the current step's SideBarLogo, then the wizard's
			// SideBarLogo, then the built-in default.
			if (this.currentStep == null || this.currentStep.SideBarLogo == null)
			{
				if (this.imageSideBarLogo == null)
					this.sideLogo.Image = BaseWizard.DefaultSideBarLogo;
				else
					this.sideLogo.Image = imageSideBarLogo;
			}
			else
			{
				this.sideLogo.Image = this.currentStep.SideBarLogo;
			}
		}

		private void OnSideBarImageChanged(object sender, EventArgs e)
		{
			// Uses the same order for the side panel background.
			if (this.currentStep == null || this.currentStep.SideBarImage == null)
			{
				if (this.imageSideBarImage == null)
					this.sidePanel.BackgroundImage = BaseWizard.DefaultSideBarImage;
				else
					this.sidePanel.BackgroundImage = imageSideBarImage;
			}
			else
			{
				this.sidePanel.BackgroundImage = this.currentStep.SideBarImage;
			}
		}
		#endregion

		#region EVENT HANDLERS
		/// <summary>
		/// Raised when back button has been clicked
		/// </summary>
		[Browsable(false)]
		public event EventHandler BackClicked
		{
			add { Events.AddHandler( backClicked, value ); }
			remove { Events.RemoveHandler( backClicked, value ); }
		}
		/// <summary>
		/// Protected virtual, so a subclass can handle the click without subscribing.
		/// </summary>
		protected virtual void OnBackClicked(EventArgs e)
		{
			// Fetches the combined delegate stored under this event's key; null means there is no
			// subscriber.
			EventHandler eh = (EventHandler)Events[backClicked];
			if (null != eh)
				eh(this,e);
		}

		/// <summary>
		/// Raised when cancel button has been clicked
		/// </summary>
		[Browsable(false)]
		public event EventHandler CancelClicked
		{
			add { Events.AddHandler( cancelClicked, value ); }
			remove { Events.RemoveHandler( cancelClicked, value ); }
		}
		protected virtual void OnCancelClicked(EventArgs e)
		{
			// Reached only when ManageCancelAsEvent is true.
			EventHandler eh = (EventHandler)Events[cancelClicked];
			if (null != eh)
				eh(this,e);
		}

		/// <summary>
		/// Raised when help button has been clicked
		/// </summary>
		[Browsable(false)]
		public event EventHandler HelpClicked
		{
			add { Events.AddHandler( helpClicked, value ); }
			remove { Events.RemoveHandler( helpClicked, value ); }
		}
		protected virtual void OnHelpClicked(EventArgs e)
		{
			EventHandler eh = (EventHandler)Events[helpClicked];
			if (null != eh)
				eh(this,e);
		}

		/// <summary>
		/// Raised when next button has been clicked
		/// </summary>
		[Browsable(false)]
		public event EventHandler NextClicked
		{
			add { Events.AddHandler( nextClicked, value ); }
			remove { Events.RemoveHandler( nextClicked, value ); }
		}
		protected virtual void OnNextClicked(EventArgs e)
		{
			EventHandler eh = (EventHandler)Events[nextClicked];
			if (null != eh)
				eh(this,e);
		}

		/// <summary>
		/// Raised when finish button has been clicked
		/// </summary>
		[Browsable(false)]
		public event EventHandler FinishClicked
		{
			add { Events.AddHandler( finishClicked, value ); }
			remove { Events.RemoveHandler( finishClicked, value ); }
		}
		protected virtual void OnFinishClicked(EventArgs e)
		{
			// Raised by both the Finish button and Next on a FINISHED step.
			EventHandler eh = (EventHandler)Events[finishClicked];
			if (null != eh)
				eh(this,e);
		}
		#endregion
		#region EVENTS OUTSIDE OF THE WIZARD

		/// <summary>
		/// Raised when the steps of the wizard need to be added
		/// </summary>
		[Category("Wizard")]
		[Browsable(true)]
		[Description("Fired when the wizard should add the initial steps to the wizard")]
		public event EventHandler LoadSteps
		{
			add { Events.AddHandler( loadSteps, value ); }
			remove { Events.RemoveHandler( loadSteps, value ); }
		}
		protected virtual void OnLoadSteps(EventArgs e)
		{
			// OnLoad throws InvalidOperationException right after this call if FirstStepName is
			// still empty.
			EventHandler eh = (EventHandler)Events[loadSteps];
			if (null != eh)
				eh(this,e);
		}
		#endregion

		#region Layout
		/// <summary>
		/// Allows to make right event of finish or not
		/// </summary>
		protected void SetFinish(bool isFinished)
		{
			if (isFinished)
			{	//behaviour
				// Only the finish case acts: Next's enabled state becomes NextEnabledAsFinish. The
				// false case leaves it as the caller set it.
				this.next.Enabled = nextEnabledAsFinish;
			}
		}

		/// <summary>
		/// Called when we want to modify the look of the wizard
		/// </summary>
		/// <param name="layout"></param>
		protected virtual void UpdateLayout(PageLayout layout)
		{
			// None returns before layout is suspended, leaving the controls as they were.
			if (layout == PageLayout.None)
				return;

			this.SuspendLayout();
			try
			{
				switch (layout)
				{
					case PageLayout.InteriorPage:
						// Interior layout: a 64-pixel banner on top with its line at the bottom,
						// the side panel hidden, and the step filling the rest with 8-pixel
						// padding on the system control colour.
						wizardTop.Visible = true;
						wizardTop.Dock = DockStyle.Top;
						wizardTop.Height	= 64;  
						topLine.Visible		= true;
						topLine.Dock		= DockStyle.Bottom;

						sidePanel.Visible	= false;
						panelStep.Dock		= DockStyle.Fill;
						panelStep.DockPadding.All = 8;	
						
						this.BackColor		= System.Drawing.SystemColors.Control;
						mainPanel.BackColor = System.Drawing.SystemColors.Control;
						panelStep.BackColor = System.Drawing.SystemColors.Control;
						break;
					case PageLayout.ExteriorPage:
						// Exterior layout: no banner, a white background, and a 160-pixel side
						// panel docked left that shows the side image and logo.
						wizardTop.Visible	= false;
						
						topLine.Visible		= false;
						panelStep.BackColor = Color.White;
						panelStep.Dock		= DockStyle.Fill;
						mainPanel.BackColor	= Color.White;

						sidePanel.Visible	= true;

						sidePanel.Dock		= DockStyle.Left;
						sidePanel.Width	= 160;
						break;
					default:
						// Any other value throws; the finally block still resumes layout.
						throw new InvalidOperationException("WizardLayout is not set to one of the allowed values");
				}

				// Docking is processed from the back of the z-order. Bringing panelStep to the
				// front makes it dock last, so its Fill takes only the space the banner or side
				// panel leaves.
				panelStep.BringToFront();
			}
			finally
			{
				this.ResumeLayout();
			}
					
							
		}
		#endregion
		#region Left Panel
		/// <summary>
		/// Overridden from the designer. Allows to change the width of the panel and of the colorized side bar
		/// </summary>
		public int LeftPanelWidth
		{
			// Read only when LeftPanelVisible changes.
			get{return this.leftPanelWidth;}
			set{this.leftPanelWidth = value;}
		}
        
		public bool LeftPanelVisible
		{
			get{return this.leftPanelVisible;}
			set{
               // An unchanged value returns early, so the form is never widened twice. Showing the
               // panel widens the form by LeftPanelWidth and, at run time, moves it left by half
               // that amount so it stays centred. With the default 200, the form moves 100 pixels
               // left and grows 200 wider; hiding the panel reverses both.
               if (leftPanelVisible == value)
                   return;

               this.SuspendLayout();
				leftPanelVisible = value;
                if (leftPanelVisible)
                {
                    if (!DesignMode)
                        Left -=this.LeftPanelWidth / 2;

                    Width += this.LeftPanelWidth;

                    this.leftPanel.Visible = leftPanelVisible;
                    leftPanel.Width = this.LeftPanelWidth;
                    leftPanel.Enabled = true;
                }
                else
                {
                    if (!DesignMode)
                        Left += this.LeftPanelWidth/2;

                    Width -=this.LeftPanelWidth;
                    leftPanel.Visible = false;
                    leftPanel.Enabled = false;
                }
                this.ResumeLayout();
			}	
		}
		/// <summary>
		/// Used to verified if animate the hide of the leftpanel. Not Implemented Yet.
		/// </summary>
		[DefaultValue(false)]
		public bool AnimateLeftPanel
		{
			// Only stored and returned.
			get{return this.animateLeftPanel;}
			set{this.animateLeftPanel = value;}
		}
		#endregion

		

		#region Finalize
		/// <summary>
		/// Finalize
		/// </summary>
		public void DisposeAllSteps()
		{

			// Disposes the whole form, including the steps dictionary and the buttons.
			this.Dispose(true);
		}


		#endregion

		#region IBaseWizard Members

		DialogResult IBaseWizard.DialogResult
		{
			get
			{
				// The explicit IBaseWizard members forward to the form's own DialogResult and
				// ShowDialog.
				return this.DialogResult;
			}
			set
			{
				this.DialogResult = value;
			}
		}

		DialogResult IBaseWizard.ShowDialog()
		{
			return  this.ShowDialog();
		}

		#endregion
	}
}
