using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The DirectShow audio preview settings of a player: the sub-object "AudioPreview" of its
	/// native object. Its settings come as streamed data (InternalData), loaded into that sub-object
	/// once it exists.
	/// </summary>
	[Description("DirectShow Audio Preview settings class.")]
	[ToolboxItem(false)]
	public class DSAudioPreview : Vcl.VclProperty
	{
		public DSAudioPreview()
		{
		}

		public DSAudioPreview( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		/// <summary>
		/// Takes the other preview's streamed settings.
		/// </summary>
		public DSAudioPreview( Vcl.IVclContainer container, string property_name, DSAudioPreview other ) : base( container, property_name, other )
		{
			if( other != null )
				InternalData = other.InternalData;
		}
	}
}
