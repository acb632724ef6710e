using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// One DirectShow compression of a compressor's list: an item of the native list.
	/// </summary>
	[Description("DirectShow video compression collection item.")]
	[ToolboxItem(false)]
	public class DSVideoCompressionItem : Vcl.VclCollectionItem
	{
		public DSVideoCompressionItem( Vcl.IVclContainer container, string property_name, DSVideoCompressionItem other ) : base( container, property_name, other )
		{
		}

		public DSVideoCompressionItem( int handle ) : base( handle )
		{
		}

		public DSVideoCompressionItem()
		{
		}
	}

	/// <summary>
	/// The DirectShow compressions a compressor or decompressor may use: the native list of its
	/// owner's sub-object of that name. Items added before the native object exists are kept until
	/// it does.
	/// </summary>
	[Description("DirectShow video compression collection.")]
	[ToolboxItem(false)]
	public class DSVideoCompressionItems : Vcl.VclCollectionProperty<DSVideoCompressionItem>
	{
		protected override DSVideoCompressionItem CreateInstance( Vcl.IVclContainer container, string property_name, DSVideoCompressionItem other )
		{
			return new DSVideoCompressionItem( container, property_name, other );
		}

		protected override DSVideoCompressionItem CreateInstance( int CollectionItem )
		{
			return new DSVideoCompressionItem( CollectionItem );
		}

		protected override DSVideoCompressionItem CreateInstance()
		{
			return new DSVideoCompressionItem();
		}

		public DSVideoCompressionItems( Vcl.IVclContainer container, string property_name, DSVideoCompressionItems other ) : base( container, property_name, other )
		{
		}

		public DSVideoCompressionItems( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
	}
}
