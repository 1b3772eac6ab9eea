/*
 * Holds one named entry for a custom property grid: its name, display name, value, category,
 * description, and read-only, visible and password flags. The constructors differ only in which of
 * these they take. The display name falls back to the name, category and description fall back to
 * empty, read-only falls back to false and visible to true. Name, DisplayName, Category and
 * Description cannot change after construction, while the flags and the value stay settable. Every
 * value, whether given to a constructor or assigned later, passes through the Value setter, which
 * swaps the engine's ClSize, ClPoint, ClColor and ClFont wrappers for their NativeObject before
 * storing.
 */
namespace GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid
{
    using System;

    public class CustomProperty
    {
        private bool bReadOnly;
        /// <summary>
        /// No constructor sets this, so it stays false until IsPwd is assigned.
        /// </summary>
        private bool bIsPwd;
        private object objValue;
        private string sName = string.Empty;
        private bool bVisible = true;
        private string sCategory = string.Empty;
        private string sDescription = string.Empty;
        private string displayName = string.Empty;

        public CustomProperty(string sName, object value)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = false;
            this.bVisible = true;
            this.displayName = sName;
        }

        public CustomProperty(string sName, object value, bool bReadOnly, bool bVisible)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
            this.displayName = sName;
        }

        public CustomProperty(string sCategory, string sName, object value, string sDescription, bool bReadOnly, bool bVisible)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
            this.sCategory = sCategory;
            this.sDescription = sDescription;
            this.displayName = sName;
        }

        /// <summary>
        /// The display name given here is stored as is, so a null or empty one is kept rather than
        /// replaced by the name.
        /// </summary>
        public CustomProperty(string sName, string sDisplayName, object value)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = false;
            this.bVisible = true;
            this.displayName = sDisplayName;
        }

        public CustomProperty(string sName, string sDisplayName, object value, bool bReadOnly, bool bVisible)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
            this.displayName = sDisplayName;
        }

        public CustomProperty(string sCategory, string sName, string sDisplayName, object value, string sDescription, bool bReadOnly, bool bVisible)
        {
            this.sName = sName;
            this.Value = value;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
            this.sCategory = sCategory;
            this.sDescription = sDescription;
            this.displayName = sDisplayName;
        }

        public bool ReadOnly
        {
            get
            {
                return this.bReadOnly;
            }
            set
            {
                this.bReadOnly = value;
            }
        }

        public string Name
        {
            get
            {
                return this.sName;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
        }

        public bool Visible
        {
            get
            {
                return this.bVisible;
            }
            set
            {
                this.bVisible = value;
            }
        }

        public bool IsPwd
        {
            get
            {
                return this.bIsPwd;
            }
            set
            {
                this.bIsPwd = value;
            }
        }

        public object Value
        {
            set
            {
                // A null value gets a null type, matches none of the checks below and is stored as
                // null.
                Type valueType = value == null ? null : value.GetType();
                object sendType = null;

                // This compares the exact runtime type, so only instances of these four classes
                // themselves are unwrapped; any other object, including a subclass instance, is
                // stored as given.
                if (valueType == (typeof(GUIEngine.WorkBench.ControlContainer.ClSize)))
                {
                    ClSize temp = value as ClSize;
                    sendType = temp.NativeObject;
                }
                else if (valueType == (typeof(GUIEngine.WorkBench.ControlContainer.ClPoint)))
                {
                    ClPoint temp = value as ClPoint;
                    sendType = temp.NativeObject;
                }
                else if (valueType == (typeof(GUIEngine.WorkBench.ControlContainer.ClColor)))
                {
                    ClColor temp = value as ClColor;
                    sendType = temp.NativeObject;
                }
                else if (valueType == (typeof(GUIEngine.WorkBench.ControlContainer.ClFont)))
                {
                    ClFont temp = value as ClFont;
                    sendType = temp.NativeObject;
                }
                else
                {
                    sendType = value;
                }
                // Only the unwrapped form is kept: after Value is set to a ClSize, reading Value
                // returns that ClSize's NativeObject, not the wrapper that was assigned.
                this.objValue = sendType;
            }
            get
            {
                return this.objValue;
            }
        }

        public string Category
        {
            get
            {
                return this.sCategory;
            }
        }

        public string Description
        {
            get
            {
                return this.sDescription;
            }
        }
    }
}
