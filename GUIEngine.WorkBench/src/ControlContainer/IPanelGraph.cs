using System;

using GraphicLib;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IPanelGraph : IPanel, IPFormCanvans
	{
		Object ScrollControlObject { get; } // doit retourner l'objet à scroller ...
	}
}
