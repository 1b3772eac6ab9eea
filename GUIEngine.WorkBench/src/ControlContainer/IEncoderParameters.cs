/*
 * Holds a set of encoder parameters, reachable both through the settable Param array and through a
 * settable int indexer.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IEncoderParameters
	{
		IEncoderParameter[] Param { get; set; }
		void Dispose();
		new Type GetType();
		string ToString();
		bool Equals(object obj);
		int GetHashCode();
		IEncoderParameter this[int index] { get; set; }
	}
}
