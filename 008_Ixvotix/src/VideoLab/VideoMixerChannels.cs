/*
 * A typed collection of VideoMixerChannelItem built on VclCollectionProperty. The CreateInstance
 * overloads tell the base how to build an item as a copy, around an existing native handle, or
 * from scratch. The remaining members forward to the base with typed signatures. The Editor
 * attribute attaches VideoMixerChannelsCollectionEditor for editing in the designer.
 */
using System;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
[Editor( typeof( VideoMixerChannelsCollectionEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
public class VideoMixerChannels : Vcl.VclCollectionProperty<VideoMixerChannelItem>
{
  /// <summary>
  /// The copy constructor it uses accepts a null source and then gives an item with default values.
  /// </summary>
  protected override VideoMixerChannelItem CreateInstance( Vcl.IVclContainer container, string property_name, VideoMixerChannelItem other )
  {
    return new VideoMixerChannelItem( container, property_name, other );
    }

  /// <summary>
  /// The item wraps an existing native handle and starts without a storage, so its properties read
  /// and write natively.
  /// </summary>
  protected override VideoMixerChannelItem CreateInstance( int CollectionItem )
  {
    return new VideoMixerChannelItem( CollectionItem );
    }

  protected override VideoMixerChannelItem CreateInstance()
  {
    // A parameterless item always starts with a storage, so its values stay buffered until it gets
    // a handle.
    return new VideoMixerChannelItem();
    }

  /// <summary>
  /// This hides the base indexer so callers get the typed item without casting.
  /// </summary>
  public new VideoMixerChannelItem this[ int index ] { 
    get
    {
      return this.GetItem( index );
      }

    set { this.SetItem( index, value ); }
    }

	new internal VideoMixerChannelItem IntAdd()
	{
		return base.IntAdd();
	}

	public void Insert( int index, VideoMixerChannelItem value )
	{
		base.Insert( index, value );
	}

	public void Add( VideoMixerChannelItem value )
	{
		base.Add( value );
	}

	new public VideoMixerChannelItem Add()
	{
		return base.Add();
	}

	public override void Add( int count )
	{
		base.Add( count );
	}

	public void AddRange( VideoMixerChannelItem[] value )
	{
		base.AddRange( value );
	}

	public void Remove( int index )
	{
		base.Remove( index );
	}

	public void Remove( VideoMixerChannelItem value )
	{
		base.Remove( value );
	}

	public int IndexOf( VideoMixerChannelItem value )
	{
		// The lookup goes directly through the underlying List rather than a base helper.
		return this.List.IndexOf( value );
	}

public override void VCL_DestroyIntStorge()
{
  base.VCL_DestroyIntStorge();
  }

public VideoMixerChannels() : base()
{
}

public VideoMixerChannels( int handle ) : base( handle )
{
}

public VideoMixerChannels( Vcl.IVclContainer container ) : base( container ) 
{
}

public VideoMixerChannels( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
{
}

public VideoMixerChannels( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
{
}

public VideoMixerChannels( Vcl.IVclContainer container, string property_name, VideoMixerChannels other ) : base( container, property_name, other ) 
{
  }

public VideoMixerChannels( Vcl.IVclContainer container, int handle, VideoMixerChannels other ) : base( container, handle, other ) 
{
  }
}
}
