/*
 * Read-only view of a metafile's header: its type, resolution, bounds, sizes and version, with the
 * older WMF header reachable through WmfHeader.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IMetafileHeader
	{
		MetafileType Type { get; }

		float DpiX { get; }

		float DpiY { get; }

		IRectangle Bounds { get; }

		IMetaHeader WmfHeader { get; }

		int MetafileSize { get; }

		int Version { get; }

		int EmfPlusHeaderSize { get; }

		int LogicalDpiX { get; }

		int LogicalDpiY { get; }

		bool Equals(Object obj);
	}
}
