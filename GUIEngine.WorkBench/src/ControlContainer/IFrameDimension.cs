/*
 * Identifies an image frame dimension by Guid, with Time, Resolution and Page reachable from any
 * instance.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{	
	public interface IFrameDimension
	{
		Guid Guid { get; }	     
		IFrameDimension Time { get; } 
		IFrameDimension Resolution { get; }	
		IFrameDimension Page { get; }
		Boolean Equals(Object o);	
	}
}
