/*
 * A name-keyed dictionary of a context's items: AddItem stores a value only for an absent name and
 * returns whatever is stored, and Search returns null for unknown names.
 */
using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.DocumentContainer {
	class ClContextItems : Dictionary<string, object> {

		public object AddItem(string Name) {
			return AddItem(Name, null);
		}

		public object AddItem(string Name, object Object) {
			object item = Search(Name);
			if (!ContainsKey(Name)) {
				Add(Name, Object);
				item = Search(Name);
			}
			return item;
		}

		public object Search(string Name) {
			if (ContainsKey(Name))
				return this[Name];
			return null;
		}

	}

}
