/*
 * Exposes the Guid that identifies an encoder, alongside the redeclared object members.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IEncoder
	{
		System.Guid Guid { get; }
		new Type GetType();
		string ToString();
		bool Equals(object obj);
		int GetHashCode();
	}
}
