/*
 * Declares only constructors, each handing its arguments to Vcl.VclProperty. Unlike
 * OptionalRectRegion it keeps no managed storage, so it has no values of its own to hold before a
 * native object exists.
 */
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The rectangular region settings of a component; its values live on the native sub-object.
	/// </summary>
	[Description("Rectangular region settings class.")]
	[ToolboxItem(false)]
	public class RectRegion : Vcl.VclProperty
	{
		/// <summary>
		/// Binds to a native handle directly instead of through a container and a property name.
		/// </summary>
		public RectRegion( int handle ) : base( handle )
		{
		}

		public RectRegion( Vcl.IVclContainer container, int handle, RectRegion other ) : base( container, handle, other )
		{
		}

		public RectRegion( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public RectRegion( Vcl.IVclContainer container, string property_name, RectRegion other ) : base( container, property_name, other )
		{
		}

		public RectRegion( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public RectRegion( Vcl.IVclContainer container ) : base( container )
		{
		}

		public RectRegion()
		{
		}
	}
}
