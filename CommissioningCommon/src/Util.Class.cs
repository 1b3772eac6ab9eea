/*
 * Renders forms or controls onto printed pages and sorts variable names by several keys.
 * PrintControls wraps a landscape PrintDocument bound to one form or one control. PrintOut either
 * shows a print dialog and prints, or opens a preview, and each page event snapshots the bound
 * object into a bitmap drawn at the page origin on a single page. VarSort resolves each name to
 * its VariableData through the variable manager, sorts with a comparer that applies the given keys
 * in priority order, and returns the names in the new order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using File2CFHelper;

namespace CommissioningCommon
{
    public class Constants
    {
        public Constants()
        {
        }
    }

    public class PrintControls
    {
        System.Drawing.Printing.PrintDocument print;
        Control ctrl;
        Form form;

        public static void DrawForm(Form form, Graphics g)
        {
            // Snapshot of the form at its pixel size, drawn at the top left of the target; nothing
            // scales it to the page.
            Bitmap img = new Bitmap(form.Width, form.Height);            
            form.DrawToBitmap(img, new Rectangle(0,0,form.Width, form.Height));
            g.DrawImage(img, new Point(0, 0));
            img.Dispose();
        }

        public static void DrawControl(Control ctrl, Graphics g)
        {
            Bitmap img = new Bitmap(ctrl.Width, ctrl.Height);
            ctrl.DrawToBitmap(img, new Rectangle(0, 0, ctrl.Width, ctrl.Height));
            // Each visible direct child is drawn again over the parent's bitmap at its own offset.
            foreach (Control c in ctrl.Controls)
            {
                if (c.Visible)
                {
                    c.DrawToBitmap(img, new Rectangle(c.Left, c.Top, c.Width, c.Height));
                }
            }
            g.DrawImage(img, new Point(0, 0));
            img.Dispose();
        }


        /// <summary>
        /// Shared setup for both public constructors: landscape by default, plus the page handler
        /// that does the drawing.
        /// </summary>
        private PrintControls()
        {
            print = new System.Drawing.Printing.PrintDocument();
            print.PrinterSettings.DefaultPageSettings.Landscape = true;
            print.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print_PrintPage);
            print.EndPrint += new System.Drawing.Printing.PrintEventHandler(print_EndPrint);
        }


        void print_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }



        public PrintControls(Control ctrl)
            : this()
        {
            this.ctrl = ctrl;
        }

        public PrintControls(Form form)
            : this()
        {
            this.form = form;
        }

        private void print_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Form and control are drawn in turn at the origin. HasMorePages false keeps every job
            // to one page.
            if (form != null)
            { PrintControls.DrawForm(form, e.Graphics); }
            if (ctrl != null)
            { PrintControls.DrawControl(ctrl, e.Graphics); }
            e.HasMorePages = false;
        }

        public void PrintOut(bool preview)
        {                       
            if (preview)
                Preview();
            else
                Print();
        }

        private void Print()
        {
            PrintDialog pd = new System.Windows.Forms.PrintDialog();
            pd.PrinterSettings.DefaultPageSettings.Landscape = true;
            // On OK, the dialog's settings, including the chosen printer, replace the document's
            // before printing; cancelling prints nothing.
            if (pd.ShowDialog() == DialogResult.OK)
            {
                print.PrinterSettings = pd.PrinterSettings;
                print.Print();
            }
        }

        private void Preview()
        {
            // Open print preview
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = print;
            ppd.Document.DefaultPageSettings.Landscape = true;
            // Preview is offered only when the document's printer settings are valid, otherwise a
            // message box is shown. The document is printed only when the preview dialog returns
            // OK.
            if (print.PrinterSettings.IsValid)
            {
                if (ppd.ShowDialog() == DialogResult.OK)
                    print.Print();
            }
            else
            {
                MessageBox.Show("_No valid printer available", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            ppd.Dispose();
        }
    }

    public class VarSort
    {
        /// <summary>
        /// Ordina le variabili in input in base ai criteri passati
        /// </summary>
        /// <param name="varManager">Gestore delle variabili</param>
        /// <param name="varList">Lista delle variabili da ordinare</param>
        /// <param name="keys">Lista di criteri di ordinamento in ordine di priorità</param>
        /// <returns>Lista di variabili ordinate secondo i criteri passati</returns>
        public static List<string> Sort(IVarManager varManager, List<string> varList, params SortKey[] keys)
        {
            int size = varList.Count;
            // Each name is resolved once via GetVarData, so the output has the same count as
            // varList.
            List<VariableData> list = new List<VariableData>(size);
            foreach (string item in varList)
            {
                list.Add(varManager.GetVarData(item));
            }

            VarComparer vc = new VarComparer(keys);
            // List.Sort is not stable, so variables that tie on every key may come out in any
            // order.
            list.Sort(vc);

            List<string> ret = new List<string>(size);
            foreach (var item in list)
            {
                ret.Add(item.Name);
            }
            return ret;
        }

        private class VarComparer : IComparer<VariableData>
        {
            private SortKey[] keys;

            /// <summary>
            /// Ordina le variabili in base ai criteri passati
            /// </summary>
            /// <param name="keys">Lista di chiavi in ordine di priorità</param>
            public VarComparer(params SortKey[] keys)
            {
                this.keys = keys;
            }

            /// <summary>
            /// Confronta la variabile X con la variabile Y
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(VariableData x, VariableData y)
            {
                int r = 0;
                // Keys are tried in priority order, and the first non-zero result decides; with no
                // keys, every pair is equal. Example: keys InOut, Address put all In variables
                // before Out ones, each group in ascending address order.
                foreach (SortKey key in keys)
                {
                    r = Compare(key, x, y);
                    if (r != 0)
                        break;
                }
                return r;
            }

            private int Compare(SortKey key, VariableData x, VariableData y)
            {
                switch (key)
                {
                    case SortKey.Name:
                        // String.Compare with two arguments uses the current culture's rules.
                        return String.Compare(x.Name, y.Name);
                    case SortKey.InOut:
                        // Only In versus Out is ordered, with In first; any other pair is equal,
                        // so the next key decides.
                        if (x.InOut == VariableData.IODef.In && y.InOut == VariableData.IODef.Out)
                        { return -1; }
                        else if (x.InOut == VariableData.IODef.Out && y.InOut == VariableData.IODef.In)
                        { return 1; }
                        else
                        { return 0; }
                    case SortKey.Type:
                        // Ordered by the numeric value of the Type enum.
                        int x1 = (int)x.Type;
                        int y1 = (int)y.Type;
                        if (x1 < y1)
                        { return -1; }
                        else if (x1 > y1)
                        { return 1; }
                        else { return 0; }
                    case SortKey.Address:
                        if (x.Address < y.Address)
                        { return -1; }
                        else if (x.Address > y.Address)
                        { return 1; }
                        else { return 0; }
                    case SortKey.AccessLevel:
                        // The reversed tests give descending order, with higher access levels
                        // first.
                        if (x.AccessLevel > y.AccessLevel)
                        { return -1; }
                        else if (x.AccessLevel < y.AccessLevel)
                        { return 1; }
                        else { return 0; }
                    case SortKey.Order:
                        return x.Order.CompareTo(y.Order);
                    default: return 0;
                }
            }
        }

        public enum SortKey
        {
            Name, // non rimuovere! [0]
            InOut, // [1]
            Type,
            Address,
            AccessLevel,
            Order
        }
    }
}
