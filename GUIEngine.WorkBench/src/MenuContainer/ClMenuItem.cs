/*
 * Holds a menu item's name, text, context and ID with an optional backing Component; setting
 * Visible stores the flag and also sets it on the component when that component is a WinForms
 * Control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.MenuContainer
{
	public class ClMenuItem : IMenuItem
	{   //implementation of Interface IGUIEngine.IMenuItem

        public string Name { get { return name; } set { name = value; } }
        public string Text { get { return text; } set { text = value; } }
        public string Context { get { return context; } set { context = value; } }
        public short ID { get { return identifier; } set { identifier = value; } }
        public Boolean Visible
        {
            get
            {
                // Returns the stored flag, so visibility changed directly on the control is not
                // seen here.
                return visible;
            }
            set
            {
                visible = value;
                // Components that are not Controls, such as a ToolStripItem, only get the stored
                // flag.
                Control tmpControl = this.component as Control;
                if (tmpControl != null)
                    tmpControl.Visible = value;
            }
        }

        public System.ComponentModel.Component Component
        {
            get { return component; }
            // Assigning a component does not apply the current Visible flag to it.
            set { component = value; }
        }

        private bool visible;
        private short identifier;

        private string name;
        private string text;
        private string context;

        private System.ComponentModel.Component component;
	}
}
