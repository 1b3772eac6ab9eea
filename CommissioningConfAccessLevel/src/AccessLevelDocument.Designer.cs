using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using ObjectStore.state;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;


using CommissioningCommon;

namespace CommissioningConfAccessLevel
{
    partial class AccessLevelDocument : GUIEngine.WorkBench.DocumentContainer.IDocumentView
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.tsAccessLevels = new System.Windows.Forms.ToolStrip();
            this.usrVarList = new CommissioningConfAccessLevel.VarListConfAccessLevelControl();
            this.usrVarView = new CommissioningCommon.VarViewControl();
            this.SuspendLayout();
            // 
            // tmrDelay
            // 
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // tsAccessLevels
            // 
            this.tsAccessLevels.AllowDrop = true;
            this.tsAccessLevels.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsAccessLevels.Location = new System.Drawing.Point(0, 316);
            this.tsAccessLevels.Name = "tsAccessLevels";
            this.tsAccessLevels.Size = new System.Drawing.Size(800, 25);
            this.tsAccessLevels.TabIndex = 1;
            // 
            // usrVarList
            // 
            this.usrVarList.ColsHidden = new bool[] {
        false,
        false};
            this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrVarList.EditInLine = true;
            this.usrVarList.Location = new System.Drawing.Point(0, 0);
            this.usrVarList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.Size = new System.Drawing.Size(800, 316);
            this.usrVarList.TabIndex = 0;
            this.usrVarList.OnSelectedVariable += new CommissioningConfAccessLevel.VarListConfAccessLevelControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            // 
            // usrVarView
            // 
            this.usrVarView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarView.Location = new System.Drawing.Point(0, 341);
            this.usrVarView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.usrVarView.Name = "usrVarView";
            this.usrVarView.Size = new System.Drawing.Size(800, 82);
            this.usrVarView.TabIndex = 3;
            // 
            // AccessLevelDocument
            // 
            this.Controls.Add(this.usrVarList);
            this.Controls.Add(this.tsAccessLevels);
            this.Controls.Add(this.usrVarView);
            this.Name = "AccessLevelDocument";
            this.Size = new System.Drawing.Size(800, 423);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region IDocument Members

        bool GUIEngine.WorkBench.DocumentContainer.IDocumentView.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        #endregion

    }
}
