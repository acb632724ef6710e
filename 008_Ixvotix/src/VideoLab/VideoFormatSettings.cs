using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The video format settings of a multi-input component; its values live on the native
	/// sub-object.
	/// </summary>
	[Description("Video format settings class.")]
	[ToolboxItem(false)]
	public class VideoFormatSettings : Vcl.VclProperty
	{
		public VideoFormatSettings( Vcl.IVclContainer container, string property_name, VideoFormatSettings other ) : base( container, property_name, other )
		{
		}

		public VideoFormatSettings( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public VideoFormatSettings()
		{
		}
	}
}
