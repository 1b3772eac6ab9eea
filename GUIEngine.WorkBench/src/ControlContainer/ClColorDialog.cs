/*
 * Exposes a System.Windows.Forms.ColorDialog through the IColorDialog interface by holding one
 * native dialog and forwarding each property and method to it. Colors cross this boundary as
 * ClColor wrappers. The dialog result is translated by EnumDialogResult.I2W_DialogResult, so
 * callers work with this namespace's types rather than the WinForms ones.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System.Windows.Forms;
    using System.Drawing;

    using GUIEngine.WorkBench;
    /// <summary>
    /// The ClColorDialog class.
    /// </summary>
    /// <seealso cref="GUIEngine.WorkBench.IColorDialog"/>
    public class ClColorDialog : IColorDialog
    {
        /// <summary>
        /// Identifies the "stored object".
        /// </summary>
        System.Windows.Forms.ColorDialog internalObject;

        /// <summary>
        /// Gives code in this assembly the underlying dialog. Changes made through it show up at
        /// once in this wrapper's properties, because both refer to the same object.
        /// </summary>
        internal System.Windows.Forms.ColorDialog NativeObject
        {
            get
      {
                return this.internalObject;
            }
        }

  public ClColorDialog()
  {
            this.internalObject = new System.Windows.Forms.ColorDialog();
  }

  /// <summary>
  /// Adopts the given dialog rather than copying it, so the caller and this wrapper share one
  /// object. A null argument makes every later member throw NullReferenceException.
  /// </summary>
  public ClColorDialog(System.Windows.Forms.ColorDialog obj)
  {
            this.internalObject = obj;
  }

        public bool AllowFullOpen
        {
            get
            {
                return this.internalObject.AllowFullOpen;
            }
            set
            {
                this.internalObject.AllowFullOpen = value;
            }
        }

        public bool AnyColor
        {
            get
            {
                return this.internalObject.AnyColor;
            }
            set
            {
                this.internalObject.AnyColor = value;
            }
        }

        public IColor Color
        {
            get
            {
                // Builds a new ClColor around the current native color on each read, so two reads
                // return distinct wrapper objects.
                return new GUIEngine.WorkBench.ControlContainer.ClColor(this.internalObject.Color);
            }

            set
            {
                // The value must be a ClColor. For any other IColor, or for null, the as cast
                // gives null, and reading NativeObject then throws NullReferenceException.
                ClColor c = value as ClColor;
                this.internalObject.Color = c.NativeObject;
            }
        }

        public int[] CustomColors
        {
            get
            {
                return this.internalObject.CustomColors;
            }

            set
            {
                this.internalObject.CustomColors = value;
            }
        }

        public bool FullOpen
        {
            get
            {
                return this.internalObject.FullOpen;
            }
            set
            {
                this.internalObject.FullOpen = value;
            }
        }

        public bool ShowHelp
        {
            get
            {
                return this.internalObject.ShowHelp;
            }
            set
            {
                this.internalObject.ShowHelp = value;
            }
        }

        public bool SolidColorOnly
        {
            get
            {
                return this.internalObject.SolidColorOnly;
            }
            set
            {
                this.internalObject.SolidColorOnly = value;
            }
        }

        public object Tag
        {
            get
            {
                return this.internalObject.Tag;
            }
            set
            {
                this.internalObject.Tag = value;
            }
        }

        public void Reset()
        {
            this.internalObject.Reset();
        }

        public string ToString()
        {
            return this.internalObject.ToString();
        }

        public GUIEngine.WorkBench.ControlContainer.DialogResult ShowDialog()
        {
            // Blocks until the user closes the modal dialog, then converts the WinForms result to
            // this namespace's DialogResult.
            return GUIEngine.WorkBench.ControlContainer.EnumDialogResult.I2W_DialogResult(this.internalObject.ShowDialog());
        }

        public void Dispose()
        {
            // Releases the native dialog. A dialog passed to the second constructor is that same
            // object, so it is disposed for its other holders too.
            this.internalObject.Dispose();
        }
    }
}
