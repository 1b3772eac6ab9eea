/*
 * Maps a context name to its item dictionary: Add creates an empty one on first use or returns the
 * existing one, and Search returns null when the name is absent.
 */
using System.Collections.Generic;

namespace GUIEngine.WorkBench.DocumentContainer {
	class ClContextManager  : Dictionary<string, ClContextItems> {
		public ClContextItems Add(string Name) {
			ClContextItems item = Search(Name);
			if (item == null) {
				Add(Name, new ClContextItems());
				item = Search(Name);
			}
			return item;
		}

		public ClContextItems Search(string Name) {
			if (ContainsKey(Name))
				return this[Name];
			return null;
		}
	}

}
