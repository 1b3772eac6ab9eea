/*
 * Document contract with type, name, file name, modified flag, item reference, and a closing
 * protocol whose status can be reset.
 */
using System;


namespace ObjectStore.state
{
	public interface IManagedDocument
	{
		int DocType { get;}
		String DocName { get; }
		bool Modified { get; set; }
		String FileName { get; set; }
		GenericItemReference ItemReference { get; set; }
		bool ApplicativeClose(bool onClose);
		bool IsOnClose { get;}
		bool IsOnCancelClose { get; }
		void ResetClosingStatus();
	}
}
