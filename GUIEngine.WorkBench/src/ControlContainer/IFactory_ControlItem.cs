/*
 * Creates control items by CONSTANTS.CONTROLS kind, either bare or with a name, text, context and
 * short type.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IFactory_ControlItem
	{
		IControlItem NewControlItem (CONSTANTS.CONTROLS ctrl);
		IControlItem NewControlItem(CONSTANTS.CONTROLS ctrl, string Name, string Text, string Context , short Type);
	}
}
