/*
 * Two change kinds: a whole object or a single property.
 */
using System;

namespace ObjectStore.state
{
	public enum ChangeType { Object, Property };
}
