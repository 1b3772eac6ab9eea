/*
 * Builds and drives a Windows Forms StatusStrip held in the base Control. Callers add labels,
 * buttons, text boxes, images, spacers, hosted controls and progress bars under a name, then read,
 * update, hide or remove them by index, by name or by name prefix. Button clicks and text-box key
 * events are turned into this class's own events, which carry the item name or wrapped key
 * arguments. The Invoke helpers, SetText and the progress-bar path marshal work onto the strip's
 * UI thread; the other members touch Items directly on the calling thread.
 */
namespace GUIEngine.WorkBench.ControlContainer {
    using System;
    using System.Windows.Forms;
    using GUIEngine;
    using GUIEngine.WorkBench;
    using GUIEngine.WorkBench.ControlEventArgs;

    public class ClControlItem_StatusStrip : ClControlItem, IControlItem_StatusStrip, IControlItem {
        /// <summary>
        /// Matches l_AddProgressBar, so that method can be handed to Control.Invoke or to the main
        /// invoker along with a boxed argument array in the same parameter order.
        /// </summary>
        public delegate int FunctionHandler_ap(string Name, int Width, int Value, int Minimum, int Maximum, int Step, string ToolTipText, bool WithMarquee, int Interval);
        /// <summary>
        /// Lets SetText(int, string) re-enter itself on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void SetTextISDelegate(int Id, string Text);
        /// <summary>
        /// Target type for _SetText when SetText(string, string) marshals to the UI thread.
        /// </summary>
        private delegate void SetTextSSDelegate(string Name, string Text);

        /// <summary>
        /// Scratch reference that each UpdateAutoCompletititon call reassigns to the current box's
        /// collection; it holds no state for a particular box between calls.
        /// </summary>
        private System.Windows.Forms.AutoCompleteStringCollection colStrings = null;

        /// <summary>
        /// Raised by Bar_Click when the strip itself is clicked.
        /// </summary>
        private EventStatusStripClickDelegate barClickHandler;
        public event EventStatusStripClickDelegate StatusStripBar_Click
        {
            add
            {
                barClickHandler += value;
            }
            remove
            {
                barClickHandler -= value;
            }
        }
        private EventStatusStripPanelClickDelegate panelClickHandler;
        public event EventStatusStripPanelClickDelegate StatusStripPanel_Click
        {
            add
            {
                panelClickHandler += value;
            }
            remove
            {
                panelClickHandler -= value;
            }
        }
        /// <summary>
        /// Raised by button_Click with the clicked button as sender and its Name as the item key.
        /// </summary>
        private EventStatusStripItemClickDelegate itemClickHandler;
        public event EventStatusStripItemClickDelegate StatusStripItem_Click
        {
            add
            {
                itemClickHandler += value;
            }
            remove
            {
                itemClickHandler -= value;
            }
        }
        /// <summary>
        /// Delegate.Combine and Delegate.Remove behave like += and -=, so handlers stack and
        /// removing one that is absent leaves the list unchanged.
        /// </summary>
        private EventKeyDown itemKeyDownHandler;
        public event EventKeyDown StatusStripItem_KeyDown
        {
            add
            {
                itemKeyDownHandler = (EventKeyDown)System.Delegate.Combine(itemKeyDownHandler, value);
            }
            remove
            {
                itemKeyDownHandler = (EventKeyDown)System.Delegate.Remove(itemKeyDownHandler, value);
            }
        }
        private EventKeyUp itemKeyUpHandler;
        public event EventKeyUp StatusStripItem_KeyUp
        {
            add
            {
                itemKeyUpHandler = (EventKeyUp)System.Delegate.Combine(itemKeyUpHandler, value);
            }
            remove
            {
                itemKeyUpHandler = (EventKeyUp)System.Delegate.Remove(itemKeyUpHandler, value);
            }
        }

        /// <summary>
        /// Runs the delegate synchronously on the strip's UI thread, but only while the strip is
        /// alive and has a window handle. Otherwise the delegate is skipped and null is returned,
        /// so a null result can mean either case.
        /// </summary>
        public object Invoke(Delegate method)
        {
            if (!this.StatusStrip.IsDisposed && this.StatusStrip.IsHandleCreated)
            {
                return this.StatusStrip.Invoke(method);
            }
            return null;
        }
        /// <summary>
        /// Uses the same guard as Invoke; when the delegate is skipped the result is null, so a
        /// caller must check it before passing it to EndInvoke.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method)
        {
            if (!this.StatusStrip.IsDisposed && this.StatusStrip.IsHandleCreated)
            {

                return this.StatusStrip.BeginInvoke(method);
            }
            return null;
        }
        /// <summary>
        /// Like Invoke(Delegate), with the argument array passed to the delegate in order.
        /// </summary>
        public object Invoke(Delegate method, object[] parameters) 
        {
            if (!this.StatusStrip.IsDisposed && this.StatusStrip.IsHandleCreated)
            {
                return this.StatusStrip.Invoke(method, parameters);
            }
            return null;
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] parameters) 
        { 
            if (!this.StatusStrip.IsDisposed && this.StatusStrip.IsHandleCreated)
            {

                return this.StatusStrip.BeginInvoke(method, parameters);
            }
            return null;
        }

        /// <summary>
        /// Reports "ID", which is the Type value given to the constructor, and "NAME" to
        /// subscribers. The parameters are built even when nobody is listening.
        /// </summary>
        private void Bar_Click(object sender, EventArgs e)
        {
            EventElementParams realParams = new EventElementParams();
            realParams.Add("ID", ID);
            realParams.Add("NAME", this.Name);
            if (barClickHandler != null)
            {
                barClickHandler(sender, new ClEventArgs(e), realParams);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            EventElementParams realParams = new EventElementParams();
            ToolStripItem item = sender as ToolStripItem;
            ToolStrip owner = item.Owner;
            realParams.Add("ID", ID);
            realParams.Add("NAME", this.Name);
            realParams.Add("ITEM", item.Name);
            realParams.Add("TYPE", item.GetType().ToString());          
            if (panelClickHandler != null)
            {
                panelClickHandler(sender, new ClEventArgs(e), realParams);
            }
        }
        /// <summary>
        /// The string indexer of ToolStripItemCollection returns null for an unknown name, whereas
        /// the int indexer below throws for an index out of range.
        /// </summary>
        public object this[string ItemKey]
        {
            get { return this.StatusStrip.Items[ItemKey]; }
        }
        public object this[int ItemIndex]
        {
            get { return this.StatusStrip.Items[ItemIndex]; }
        }

        /// <summary>
        /// Yields an ID of -1 and a null name, text and context.
        /// </summary>
        public ClControlItem_StatusStrip() : this(null, null, null, -1) { }
        /// <summary>
        /// The Type argument becomes ID, which is reported as "ID" in click parameters. The strip
        /// is created and stored in Control before Name is assigned.
        /// </summary>
        public ClControlItem_StatusStrip(string Name, string Text, string Context, short Type)
            : base()
        {
            this.ID = Type;
            this.Text = Text;
            this.Context = Context;
            this.Visible = true;
            this.Control = new StatusStrip();
            StatusStrip ss = (StatusStrip)this.Control;
            this.Name = Name;
            this.needsDocking = false;
            ss.AutoSize = true;
            ss.ShowItemToolTips = true;
            // Table layout with Stretch lets the strip span its host, and it is the layout in
            // which a status label's Spring setting can share out spare width.
            ss.LayoutStyle = ToolStripLayoutStyle.Table;
            ss.Stretch = true;
            ss.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            ss.GripStyle = ToolStripGripStyle.Visible;
            ss.BackColor = System.Drawing.SystemColors.Control;

            // Only the strip-level click is wired here; buttons are wired one at a time as
            // AddButton creates them.
            ss.Click += new System.EventHandler(this.Bar_Click);
        }
        private void ClControlItem_StatusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (itemClickHandler != null)
            {
                itemClickHandler(this, e.ClickedItem.Name);
            }
        }
        public override void InitForPopulation(IPoint location, ISize size)
        {
            this.Location = location;
            this.Size = size;
        }

        /// <summary>
        /// ToolstripControl must be a ToolStripItem, because the result of the cast is
        /// dereferenced; any other type throws a NullReferenceException. The return value is the
        /// item's index in Items.
        /// </summary>
        public int Add(string Name, object ToolstripControl)
        {
            System.Windows.Forms.ToolStripItem item = ToolstripControl as System.Windows.Forms.ToolStripItem;
            item.Name = Name;
            return (this.Control as StatusStrip).Items.Add(item);
        }
        public int AddText(string Name, string Text)
        {
            return this.AddText(Name, Text, false);
        }
        /// <summary>
        /// Spring set to true lets the label take up the strip's leftover width; AddResizableSpace
        /// relies on this with empty text.
        /// </summary>
        public int AddText(string Name, string Text, bool Spring)
        {
            ToolStripStatusLabel text = new ToolStripStatusLabel();
            text.Name = Name;
            text.Text = Text;
            text.Spring = Spring;
            text.DisplayStyle = ToolStripItemDisplayStyle.Text;
            text.Visible = true;
            return (this.Control as StatusStrip).Items.Add(text);
        }
        /// <summary>
        /// A Width of zero or below keeps the label auto-sized; a positive Width turns AutoSize off
        /// so the width holds, for example Width 120 gives a fixed 120-pixel label.
        /// </summary>
        public int AddText(string Name, string Text, bool Spring, int Width)
        {
            ToolStripStatusLabel text = new ToolStripStatusLabel();
            text.Name = Name;
            text.Text = Text;
            text.Spring = Spring;
            if (Width <= 0)
                text.AutoSize = true;
            else
            {
                text.AutoSize = false;
                text.Width = Width;
            }
            text.DisplayStyle = ToolStripItemDisplayStyle.Text;
            text.Visible = true;
            return (this.Control as StatusStrip).Items.Add(text);
        }

        /// <summary>
        /// Each button sends its Click to button_Click, which raises StatusStripItem_Click with the
        /// button's Name. A null image leaves a text-only button.
        /// </summary>
        public int AddButton(string Name, string Text, int Width, System.Drawing.Image im)
        {
            ToolStripButton m_ToolButton = new ToolStripButton();
            m_ToolButton.Name = Name;
            m_ToolButton.Text = Text;
            m_ToolButton.Width = Width;
            m_ToolButton.Click += new System.EventHandler(this.button_Click);
            if (im != null)
            {
                m_ToolButton.Image = im;
            }
            return (this.Control as StatusStrip).Items.Add(m_ToolButton);
        }
        /// <summary>
        /// Takes the image from the wrapper's InternalObject; if that object is not a
        /// System.Drawing.Image, the button gets a null image.
        /// </summary>
        public int AddButton(string Name, string Text, int Width, IImage im)
        {
            ToolStripButton m_ToolButton = new ToolStripButton();
            m_ToolButton.Name = Name;
            m_ToolButton.Text = Text;
            m_ToolButton.Width = Width;
            m_ToolButton.Click += new System.EventHandler(this.button_Click);
            if (im != null)
            {
                m_ToolButton.Image = im.InternalObject as System.Drawing.Image;
            }
            return (this.Control as StatusStrip).Items.Add(m_ToolButton);
        }

        /// <summary>
        /// The host takes the hosted control's Name so the item can later be found by key. An
        /// argument that is not a Control throws, because its Name is read through a null
        /// reference.
        /// </summary>
        public int AddControl(object control)
        {
            ToolStripControlHost tsHost;
            tsHost = new ToolStripControlHost(control as System.Windows.Forms.Control);
            tsHost.Name = (control as System.Windows.Forms.Control).Name;
            return (this.Control as StatusStrip).Items.Add(tsHost);
        }
        /// <summary>
        /// Reacts only to ToolStripButton senders, passing the button object on as sender.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (itemClickHandler != null && sender is ToolStripButton)
            {
                itemClickHandler(sender, ((ToolStripButton)sender).Name);
            }
        }
        /// <summary>
        /// The box is 6 pixels shorter than the strip, so a 22-pixel strip gives a 16-pixel box.
        /// Suggest-and-append auto-complete draws only on the custom source, which stays empty
        /// until UpdateAutoCompletititon fills it.
        /// </summary>
        public int AddTextBox(string Name, string Text, int Width)
        {
            ToolStripTextBox m_SearchBox = new ToolStripTextBox();
            m_SearchBox.Name = Name;
            m_SearchBox.Text = Text;
            m_SearchBox.Width = Width;
            m_SearchBox.Height = (this.Control as StatusStrip).Height - 6;
            m_SearchBox.Visible = true;
            m_SearchBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            m_SearchBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            m_SearchBox.Font = new System.Drawing.Font("Small Fonts", 6.75F);

            // Set up the auto-complete on the text box to implement the Search Suggest feature.
            m_SearchBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_SearchBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            m_SearchBox.SelectAll();

            // Both key events go through wrappers that raise StatusStripItem_KeyDown and
            // StatusStripItem_KeyUp.
            m_SearchBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            m_SearchBox.KeyUp += new KeyEventHandler(this.textBox_KeyUp);
            return (this.Control as StatusStrip).Items.Add(m_SearchBox);
        }
        /// <summary>
        /// Looks the box up by name. It silently does nothing for an unknown name, an item that is
        /// not a text box, or a null or empty array, and within the array it skips null and empty
        /// strings.
        /// </summary>
        public void UpdateAutoCompletititon(string[] strCol, string ItemKey)
        {
            System.Windows.Forms.ToolStripItem item = this.StatusStrip.Items[ItemKey];
            if (item != null)
            {
                if (item is System.Windows.Forms.ToolStripTextBox)
                {
                    System.Windows.Forms.ToolStripTextBox _objTextBox = item as System.Windows.Forms.ToolStripTextBox;
                    if (_objTextBox != null)
                    {
                        if (strCol != null && strCol.Length > 0)
                        {
                            // Takes the box's current collection so that earlier suggestions are
                            // kept and the new ones are appended; the collection is then assigned
                            // back to the box.
                            colStrings = _objTextBox.AutoCompleteCustomSource;
                            if (colStrings == null)
                            {
                                colStrings = new System.Windows.Forms.AutoCompleteStringCollection();
                            }
                            foreach (String str in strCol)
                            {
                                if (!String.IsNullOrEmpty(str))
                                    colStrings.Add(str);
                            }
                            _objTextBox.AutoCompleteCustomSource = colStrings;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same lookup and append rules as the array overload, for a single string; a
        /// null or empty string leaves the box untouched.
        /// </summary>
        public void UpdateAutoCompletititon(string str, string ItemKey)
        {
            System.Windows.Forms.ToolStripItem item = this.StatusStrip.Items[ItemKey];
            if (item != null)
            {
                if (item is System.Windows.Forms.ToolStripTextBox)
                {
                    System.Windows.Forms.ToolStripTextBox _objTextBox = item as System.Windows.Forms.ToolStripTextBox;
                    if (_objTextBox != null)
                    {
                        if (!String.IsNullOrEmpty(str))
                        {
                            colStrings = _objTextBox.AutoCompleteCustomSource;
                            if (colStrings == null)
                            {
                                colStrings = new System.Windows.Forms.AutoCompleteStringCollection();
                            }
                            colStrings.Add(str);
                            _objTextBox.AutoCompleteCustomSource = colStrings;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wraps the WinForms key arguments in ClKeyEventArgs, so subscribers never see the raw
        /// KeyEventArgs. The sender is the text box item.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (itemKeyDownHandler != null)
            {
                 itemKeyDownHandler(sender, new ClKeyEventArgs(e));
            }
        }
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (itemKeyUpHandler != null)
            {
                itemKeyUpHandler(sender, new ClKeyEventArgs(e));
            }
        }

        /// <summary>
        /// A typed view of the base Control. It is null when Control holds something other than a
        /// StatusStrip, and the setter replaces the base Control itself.
        /// </summary>
        internal StatusStrip StatusStrip
        {
            get { return (this.Control as StatusStrip); }
            set { this.Control = value; }
        }
        public object StatusStripControl
        {
            get { return this.Control; }
        }
        /// <summary>
        /// The setter applies the value to the strip first, when there is one, and then records it
        /// on the base, which is what the getter reads back.
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                if (this.StatusStrip != null)
                {
                    this.StatusStrip.Visible = value;
                }
                base.Visible = value;
            }
        }
        /// <summary>
        /// When called off the UI thread, this re-invokes itself synchronously through
        /// SetTextISDelegate, and on that thread InvokeRequired is false, so the text is written
        /// directly. An index out of range throws.
        /// </summary>
        public void SetText(int Id, string Text)
        {
            StatusStrip bs = this.Control as StatusStrip;
            if (bs.InvokeRequired)
            {
                bs.Invoke(new SetTextISDelegate(this.SetText), new object[] { Id, Text });
            }
            else
            {
                bs.Items[Id].Text = Text;
            }
        }
        /// <summary>
        /// Gives SetTextSSDelegate a target that calls back into SetText(string, string) on the UI
        /// thread.
        /// </summary>
        private void _SetText(string Name, string Text)
        {
            this.SetText(Name, Text);
        }

        /// <summary>
        /// Marshals through _SetText when needed; on the UI thread an unknown name is ignored
        /// instead of throwing.
        /// </summary>
        public void SetText(string Name, string Text)
        {
            StatusStrip bs = this.Control as StatusStrip;
            if (bs.InvokeRequired)
            {
                bs.Invoke(new SetTextSSDelegate(this._SetText), new object[] { Name, Text });
            }
            else
            {
                if ((this.Control as StatusStrip).Items[Name] != null)
                {
                    (this.Control as StatusStrip).Items[Name].Text = Text;
                }
            }
        }
        /// <summary>
        /// Throws when the index is out of range.
        /// </summary>
        public string GetText(int Id)
        {
            return (this.Control as StatusStrip).Items[Id].Text;
        }

        /// <summary>
        /// An unknown name yields a null item, and reading its Text throws.
        /// </summary>
        public string GetText(string Name)
        {
            return (this.Control as StatusStrip).Items[Name].Text;
        }

        /// <summary>
        /// The label shows only the image, scaled to fit the strip; the name is stored as its Text
        /// as well.
        /// </summary>
        public int AddImage(string Name, System.Drawing.Image Img)
        {
            ToolStripLabel label = new ToolStripLabel(Img);
            label.Name = Name;
            label.Text = Name;
            label.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            label.DisplayStyle = ToolStripItemDisplayStyle.Image;
            return (this.Control as StatusStrip).Items.Add(label);
        }
        /// <summary>
        /// Accepts only ClImage; any other IImage implementation returns -1 and adds nothing.
        /// </summary>
        public int AddImage(string Name, IImage Img)
        {
            ClImage img = Img as ClImage;
            if (img != null)
            {
                ToolStripLabel label = new ToolStripLabel(img.InternalObject as System.Drawing.Image);
                label.Name = Name;
                label.Text = Name;
                label.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                label.DisplayStyle = ToolStripItemDisplayStyle.Image;
                return (this.Control as StatusStrip).Items.Add(label);
            }
            else
                return -1;

        }
        public void SetImage(int Id, System.Drawing.Image Img)
        {
            (this.Control as StatusStrip).Items[Id].Image = Img;
        }
        public void SetImage(string Name, System.Drawing.Image Img)
        {
            (this.Control as StatusStrip).Items[Name].Image = Img;
        }
        /// <summary>
        /// The wrapped image is applied only if it is a Bitmap, otherwise the item's image is set
        /// to null. A non-ClImage argument changes nothing.
        /// </summary>
        public void SetImage(int Id, IImage Img)
        {
            ClImage img = Img as ClImage;
            if (img != null)
            {
                (this.Control as StatusStrip).Items[Id].Image = (img.InternalObject as System.Drawing.Bitmap);
            }
        }

        /// <summary>
        /// Also does nothing when there is no control or no item with that key, unlike the int
        /// overload, which throws for a bad index.
        /// </summary>
        public void SetImage(string Name, IImage Img)
        {
            ClImage img = Img as ClImage;
            if (img != null)
            {
                if ((Control != null) && (Control as StatusStrip).Items.ContainsKey(Name))
                    (this.Control as StatusStrip).Items[Name].Image = (img.InternalObject as System.Drawing.Bitmap);
            }
        }

        /// <summary>
        /// The defaults are width 100, range 0 to 100, value 0, step 5, no tooltip, and the Blocks
        /// style.
        /// </summary>
        public int AddProgressBar(string Name)
        {
            return this.AddProgressBar(Name, 100, 0, 0, 100, 5, string.Empty, false, 0);
        }
        /// <summary>
        /// The range arguments are passed as zero and ignored in marquee mode. Interval becomes
        /// MarqueeAnimationSpeed, in milliseconds per animation update.
        /// </summary>
        public int AddProgressBarWithMarquee(string Name, int Width, string ToolTipText, int Interval)
        {
            return this.AddProgressBar(Name, Width, 0, 0, 0, 0, ToolTipText, true, Interval);
        }
        public int AddProgressBar(string Name, int Width, int Value, int Minimum, int Maximum, int Step, string ToolTipText)
        {
            return this.AddProgressBar(Name, Width, Value, Minimum, Maximum, Step, ToolTipText, false, 0);
        }

        /// <summary>
        /// The bar is always built by l_AddProgressBar on a UI thread: through the strip's own
        /// Invoke once the strip has a handle, and through the application's main invoker before
        /// that. Any exception, such as an out-of-range value, makes the result -1.
        /// </summary>
        internal int AddProgressBar(string Name, int Width, int Value, int Minimum, int Maximum, int Step, string ToolTipText, Boolean WithMarquee, int Interval)
        {
            int index = -1;
            try
            {
                FunctionHandler_ap fAP = new FunctionHandler_ap(this.l_AddProgressBar);
                if (this.Control.IsHandleCreated)
                {
                    index = (int)(this.Control as System.Windows.Forms.StatusStrip).Invoke(fAP, new object[] { Name, Width, Value, Minimum, Maximum, Step, ToolTipText, WithMarquee, Interval });
                }
                else
                {
                    index = (int)ObjectStore.ui.Invoker.Instance.MainInvoke(fAP, new object[] { Name, Width, Value, Minimum, Maximum, Step, ToolTipText, WithMarquee, Interval });
                }
            }
            catch (Exception)
            {
                index = -1;
            }
            return index;
        }

        /// <summary>
        /// Layout is suspended around the add so the strip lays out once. In Blocks mode Value must
        /// lie in the range from Minimum to Maximum: Minimum 0, Maximum 100 and Value 150 throws,
        /// and AddProgressBar then returns -1.
        /// </summary>
        public int l_AddProgressBar(string Name, int Width, int Value, int Minimum, int Maximum, int Step, string ToolTipText, Boolean WithMarquee, int Interval)
        {
            (this.Control as StatusStrip).SuspendLayout();
            ToolStripProgressBar pb = new ToolStripProgressBar(Name);
            pb.Name = Name;
            pb.Width = Width;
            if (WithMarquee)
            {
                pb.Style = ProgressBarStyle.Marquee;
                pb.MarqueeAnimationSpeed = Interval;
            }
            else
            {
                pb.Style = ProgressBarStyle.Blocks;
                pb.Minimum = Minimum;
                pb.Maximum = Maximum;
                pb.Value = Value;
                pb.Step = Step;
            }

            pb.Text = ToolTipText;
            pb.ToolTipText = ToolTipText;
            // Fixes the height at 16 pixels while keeping the requested width.
            pb.Size = new System.Drawing.Size(Width, 16);
            // Any text that is not the empty string turns AutoToolTip on, and a null ToolTipText
            // passes this check too.
            if (ToolTipText != string.Empty)
            {
                pb.AutoToolTip = true;
            }
            int index = -1;

            index = (this.Control as StatusStrip).Items.Add(pb);

            (this.Control as StatusStrip).ResumeLayout();
            return index;
        }
        /// <summary>
        /// Clamps to the bar's range: with Minimum 0 and Maximum 100, 130 becomes 100 and -5
        /// becomes 0. If the item at Id is not a progress bar, pb is null and reading its range
        /// throws.
        /// </summary>
        public void SetValue(int Id, int Value)
        {
            ToolStripProgressBar pb = ((this.Control as StatusStrip).Items[Id]) as ToolStripProgressBar;

            int newValue = Value;

            if (pb.Minimum > Value)
                newValue = pb.Minimum;
            if (pb.Maximum < Value)
                newValue = pb.Maximum;
            pb.Value = newValue;
        }
        /// <summary>
        /// Returns -1 when the item is not a progress bar. A bar whose value can itself be -1 makes
        /// that result ambiguous, and the same holds for the Maximum and Minimum getters below.
        /// </summary>
        public int GetProgressBarValue(int Id)
        {
            ToolStripProgressBar pb = ((this.Control as StatusStrip).Items[Id]) as ToolStripProgressBar;
            if (pb != null)
                return pb.Value;
            else
                return -1;
        }
        public int GetProgressBarMaximum(int Id)
        {
            ToolStripProgressBar pb = ((this.Control as StatusStrip).Items[Id]) as ToolStripProgressBar;
            if (pb != null)
                return pb.Maximum;
            else
                return -1;
        }
        public int GetProgressBarMinimum(int Id)
        {
            ToolStripProgressBar pb = ((this.Control as StatusStrip).Items[Id]) as ToolStripProgressBar;
            if (pb != null)
                return pb.Minimum;
            else
                return -1;
        }
        /// <summary>
        /// Items that are not progress bars are ignored.
        /// </summary>
        public void EnableProgressBar(int Id, Boolean enable)
        {
            ToolStripProgressBar pb = ((this.Control as StatusStrip).Items[Id]) as ToolStripProgressBar;
            if (pb != null)
                pb.Enabled = enable;
        }

        /// <summary>
        /// An empty label with AutoSize off, so the given Width holds as a fixed gap.
        /// </summary>
        public int AddFixedSpace(string Name, int Width)
        {
            ToolStripItem ts = new ToolStripLabel();

            ts.Name = Name;
            ts.Text = string.Empty;
            ts.AutoToolTip = false;
            ts.AutoSize = false;
            ts.Width = Width;

            return (this.Control as StatusStrip).Items.Add(ts);
        }
        public int AddResizableSpace(string Name)
        {
            return AddText(Name, string.Empty, true);
        }
        /// <summary>
        /// A linear scan that returns the first index whose Name matches exactly, so with duplicate
        /// names later items are never found; -1 means there was no match.
        /// </summary>
        public int SearchItem(string Name)
        {
            for (int i = 0; i < (this.Control as StatusStrip).Items.Count; i++)
            {
                if ((this.Control as StatusStrip).Items[i].Name == Name)
                {
                    return i;
                }
            }
            return -1;
        }

        public void ShowItem(int Id, bool bShow)
        {
            (this.Control as StatusStrip).Items[Id].Visible = bShow;
        }
        public void ShowItem(string key, bool bShow)
        {
            (this.Control as StatusStrip).Items[key].Visible = bShow;
        }
        /// <summary>
        /// This is a plain prefix match with no separator: "Ed" matches both "Edit.Save" and
        /// "Editor". A null or empty context returns at once, because an empty prefix would match
        /// every item.
        /// </summary>
        public void ShowItems(string Context, bool bShow)
        {
            if (Context == null || Context == string.Empty)
                return;
            foreach (ToolStripItem item in this.StatusStrip.Items)
            {
                if (item.Name.StartsWith(Context))
                    item.Visible = bShow;
            }
        }

        /// <summary>
        /// Later items move down by one, so indices returned earlier by the Add methods go stale
        /// after a removal.
        /// </summary>
        public void RemoveItem(int Id)
        {
            (this.Control as StatusStrip).Items.RemoveAt(Id);
            (this.Control as StatusStrip).Refresh();
        }
        /// <summary>
        /// Removes the first item with that key, and does nothing for an unknown key.
        /// </summary>
        public void RemoveItem(string key)
        {
            (this.Control as StatusStrip).Items.RemoveByKey(key);
            (this.Control as StatusStrip).Refresh();
        }
        /// <summary>
        /// Matches Context plus ".", so "Edit" removes "Edit.Save" but not "Editor". Matches are
        /// collected first because removing from Items while enumerating it would break the
        /// enumerator.
        /// </summary>
        public void ClearItems(string Context)
        {
            System.Collections.Generic.List<System.Windows.Forms.ToolStripItem> list = new System.Collections.Generic.List<System.Windows.Forms.ToolStripItem>();
            foreach (ToolStripItem item in (this.Control as StatusStrip).Items)
            {
                if (item.Name.StartsWith(Context + "."))
                {
                    list.Add(item);
                }
            }
            foreach (ToolStripItem item in list)
            {
                this.StatusStrip.Items.Remove(item);
            }
            list = null;
        }

    }
}
