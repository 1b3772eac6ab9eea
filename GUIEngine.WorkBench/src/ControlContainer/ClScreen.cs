/*
 * Exposes System.Windows.Forms.Screen through IScreen. Instance properties read the screen held in
 * internalObject, which only the internal constructor sets. The lookup members, AllScreens and the
 * From and Get methods, ignore that field and call Screen's static methods, so an instance made
 * with the public constructor serves lookups only. Each result is wrapped anew in a ClScreen or
 * ClRectangle.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClScreen : IScreen
	{

		internal Screen internalObject;

		/// <summary>
		/// Leaves internalObject null, so Bounds, DeviceName, Primary and WorkingArea throw
		/// NullReferenceException on this instance.
		/// </summary>
		public ClScreen()
		{

		}

		internal ClScreen( Screen screen )
		{
			internalObject = screen;
		}
		

		public IScreen[] AllScreens
		{
			get
			{
				// Builds fresh wrappers on each read, so two reads return different objects for
				// the same monitors.
				int count = Screen.AllScreens.Length; 
				ClScreen[] result = new ClScreen[ count ];

				for ( int i = 0; i < count ; i++ )
				{
					result[i] = new ClScreen( Screen.AllScreens[i] );
				}

				return result;
			}
		}
		public IRectangle Bounds
		{
			get
			{
				return new ClRectangle( internalObject.Bounds );
			}
		}
		public string DeviceName
		{
			get
			{
				return internalObject.DeviceName;
			}
		}
		public bool Primary
		{
			get
			{
				return internalObject.Primary;
			}
		}
		public IRectangle WorkingArea
		{
			get
			{
				return new ClRectangle( internalObject.WorkingArea );
			}
		}


		public IScreen FromPoint(IPoint point)
		{
			// The argument must be a ClPoint; any other IPoint leaves p null and the next line
			// throws NullReferenceException.
			ClPoint p = point as ClPoint;

			return new ClScreen( Screen.FromPoint( p.NativeObject ) );
		}
		public IScreen FromRectangle(IRectangle rect)
		{
			// Only a ClRectangle carries the NativeObject used here, so the argument must be one.
			ClRectangle r = rect as ClRectangle;

			return new ClScreen( Screen.FromRectangle( r.NativeObject ) );
		}
		public IScreen FromHandle(IntPtr hwnd)
		{
			return new ClScreen( Screen.FromHandle( hwnd ) );
		}
		public IRectangle GetWorkingArea(IPoint pt)
		{
			ClPoint p = pt as ClPoint;

			return new ClRectangle( Screen.GetWorkingArea( p.NativeObject ) );
		}
		public IRectangle GetWorkingArea(IRectangle rect)
		{
			ClRectangle r = rect as ClRectangle;
			
			return new ClRectangle( Screen.GetWorkingArea( r.NativeObject ) );
		}
		public IRectangle GetBounds(IPoint pt)
		{
			ClPoint p = pt as ClPoint;

			return new ClRectangle( Screen.GetBounds( p.NativeObject ) );
		}
		public IRectangle GetBounds(IRectangle rect)
		{
			ClRectangle r = rect as ClRectangle;

			return new ClRectangle( Screen.GetBounds( r.NativeObject ) );
		}
	}
}
