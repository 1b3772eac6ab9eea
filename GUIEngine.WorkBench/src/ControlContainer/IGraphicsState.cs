/*
 * Only Equals is declared, so callers can hold and compare a state but cannot inspect it.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IGraphicsState
	{
		Boolean Equals(Object obj);
	}
}
