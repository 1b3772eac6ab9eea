/*
 * Only Equals is declared, so callers can hold and compare a container but cannot inspect it.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{	
	public interface IGraphicsContainer
	{
		Boolean Equals(Object obj);
	}
}
