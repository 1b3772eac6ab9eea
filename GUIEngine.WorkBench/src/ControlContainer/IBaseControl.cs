using GUIEngine.WorkBench.ControlContainer;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IBaseControl
    {
        /// <summary>
        /// Entity Form Base
        /// </summary>
        IDocumentControl InnerControl { get;}
    }
}
