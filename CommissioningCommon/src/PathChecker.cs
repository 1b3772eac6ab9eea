/*
 * Strips characters that .NET reports as invalid for file names or paths from registered text
 * boxes while the user types. Each registered box gets a TextChanged handler. The handler removes
 * offending characters and then puts the caret back near where the user was typing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace CommissioningCommon
{
    public class PathChecker
    {
        private bool path;
        private bool filename;

        private List<Control> ctrls;

        /// <summary>
        /// Both checks are fixed at construction. If both flags are false, AddControl registers
        /// nothing.
        /// </summary>
        public PathChecker(bool path, bool filename)
        {
            this.path = path;
            this.filename = filename;

            this.ctrls = new List<Control>();
        }


        public void AddControl(TextBox txt)
        {
            if (this.path || this.filename)
            {
                this.ctrls.Add(txt);

                txt.TextChanged += new EventHandler(this.ctrl_TextChanged);
            }
        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegates for the same method and target
        /// compare equal.
        /// </summary>
        public void RemoveControl(TextBox txt)
        {
            if (this.ctrls.Contains(txt))
            {
                this.ctrls.Remove(txt);

                txt.TextChanged -= new EventHandler(this.ctrl_TextChanged);
            }
        }

        /// <summary>
        /// When both checks are enabled, the file-name check runs first, then the path check.
        /// </summary>
        private void ctrl_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                if (this.filename)
                {
                    this.CheckFilename(txt);
                }

                if (this.path)
                {
                    this.CheckPath(txt);
                }
            }
        }


        /// <summary>
        /// For each invalid character, only its first occurrence is removed per pass. Assigning
        /// Text raises TextChanged again, which re-enters this check and handles any further
        /// occurrences. Example: in "ab:c" with the caret at 3, index is 2, and since 3 &gt; 2 the
        /// caret moves to 2. The saved caret position is written back at the end.
        /// </summary>
        private void CheckFilename(TextBox txt)
        {
            int sel = txt.SelectionStart;
            char[] invalidChar = Path.GetInvalidFileNameChars();
            foreach (char chr in invalidChar)
            {
                int index = txt.Text.IndexOf(chr);
                if (index >= 0)
                {
                    txt.Text = txt.Text.Remove(index, 1);
                    if (sel > index)
                    {
                        sel--;
                    }
                }
            }
            txt.SelectionStart = sel;
        }

        /// <summary>
        /// Works the same way as CheckFilename. It uses GetInvalidPathChars, which does not include
        /// directory separators, so "C:\dir" survives this check.
        /// </summary>
        private void CheckPath(TextBox txt)
        {
            int sel = txt.SelectionStart;
            char[] invalidChar = Path.GetInvalidPathChars();
            foreach (char chr in invalidChar)
            {
                int index = txt.Text.IndexOf(chr);
                if (index >= 0)
                {
                    txt.Text = txt.Text.Remove(index, 1);
                    if (sel > index)
                    {
                        sel--;
                    }
                }
            }
            txt.SelectionStart = sel;
        }
    }
}
