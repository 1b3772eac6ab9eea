/*
 * Shows one variable as a row of toggle buttons, one per visible bit, and converts between those
 * buttons and an integer value. On Load, InitCols reads the visibility and presence masks and
 * creates a button per visible bit, with the bit index in its Tag, each set from the current
 * value. A resize keeps a 20/80 split between the name label and the buttons. A click recomputes
 * the value, enforces single selection when required and raises OnFireClick, undoing the change if
 * a handler cancels. SetValue and GetValue map between bits and the variable value through Mode
 * and the two ApplyRule delegates, which must be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Controls
{
    public partial class RelayControl : UserControl, ReleInOutManager.IReleInOutControl
    {
        public Image ImageUnsel
        {
            get { return imageUnsel; }
            // Read when buttons are built and on each click, so setting it after Load changes a
            // button's image only from its next click.
            set { imageUnsel = value; }
        }

        public Image ImageSel
        {
            get { return imageSel; }
            set { imageSel = value; }
        }
        
     
        /// <summary>
        /// One label per visible bit, consumed from bit 0 upward, so it needs at least as many
        /// entries as there are '1's in visibilityConfiguration.
        /// </summary>
        string[] optionsDescriptions = null;
       
        ReleInOutManager.ViewEditMode mode;
        /// <summary>
        /// Bit mask of checked buttons, where bit i is the button whose Tag is i; a value set by
        /// SetValue before Load decides the initial states.
        /// </summary>
        int varValue = 0;
        ReleInOutManager.ApplyRule applyRuleOnEdit;
        ReleInOutManager.ApplyRule applyRuleOnShow;

        string description = "";
        string varName = "";
        /// <summary>
        /// Read from the rightmost character as bit 0; '1' shows that bit's button. The default
        /// shows all eight.
        /// </summary>
        string visibilityConfiguration = "11111111";
        /// <summary>
        /// Read at the same positions as the visibility mask; '0' shows a visible button disabled.
        /// </summary>
        string presenceConfiguration = "11111111";
        bool allowMultipleSelection = true;

        CheckBox[] relayControls = null;
        Image imageSel;
        Image imageUnsel;

        
        public RelayControl()
        {
            InitializeComponent();            
        }

        private void InitCols()
        {
            lblName.Text = VarName;
            lblDescription.Text = description;

            List<CheckBox> chkList = new List<CheckBox>();
            // Reversing makes array index i match bit i, since the strings are written with bit 0
            // on the right. Example: "00000101" gives buttons for bits 0 and 2, labelled
            // optionsDescriptions[0] and [1].
            char[] visConfig = visibilityConfiguration.ToCharArray();
            Array.Reverse(visConfig);
            char[] presConfig = presenceConfiguration.ToCharArray();
            Array.Reverse(presConfig);
            int optionIndex = 0;
            for (int i = 0; i < visConfig.Length; i++)
            {
                if (visConfig[i] == '1')
                {
                    CheckBox chk = new CheckBox();
                    chk.Tag = i;
                    chk.Dock = DockStyle.Left;
                    chk.Appearance = Appearance.Button;                    
                    chk.Text = optionsDescriptions[optionIndex++];
                    chk.TextAlign = ContentAlignment.MiddleCenter;
                    chk.ImageAlign = ContentAlignment.MiddleRight;
                    chk.TextImageRelation = TextImageRelation.TextBeforeImage;
                    // Subscribed before Checked is set, so the checked styling also applies to the
                    // initial state.
                    chk.CheckedChanged += new EventHandler(ctrl_CheckedChanged);                    
                    // Example: varValue 5 (binary 101) checks the buttons for bits 0 and 2.
                    chk.Checked = ((varValue >> i) & 1) == 1;
                    chk.Name = "chkCol" + (i + 1).ToString();
                    chk.Enabled = (presConfig[i] == '1');
                    UpdateImage(chk);
                    
                    chk.Click += new EventHandler(ctrl_Click);
                    chkList.Add(chk);                    
                }                
            }
            // The order here sets how the docked buttons are placed in the panel; other methods
            // find bits through Tag, so the array order does not matter to them.
            relayControls = chkList.ToArray();
            Array.Reverse(relayControls);
            pan.Controls.AddRange(relayControls);
            ResizeControls();
        }


        private void ResizeControls()
        {
            // The name label takes 20% of the width, and the buttons share the rest minus 10
            // pixels. Example: width 744 gives a 148-pixel label and, for three buttons,
            // (int)(595.2 - 10) / 3 = 195 each.
            lblName.Size = new Size((int)(Width * 0.2), Height);
            if (relayControls != null)
            {
                int w = (int)((Width * 0.8) - 10) / relayControls.Length;
                foreach (var ctrl in relayControls)
                {
                    ctrl.Size = new Size(w, Height);
                }
            }
        }


        private void UpdateValue()
        {
            // Rebuilt from scratch, so bits without a button are always 0. Example: checked
            // buttons for bits 0 and 2 give 1 + 4 = 5.
            varValue = 0;
            foreach (CheckBox chk in relayControls)
            {
                if (chk.Checked)
                {
                    varValue += (1 << ((int)chk.Tag));
                }
            }
        }

        private void UpdateImage(CheckBox chk)
        {
            // Uses 16x16 thumbnails of ImageSel or ImageUnsel; when the matching image is null,
            // the button keeps whatever image it had.
            Image oldImage = chk.Image;
            if (chk.Checked)
            {
                if(imageSel!=null)
                    chk.Image = imageSel.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            else
            {
                if (imageUnsel != null)
                    chk.Image = imageUnsel.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            if (oldImage != null && oldImage != chk.Image)
                oldImage.Dispose();
        }

        private void RelayControl_Load(object sender, EventArgs e)
        {
            // Buttons exist only after this call, so configuration properties must be set before
            // the control loads; later changes to them are not shown.
            InitCols();
        }


        private void ctrl_Click(object sender, EventArgs e)
        {
            // se modo esclusivo e un'altra è già selezionata...annulla questa selezione
            if (!allowMultipleSelection)
            {
                // In exclusive mode, a click that checks a button while another is checked is
                // undone and returns without raising OnFireClick. Unchecking the only checked
                // button passes through.
                foreach (CheckBox chk in relayControls)
                {
                    if (chk.Checked && sender != chk)
                    {
                        ((CheckBox)sender).Checked = false;
                        return;
                    }
                }
            }

            // ricalcola valore
            UpdateValue();
            UpdateImage((CheckBox)sender);

            if (OnFireClick != null)
            {
                // The same CancelEventArgs is reused, so after a cancel the event is raised again
                // unless a handler clears Cancel. The loop stops after a round with no cancel or
                // after three raises, when i reaches 3.
                int MAXTRY = 2;
                int i = 0;
                CancelEventArgs evt = new CancelEventArgs();
                bool clickedState = ((CheckBox)sender).Checked;
                do
                {
                    OnFireClick(this, evt);
                    // A cancel restores the sender to the state it had before the click.
                    if (evt.Cancel)
                    {
                        // annulla la modifica
                        ((CheckBox)sender).Checked = !clickedState;
                        UpdateValue();
                        UpdateImage((CheckBox)sender);
                    }
                    i++;
                } while (evt.Cancel && i <= MAXTRY);
            }
        }

        private void ctrl_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                // A new Font is built from the current one on each change, switching only its
                // style.
                chk.Font = new Font(chk.Font, FontStyle.Bold);
                chk.ForeColor = Color.White;
                chk.BackColor = Color.ForestGreen;                
            }
            else
            {
                chk.Font = new Font(chk.Font, FontStyle.Regular);
                chk.ForeColor = Color.Black;
                chk.BackColor = Color.Transparent;
            }
            UpdateImage(chk);
        }

        private void RelayControl_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        #region IReleInOutControl Members

        /// <summary>
        /// Viene chiamato quando una checkbox cambia stato fisico
        /// </summary>
        public event CancelEventHandler OnFireClick;

        public void SetValue(int val)
        {
            // Bit2Bit takes val as the mask itself, while Bit2Value takes a 1-based position.
            // Example: val 3 gives 2^2 = 4, so only the bit 2 button is checked; val 0 gives 0.5,
            // truncated to 0, so none are. Any other mode passes 0.
            int _var = 0;
            // applica regola multimap
            switch (mode)
            {
                case ReleInOutManager.ViewEditMode.Bit2Bit:
                    _var = val;
                    break;
                case ReleInOutManager.ViewEditMode.Bit2Value:
                    _var = (int)Math.Pow(2, val - 1);
                    break;
            }

            // applyRuleOnShow must be set before the first call.
            varValue = applyRuleOnShow(varName, _var);

            if (relayControls != null)
            {
                // Setting Checked raises CheckedChanged, which restyles the button, but not Click,
                // so OnFireClick is not raised. Before Load there are no buttons, and the value
                // only seeds InitCols.
                foreach (CheckBox chk in relayControls)
                {
                    int i = (int)chk.Tag;
                    chk.Checked = Util.GetBit(varValue, i) == 0 ? false : true;
                }
            }
        }

        public int GetValue()
        {
            // Reads the buttons, so the control must be loaded. Bit2Value gives the 1-based
            // position of the highest checked bit: mask 4 gives log2 4 + 1 = 3, mask 6 gives
            // (int)2.58 + 1 = 3, and mask 0 gives 0. The result then goes through applyRuleOnEdit,
            // which must be set.
            int _var = 0;
            UpdateValue();
            switch (mode)
            {
                case ReleInOutManager.ViewEditMode.Bit2Bit:
                    _var = varValue;
                    break;
                case ReleInOutManager.ViewEditMode.Bit2Value:
                    if (varValue == 0)
                        _var = 0;
                    else
                        _var = (int)Math.Log(varValue, 2) + 1;
                    break;
            }
            // applica regola multimap
            return applyRuleOnEdit(varName, _var);
        }

        //
        // Summary:
        //     Ottiene o imposta la descrizione della variabile.
        public String Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        //
        // Summary:
        //     Ottiene o imposta la descrizione delle opzioni.
        public String[] OptionsDescriptions
        {
            get
            {
                return optionsDescriptions;
            }
            set
            {
                optionsDescriptions = value;
            }
        }
        //
        // Summary:
        //     Ottiene o imposta il nome della variabile.
        public String VarName
        {
            get
            {
                return varName;
            }
            set
            {
                varName = value;
            }
        }
        //
        // Summary:
        //     Ottiene o imposta il pattern di visibilità dei relay.	Sequenza di 8 bit a
        //     zero e uno dove 0 = nascosto, 1 = visibile
        public String VisibilityConfiguration
        {
            get
            {
                return visibilityConfiguration;
            }
            set
            {
                visibilityConfiguration = value;
            }
        }
        /// <summary>
        /// Ottiene o imposta il pattern di presenza dei relè
        /// Sequenza di 8 bit a zero e uno, dove 0 = assente, 1 = presente
        /// </summary>
        public String PresenceConfiguration
        {
            get
            {
                return presenceConfiguration;
            }
            set
            {
                presenceConfiguration = value;
            }
        }
        /// <summary>
        /// Ottiene o imposta se è possibile la seleziona multipla.
        /// </summary>
        public bool AllowMultipleSelection
        {
            get
            {
                return allowMultipleSelection;
            }
            // Checked only in ctrl_Click; SetValue can still check several buttons.
            set
            {
                allowMultipleSelection = value;
            }
        }

        /// <summary>
        /// Ottiene o imposta la modalità di indirizzamento.
        /// </summary>
        public ReleInOutManager.ViewEditMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Ottiene o imposta la regola di applicazione del valore in scrittura.
        /// </summary>
        public ReleInOutManager.ApplyRule ApplyRuleOnEdit
        {
            get
            {
                return applyRuleOnEdit;
            }
            set
            {
                applyRuleOnEdit = value;
            }
        }

        /// <summary>
        /// Ottiene o imposta la regola di applicazione del valore in lettura.
        /// </summary>
        public ReleInOutManager.ApplyRule ApplyRuleOnShow
        {
            get
            {
                return applyRuleOnShow;
            }
            set
            {
                applyRuleOnShow = value;
            }
        }
        #endregion
    }
}
