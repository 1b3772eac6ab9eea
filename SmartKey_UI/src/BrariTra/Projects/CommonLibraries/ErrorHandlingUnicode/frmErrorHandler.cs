/*
 * A modal dialog that shows one error report and can print it. The constructor takes every caption
 * from StringConstants, picks the window title from the error type and shows only the short text.
 * The More button swaps the full report (short, long and extra blocks) in and out. Printing wraps
 * the displayed text to the page width on the first page, then prints it page by page, keeping its
 * place in m_printedLines between PrintPage calls. On closing, the skip box state is copied into
 * SkipMe for the caller to read after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
    internal class frmErrorHandler : System.Windows.Forms.Form
    {
        static string ICONS_PATH = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"Icons\");

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnMoreOrLess;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Drawing.Printing.PrintDocument printDocument;
        private CheckBox chkSkipMe;

        StringConstants m_StringConstants;
        ErrorMessage m_ErrorMessage;
        string m_ShortErrorDescription;
        string m_LongErrorDescription;
        string m_ExtraInformation;
        /// <summary>
        /// False at start, so the first More click shows the full report.
        /// </summary>
        bool m_More;

        /// <summary>
        /// The number of lines printed by earlier pages of the current job; zero marks the start of
        /// a job.
        /// </summary>
        int m_printedLines;
        /// <summary>
        /// The wrapped copy of the text, built on the first page and reused by later pages.
        /// </summary>
        string m_textToPrint;
        System.Drawing.Font m_printFont;
        private bool m_bSkipMe;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_printFont != null)
                {
                    m_printFont.Dispose();
                }
                if (txtDescription != null && !txtDescription.IsDisposed)
                {
                    txtDescription.Font.Dispose();
                }
            }
            base.Dispose(disposing);

        }


        public frmErrorHandler(StringConstants sc, ErrorMessage em, System.String ShortErrorDescription, System.String LongErrorDescription, System.String ExtraInformation)
        {


            // This must run first, because it creates the controls the lines below set.
            InitializeComponent();

            this.btnClose.Text = sc.CLOSE;
            this.btnHelp.Text = sc.HELP;
            this.btnPrint.Text = sc.PRINT;
            this.btnSave.Text = sc.SAVETOFILE;
            this.btnSend.Text = sc.SEND;
            this.btnMoreOrLess.Text = sc.MORE;
            this.chkSkipMe.Text = sc.SKIPME;
            // Hidden only when DISABLE_SKIP is "yes" in any letter case. A hidden box stays
            // unchecked, so SkipMe comes back false.
            this.chkSkipMe.Visible = (em.DISABLE_SKIP.ToLower() == "yes" ? false : true);

            // The type is compared after upper-casing, so "Warning" matches. A type outside these
            // four leaves the designer title "frmErrorHandler".
            if (em.ERRORTYPE.ToUpper() == "FATALERROR")
            {
                this.Text = sc.FATALERROR;
            }
            else
            {
                if (em.ERRORTYPE.ToUpper() == "ERROR")
                {
                    this.Text = sc.ERROR;
                }
                else
                {
                    if (em.ERRORTYPE.ToUpper() == "WARNING")
                    {
                        this.Text = sc.WARNING;
                    }
                    else
                    {
                        if (em.ERRORTYPE.ToUpper() == "INFORMATION")
                        {
                            this.Text = sc.INFORMATION;
                        }
                    }
                }
            }

            this.txtDescription.Text = ShortErrorDescription;
            m_StringConstants = sc;
            m_ErrorMessage = em;
            m_LongErrorDescription = LongErrorDescription;
            m_ShortErrorDescription = ShortErrorDescription;
            m_ExtraInformation = ExtraInformation;

            // Font sizes are stored as text and parsed in the current culture's number format, so
            // a value like "8.25" must suit that culture.
            m_printFont = new System.Drawing.Font(sc.PRINTFONTNAME, Single.Parse(sc.PRINTFONTSIZE), System.Drawing.FontStyle.Regular);
            txtDescription.Font = new System.Drawing.Font(sc.DISPLAYFONTNAME, Single.Parse(sc.DISPLAYFONTSIZE), System.Drawing.FontStyle.Regular);
            // The designer size becomes the minimum, so the anchored text box can grow with the
            // window but not shrink below its layout.
            this.MinimumSize = this.Size;

        }
        private void btnMoreOrLess_Click(object sender, System.EventArgs e)
        {
            m_More = !m_More;

            if (m_More)
            {
                this.txtDescription.Text = m_ShortErrorDescription + m_LongErrorDescription + m_ExtraInformation;
                this.btnMoreOrLess.Text = m_StringConstants.LESS;
            }
            else
            {
                this.txtDescription.Text = m_ShortErrorDescription;
                this.btnMoreOrLess.Text = m_StringConstants.MORE;
            }

        }

        /// <summary>
        /// PrintDocument.Print raises PrintPage once per page until HasMorePages is false.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = printDocument;

            DialogResult result = pd.ShowDialog();

            if (result == DialogResult.OK)
            {
                printDocument.Print();
            }


        }

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            float fLinesPerPage = 0;
            float fYPos = 0;
            float fLeftMargin;
            float fRightMargin;
            float fContentWidthInPixels;

            float height = m_printFont.GetHeight(e.Graphics);

            //LEFT MARGIN
            fLeftMargin = e.MarginBounds.Left;

            //RIGHT MARGIN
            fRightMargin = e.MarginBounds.Right;

            //WIDTH OF MARGINS
            fContentWidthInPixels = fRightMargin - fLeftMargin;

            //TOP MARGIN
            float yPosition = e.MarginBounds.Top;

            // CALC THE NUMBER OF LINES PER PAGE
            fLinesPerPage = e.MarginBounds.Height / height;

            // Insert cariage retuns in text that would cross page border

            int lineStart = 0;
            int lineLength = 0;

            // Wrapping runs only on the first page; later pages reuse m_textToPrint, so line
            // counts stay the same across pages.
            if (m_printedLines == 0)
            {

                // Takes whatever the box currently shows, so the printout is short or full
                // depending on the More state.
                m_textToPrint = this.txtDescription.Text;

                for (int i = 0; i < m_textToPrint.Length; i++)
                {
                    if (m_textToPrint[i] == '\r' || m_textToPrint[i] == '\n')
                    {
                        lineStart = i + 1;
                    }
                    else
                    {
                        lineLength = i - lineStart + 1;
                        string portion = this.m_textToPrint.Substring(lineStart, lineLength);
                        SizeF size = e.Graphics.MeasureString(portion, m_printFont);
                        // When the text from lineStart through i no longer fits, a break is
                        // inserted before character i and i moves onto that character. For
                        // "abcdef" with room for three characters, the text becomes "abc\r\ndef"
                        // and the next measurement covers "de".
                        if (size.Width > fContentWidthInPixels)
                        {
                            m_textToPrint = m_textToPrint.Insert(i,"\r\n");
                            i += 2;
                            lineStart = i;
                        }
                    }
                }
            }
            // Then if you print with the following statements, the text won't overflow the pageborder:
            System.IO.StringReader sr = new System.IO.StringReader(this.m_textToPrint);
            int linesToSkip = this.m_printedLines;

            string Line = null;
            int count = 0;

            while (count < fLinesPerPage)
            {
                Line = sr.ReadLine();

                if (Line == null)
                    break;
                else
                {
                    if (linesToSkip-- <= 0)
                    {
                        fYPos = yPosition + (count * height);
                        e.Graphics.DrawString(Line, m_printFont, Brushes.Black, fLeftMargin, fYPos);
                        count++;
                    }
                }
            }

            // A non-null last line with text still unread means the loop stopped because the page
            // was full, not because the text ran out.
            if (Line != null && sr.Peek() != -1)
            {
                m_printedLines += count;
                e.HasMorePages = true;
            }
            else
            {
                // Reset so the next Print starts at the first line and wraps the text afresh.
                m_printedLines = 0;
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Valid only after the dialog has closed; the Closing handler sets it.
        /// </summary>
        public bool SkipMe
        {
            get
            {
                return this.m_bSkipMe;
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnMoreOrLess = new System.Windows.Forms.Button();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.chkSkipMe = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(364, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(48, 19);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "Close";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Enabled = false;
            this.btnHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(84, 112);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(48, 19);
            this.btnHelp.TabIndex = 30;
            this.btnHelp.Text = "Help";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(252, 112);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 19);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "Save...";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSend.Enabled = false;
            this.btnSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(196, 112);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(48, 19);
            this.btnSend.TabIndex = 28;
            this.btnSend.Text = "Send";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(140, 112);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(48, 19);
            this.btnPrint.TabIndex = 27;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnMoreOrLess
            // 
            this.btnMoreOrLess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoreOrLess.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnMoreOrLess.Location = new System.Drawing.Point(308, 112);
            this.btnMoreOrLess.Name = "btnMoreOrLess";
            this.btnMoreOrLess.Size = new System.Drawing.Size(48, 19);
            this.btnMoreOrLess.TabIndex = 26;
            this.btnMoreOrLess.Text = "More...";
            this.btnMoreOrLess.Click += new System.EventHandler(this.btnMoreOrLess_Click);
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(8, 8);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(64, 64);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 32;
            this.picIcon.TabStop = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Font = new System.Drawing.Font("Arial Unicode MS", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(84, 8);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(328, 100);
            this.txtDescription.TabIndex = 33;
            this.txtDescription.Text = "txtDescription";
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // chkSkipMe
            // 
            this.chkSkipMe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSkipMe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkSkipMe.Location = new System.Drawing.Point(4, 80);
            this.chkSkipMe.Name = "chkSkipMe";
            this.chkSkipMe.Size = new System.Drawing.Size(66, 48);
            this.chkSkipMe.TabIndex = 34;
            this.chkSkipMe.Text = "chkSkipMe";
            // 
            // frmErrorHandler
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 133);
            this.Controls.Add(this.chkSkipMe);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnMoreOrLess);
            this.Name = "frmErrorHandler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmErrorHandler";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmErrorHandler_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fires both for the Close button, which is the CancelButton, and for closing the window
        /// any other way, so the box state is always captured.
        /// </summary>
        private void frmErrorHandler_Closing(object sender, CancelEventArgs e)
        {
            this.m_bSkipMe = this.chkSkipMe.Checked;
        }

    }
}
