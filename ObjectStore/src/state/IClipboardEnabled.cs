/*
 * Clipboard contract: a write-only CustomClipboard, copy and cut by index or by collection, and
 * paste of a collection or of a single item state.
 */
using System.Collections.Generic;

namespace ObjectStore.state
{
	/// <summary>
	/// this item can use clibboard 
	/// </summary>
	public interface IClipboardEnabled
	{
		CustomClipboard  Clipboard{set;}
		void Copy(int index);
		void Copy(System.Collections.ICollection items);

		void Cut(int index);
		void Cut(System.Collections.ICollection items);		
		
		void Paste(System.Collections.ICollection items);
		void Paste(IDescriptableItemState item);
	}
}
