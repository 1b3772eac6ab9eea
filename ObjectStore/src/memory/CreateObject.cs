/*
 * Parameterless factory callback that hands back an object.
 */
using System;

namespace ObjectStore.memory
{
	public delegate Object CreateObject();
}
