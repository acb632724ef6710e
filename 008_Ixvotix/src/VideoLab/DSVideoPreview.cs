using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The DirectShow video preview settings of a player: the sub-object "VideoPreview" of its
	/// native object. Its settings come as streamed data (InternalData), loaded into that sub-object
	/// once it exists.
	/// </summary>
	[Description("DirectShow Video Preview settings class.")]
	[ToolboxItem(false)]
	public class DSVideoPreview : Vcl.VclProperty
	{
		public DSVideoPreview()
		{
		}

		public DSVideoPreview( int handle ) : base( handle )
		{
		}

		public DSVideoPreview( Vcl.IVclContainer container ) : base( container )
		{
		}

		public DSVideoPreview( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		/// <summary>
		/// Takes the other preview's streamed settings.
		/// </summary>
		public DSVideoPreview( Vcl.IVclContainer container, string property_name, DSVideoPreview other ) : base( container, property_name, other )
		{
			if( other != null )
				InternalData = other.InternalData;
		}

		public DSVideoPreview( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public DSVideoPreview( Vcl.IVclContainer container, int handle, DSVideoPreview other ) : base( container, handle, other )
		{
			if( other != null )
				InternalData = other.InternalData;
		}
	}
}
