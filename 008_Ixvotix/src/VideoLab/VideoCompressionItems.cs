using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// One compression of a compressor's list: an item of the native list.
	/// </summary>
	[Description("Video compression collection item.")]
	[ToolboxItem(false)]
	public class VideoCompressionItem : Vcl.VclCollectionItem
	{
		public VideoCompressionItem( Vcl.IVclContainer container, string property_name, VideoCompressionItem other ) : base( container, property_name, other )
		{
		}

		public VideoCompressionItem( int handle ) : base( handle )
		{
		}

		public VideoCompressionItem()
		{
		}
	}

	/// <summary>
	/// The compressions a compressor may use: the native list of its owner's sub-object of that
	/// name. Items added before the native object exists are kept until it does.
	/// </summary>
	[Description("Video compression collection.")]
	[ToolboxItem(false)]
	public class VideoCompressionItems : Vcl.VclCollectionProperty<VideoCompressionItem>
	{
		protected override VideoCompressionItem CreateInstance( Vcl.IVclContainer container, string property_name, VideoCompressionItem other )
		{
			return new VideoCompressionItem( container, property_name, other );
		}

		protected override VideoCompressionItem CreateInstance( int CollectionItem )
		{
			return new VideoCompressionItem( CollectionItem );
		}

		protected override VideoCompressionItem CreateInstance()
		{
			return new VideoCompressionItem();
		}

		public VideoCompressionItems( Vcl.IVclContainer container, string property_name, VideoCompressionItems other ) : base( container, property_name, other )
		{
		}

		public VideoCompressionItems( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
	}
}
