/*
 * Groups four Offset sub-properties, one per merged color channel, under one VCL property. Each
 * Offset is bound to the native sub-object that TVLMergeChannels.GetChannel1 to GetChannel4 return
 * for this object's handle, or to handle 0 when no native object exists yet. Constructors differ
 * in where the handle comes from: an explicit handle, a container plus property name, a copy of
 * another MergeChannels, or none. VCL_PopulateFromStorage rebuilds all four channels once a handle
 * exists. DestroyIntStorge and Dispose pass down to the four channels before reaching the base.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.Description( "How the different channels will be merged - Frame offsets etc." )]
[System.ComponentModel.ToolboxItem( false )]
public class MergeChannels : Vcl.VclProperty
{
	/// <summary>
	/// Setters and VCL_PopulateFromStorage always call Remove_VCL_Child on the old instance before
	/// replacing one of these fields.
	/// </summary>
	private Ixvotix.SignalLab.Offset __m_VCL_Channel1;
	private Ixvotix.SignalLab.Offset __m_VCL_Channel2;
	private Ixvotix.SignalLab.Offset __m_VCL_Channel3;
	private Ixvotix.SignalLab.Offset __m_VCL_Channel4;
	public override void VCL_PopulateFromStorage()
	{
		// Runs only once a native handle exists. Each channel is detached and then re-created
		// against its native sub-handle, with the previous instance passed as the source, so that
		// values set before the handle existed are handed to the new Offset.
		if( Get_Own_Handle() != 0 )
		{
			Remove_VCL_Child( __m_VCL_Channel1 );
			this.__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ), __m_VCL_Channel1 );
			Remove_VCL_Child( __m_VCL_Channel2 );
			this.__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ), __m_VCL_Channel2 );
			Remove_VCL_Child( __m_VCL_Channel3 );
			this.__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ), __m_VCL_Channel3 );
			Remove_VCL_Child( __m_VCL_Channel4 );
			this.__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ), __m_VCL_Channel4 );
		}
		base.VCL_PopulateFromStorage();
	}
	[System.ComponentModel.Description( "X and Y offset for the merging of first channel color frame." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	public Ixvotix.SignalLab.Offset Channel1
	{
		// Returns the held instance itself, so changes made through it act on this object's
		// channel directly.
		get
		{
			Ixvotix.SignalLab.Offset ReturnValue = __m_VCL_Channel1;
			return ReturnValue;
		}
		set
		{
			// The assigned Offset is not stored. A new Offset bound to this object is built from
			// it, using the native channel handle when there is one and 0 otherwise. Example: with
			// no handle, the new Offset receives handle 0 and value as its source.
			Remove_VCL_Child( __m_VCL_Channel1 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ), value );
			else
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0, value );
		}
	}
	[System.ComponentModel.Description( "X and Y offset for the merging of second channel color frame." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	public Ixvotix.SignalLab.Offset Channel2
	{
		get
		{
			Ixvotix.SignalLab.Offset ReturnValue = __m_VCL_Channel2;
			return ReturnValue;
		}
		set
		{
			// Same pattern as Channel1: detach the old child, then build a new Offset from value
			// against GetChannel2 or handle 0.
			Remove_VCL_Child( __m_VCL_Channel2 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ), value );
			else
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0, value );
		}
	}
	[System.ComponentModel.Description( "X and Y offset for the merging of third channel color frame." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	public Ixvotix.SignalLab.Offset Channel3
	{
		get
		{
			Ixvotix.SignalLab.Offset ReturnValue = __m_VCL_Channel3;
			return ReturnValue;
		}
		set
		{
			// Same pattern as Channel1, using GetChannel3 for the native sub-handle.
			Remove_VCL_Child( __m_VCL_Channel3 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ), value );
			else
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0, value );
		}
	}
	[System.ComponentModel.Description( "X and Y offset for the merging of fourth channel color frame." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	public Ixvotix.SignalLab.Offset Channel4
	{
		get
		{
			Ixvotix.SignalLab.Offset ReturnValue = __m_VCL_Channel4;
			return ReturnValue;
		}
		set
		{
			// Same pattern as Channel1, using GetChannel4 for the native sub-handle.
			Remove_VCL_Child( __m_VCL_Channel4 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ), value );
			else
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0, value );
		}
	}
	/// <summary>
	/// Each Offset is told to destroy its buffer before the base does so; the copy constructors
	/// leave the four fields null when given no source, as Dispose allows too.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__m_VCL_Channel1?.VCL_DestroyIntStorge();
		__m_VCL_Channel2?.VCL_DestroyIntStorge();
		__m_VCL_Channel3?.VCL_DestroyIntStorge();
		__m_VCL_Channel4?.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// The base receives the handle first, so Get_Own_Handle below decides whether each channel
	/// binds to a native sub-object or to 0.
	/// </summary>
	public MergeChannels( int handle ): base( handle )
	{
		bool EndOfInitialization = false;
		try
		{
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ) );
			else
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ) );
			else
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ) );
			else
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ) );
			else
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0 );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Copy constructor: when other is null the channel fields are left null, which
	/// VCL_DestroyIntStorge and Dispose both allow.
	/// </summary>
	public MergeChannels( Vcl.IVclContainer container, int handle, MergeChannels other ): base( container, handle, other )
	{
		bool EndOfInitialization = false;
		try
		{
			// With a non-null source, each channel is a new Offset built from the matching channel
			// of other. The two MergeChannels therefore never share Offset instances.
			if( other != null )
			{
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ), other.Channel1 );
				else
					__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel1 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ), other.Channel2 );
				else
					__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel2 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ), other.Channel3 );
				else
					__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel3 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ), other.Channel4 );
				else
					__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel4 );
			}
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Like the handle-only constructor, but registered with a container. Channels start without a
	/// source Offset.
	/// </summary>
	public MergeChannels( Vcl.IVclContainer container, int handle ): base( container, handle )
	{
		bool EndOfInitialization = false;
		try
		{
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ) );
			else
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ) );
			else
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ) );
			else
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ) );
			else
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0 );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Same copy logic as the handle-based copy constructor. Here the base resolves the handle from
	/// the container and the property name; ColorMerge uses this with the name "Channels".
	/// </summary>
	public MergeChannels( Vcl.IVclContainer container, string property_name, MergeChannels other ): base( container, property_name, other )
	{
		bool EndOfInitialization = false;
		try
		{
			if( other != null )
			{
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ), other.Channel1 );
				else
					__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel1 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ), other.Channel2 );
				else
					__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel2 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ), other.Channel3 );
				else
					__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel3 );
				if( Get_Own_Handle() != 0 )
					__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ), other.Channel4 );
				else
					__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0, other.Channel4 );
			}
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// The handle is resolved by the base from the container and the name. Each channel is bound to
	/// its native sub-object when that handle is non-zero, and to 0 otherwise.
	/// </summary>
	public MergeChannels( Vcl.IVclContainer container, string property_name ): base( container, property_name )
	{
		bool EndOfInitialization = false;
		try
		{
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel1( Get_Own_Handle() ) );
			else
				__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel2( Get_Own_Handle() ) );
			else
				__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel3( Get_Own_Handle() ) );
			else
				__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this, 0 );
			if( Get_Own_Handle() != 0 )
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, Ixvotix.VideoLab.Native.TVLMergeChannels.GetChannel4( Get_Own_Handle() ) );
			else
				__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this, 0 );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Channels are created with only this object as their container, with no handle and no source,
	/// since no handle is known here.
	/// </summary>
	public MergeChannels( Vcl.IVclContainer container ): base( container )
	{
		bool EndOfInitialization = false;
		try
		{
			__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Parameterless form: the base gets no container, and the four channels are created the same
	/// way as in the container-only constructor.
	/// </summary>
	public MergeChannels()
	{
		bool EndOfInitialization = false;
		try
		{
			__m_VCL_Channel1 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel2 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel3 = new Ixvotix.SignalLab.Offset( this );
			__m_VCL_Channel4 = new Ixvotix.SignalLab.Offset( this );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Channel cleanup runs at most once, guarded by m_IsDisposed, and tolerates null fields. The
	/// finally guarantees the base is disposed even if one channel's Dispose throws, though any
	/// channels after it in order are then skipped.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
				if( !m_IsDisposed )
				{
					__m_VCL_Channel1 ?.Dispose();
					__m_VCL_Channel2 ?.Dispose();
					__m_VCL_Channel3 ?.Dispose();
					__m_VCL_Channel4 ?.Dispose();
				}
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
}
}
}
