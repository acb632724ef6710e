/*
 * Wraps a component's output size settings as a VclProperty; each constructor only forwards to the
 * base constructor of the same shape, adding no logic, state or storage of its own.
 */
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The output image size settings of a component; its values live on the native sub-object.
	/// </summary>
	[Description("Output size settings class.")]
	[ToolboxItem(false)]
	public class FilterOutputSize : Vcl.VclProperty
	{
		public FilterOutputSize( int handle ) : base( handle )
		{
		}

		/// <summary>
		/// other goes to the base as it is; whatever is taken from it is the base's doing.
		/// </summary>
		public FilterOutputSize( Vcl.IVclContainer container, int handle, FilterOutputSize other ) : base( container, handle, other )
		{
		}

		public FilterOutputSize( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public FilterOutputSize( Vcl.IVclContainer container, string property_name, FilterOutputSize other ) : base( container, property_name, other )
		{
		}

		public FilterOutputSize( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public FilterOutputSize( Vcl.IVclContainer container ) : base( container )
		{
		}

		public FilterOutputSize()
		{
		}
	}
}
