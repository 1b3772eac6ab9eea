/*
 * Swaps the plain toolbox for a scrollable container: InitControl stores a ScrollableToolBox as
 * the control, and the overridden GroupBar resolves to the toolbox inside it, so the inherited
 * event wiring and the methods that go through GroupBar act on that inner toolbox, whose height is
 * set to 800 at creation.
 */
using ObjectStore;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.Toolbox;

namespace GUIEngine.WorkBench.ControlContainer
{
    class ClControlItem_ScrollableGroupBar: ClControlItem_GroupBar
    {
        public ClControlItem_ScrollableGroupBar() : base() { }

        public ClControlItem_ScrollableGroupBar(string Name, string Text, string Context, short sType, bool EnableDrag)
            : base(Name, Text, Context, sType, EnableDrag)
        { 
        }


        public override void InitControl(string Name, string Text, string Context, short sType, bool EnableDrag)
        {
            this.ID = sType;
            this.Text = Text;
            this.Context = Context;
            this.Visible = true;
            this.Control = new ScrollableToolBox();
            this.Name = Name;
            GroupBar.TabHeight = 18;

            this.GroupBar.Height = 800;

            base.needsDocking = true;
        }

        /// <summary>
        /// Control must hold a ScrollableToolBox, or the cast throws.
        /// </summary>
        internal override ToolBox GroupBar
        {
            get
            {
                return ((ScrollableToolBox)this.Control).InternalObject;
            }
            set
            {
                ((ScrollableToolBox)this.Control).InternalObject = value;
            }
        }

    }
}
