using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The DirectShow video interlacing settings of a player: the native object whose handle the
	/// player gives.
	/// </summary>
	[Description("DirectShow Video Interlacing settings class.")]
	[ToolboxItem(false)]
	public class DSVideoInterlacing : Vcl.VclProperty
	{
		public DSVideoInterlacing( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public DSVideoInterlacing( Vcl.IVclContainer container, int handle, DSVideoInterlacing other ) : base( container, handle, other )
		{
		}
	}
}
