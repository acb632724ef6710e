/*
 * Wraps native DVD title and stills objects by passing the owned handle to the TVLDVDTitle and
 * TVLDVDStills native functions. A title owns a DVDChapters child. It is built on the chapters
 * handle the native title reports, or on 0 when there is no handle yet, and
 * VCL_PopulateFromStorage rebuilds it once a handle exists. Stills forward the native OnChange
 * notification to managed handlers through a dispatch object. The combined delegate is passed to
 * that object on each add and remove, passed again when storage is populated, and cleared on
 * dispose.
 */
namespace Ixvotix
{
namespace VideoLab
{
//---------------------------------------------------------------------------
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "DVD title class." )]
public class DVDTitle : DVDBasicListItem
{
/// <summary>
/// Once a handle is owned, the old chapters child is detached and replaced by one built on the
/// native chapters handle, with the old collection passed in the same argument slot that the copy
/// constructors use for a source title's chapters.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
	{
		Remove_VCL_Child( __m_VCL_Chapters );
		__m_VCL_Chapters = new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ), __m_VCL_Chapters );
	}
	
	base.VCL_PopulateFromStorage();
}

	/// <summary>
	/// Every DVDTitle constructor assigns this field, and VCL_DestroyIntStorge dereferences it
	/// without a null check.
	/// </summary>
	private DVDChapters 	__m_VCL_Chapters;
	
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Description( "Allows access to the title's chapters." )]
	[System.ComponentModel.Browsable( false )]
    public DVDChapters Chapters
	{
		get
		{
			return( __m_VCL_Chapters );
		}
	}
	
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Browsable( false )]
    [System.ComponentModel.Description( "Indicates if the DVD can play time segment of the title." )]
    public bool CanPlaySegment
	{
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		get
		{
			// Queried from the native title on every read; nothing is cached.
			return( Ixvotix.VideoLab.Native.TVLDVDTitle.GetCanPlaySegment( Get_Own_Handle() ));
		}
	}
	
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Description( "Allows access to the title's parental levels." )]
	[System.ComponentModel.Browsable( false )]
    public DVDParentalLevelSet ParentalLevels
	{
		get
		{
			// Fetched from the native title on each access.
			return( Ixvotix.VideoLab.Native.TVLDVDTitle.GetParentalLevels( Get_Own_Handle() ));
		}
	}
	
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	public bool 
	Play()
	{
		// Returns the native call's result unchanged.
		return( Ixvotix.VideoLab.Native.TVLDVDTitle.Play( Get_Own_Handle() ));
	}

	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	public bool
	PlaySegment( long AStartTime, long AEndTime )
	{
		// Start and end times are passed to the native call as given.
		return( Ixvotix.VideoLab.Native.TVLDVDTitle.PlaySegment( Get_Own_Handle(), AStartTime, AEndTime ));
	}
	
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	public bool
	PlaySegment( DVDTime AStartTime, DVDTime AEndTime )
	{
		// Same as the long overload, but with DVDTime values.
		return( Ixvotix.VideoLab.Native.TVLDVDTitle.PlaySegment( Get_Own_Handle(), AStartTime, AEndTime ));
	}

	
		
public override void VCL_DestroyIntStorge()
{
	// The chapters child's storage is destroyed before the title's own.
	__m_VCL_Chapters.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
}

	// Constructors
	public DVDTitle():
		base()
	{
		try
		{
			// The chapters are built with only the owner, with no chapters handle.
			__m_VCL_Chapters	= new DVDChapters( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDTitle( Vcl.IVclContainer container ):
		base( container )
	{
		try
		{
			__m_VCL_Chapters	= new DVDChapters( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDTitle( Vcl.IVclContainer container, string property_name  ):
		base( container, property_name )
	{
		try
		{
			// A chapters handle exists only when the title owns a native handle; otherwise the
			// chapters start on handle 0.
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ));
			}
			else
			{
				__m_VCL_Chapters	= new DVDChapters( this, 0 );
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDTitle( Vcl.IVclContainer container, string property_name, DVDTitle other  ):
		base( container, property_name, other )
	{
		try
		{
			// A null source gives the same result as the constructor without a source.
			if( other == null )
			{
				if( Get_Own_Handle() != 0 )
					__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ));
				else
					__m_VCL_Chapters	= new DVDChapters( this, 0 );
				return;
			}

			// The source's chapters are passed on so the new collection is built from them.
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ), other.Chapters );
			}
			else
			{
				__m_VCL_Chapters	= new DVDChapters( this, 0, other.Chapters );
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDTitle( Vcl.IVclContainer container, int handle  ):
		base( container, handle	)
	{
		try
		{
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ));
			}
			else
			{
				__m_VCL_Chapters	= new DVDChapters( this, 0 );
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDTitle( Vcl.IVclContainer container, int handle, DVDTitle other  ):
		base( container, handle, other )
	{
		try
		{
			if( other == null )
			{
				if( Get_Own_Handle() != 0 )
					__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ));
				else
					__m_VCL_Chapters	= new DVDChapters( this, 0 );
				return;
			}

			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ), other.Chapters );
			}
			else
			{
				__m_VCL_Chapters	= new DVDChapters( this, 0, other.Chapters );
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Unlike the other handle-only constructors here, this one still creates a chapters child.
	/// </summary>
	public DVDTitle( int handle  ):
        base( handle )
	{
		try
		{
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Chapters	= new DVDChapters( this, Ixvotix.VideoLab.Native.TVLDVDTitle.GetVC_Chapters( Get_Own_Handle() ));
			}
			else
			{
				__m_VCL_Chapters	= new DVDChapters( this, 0 );
			}
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Disposes the chapters child once, guarded by m_IsDisposed.
	/// </summary>
	private void __DisposeMembers()
	{
		if( !m_IsDisposed )
		{
			System.IDisposable local___m_VCL_Chapters = __m_VCL_Chapters;
			if( local___m_VCL_Chapters != null )
				local___m_VCL_Chapters.Dispose();
	}
}
	
    /// <summary>
    /// The base disposal runs in finally, so it happens even if disposing the chapters throws.
    /// </summary>
    protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool x )
	{
		if( x )
		{
			try
			{
				__DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
			base.Dispose( false );
		}
	}
}
//---------------------------------------------------------------------------
//---------------------------------------------------------------------------
//---------------------------------------------------------------------------
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "DVD stills class." )]
public class DVDStills : DVDBasicItem
{
/// <summary>
/// Once a handle is owned, the current combined delegate is passed to the dispatcher again for that
/// handle, so handlers added before the handle existed are covered.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
	{
		__m_VCL_OnChangeDispatch.CheckReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
	}

	base.VCL_PopulateFromStorage();
}

	/// <summary>
	/// A multicast delegate that is null when no handler is attached; the dispatcher gets the whole
	/// combination, never single handlers.
	/// </summary>
	DVDAvailableNotify __m_VCL_OnChange = null;
	/// <summary>
	/// Created in every constructor with this object as its owner.
	/// </summary>
	Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_ __m_VCL_OnChangeDispatch;

    [System.ComponentModel.Description( "On beginning or end of stills." )]
	public event DVDAvailableNotify Change
	{
        add
        {
			// The delegate is combined first, so AddReff gets the full set, including the new
			// handler.
			__m_VCL_OnChange += value;
			__m_VCL_OnChangeDispatch.AddReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
        }

        remove
        {
			// After the last handler is removed, RemoveReff receives null.
			__m_VCL_OnChange -= value;
			__m_VCL_OnChangeDispatch.RemoveReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
        }        
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Browsable( false )]
    [System.ComponentModel.Description( "Indicates if the stills can be turned off." )]
    public bool CanStillOff
	{
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		get
		{
			// Read from the native stills object on each access.
			return( Ixvotix.VideoLab.Native.TVLDVDStills.GetCanStillOff( Get_Own_Handle() ));
		}
	}
	
	public void
	StillOff()
	{
		Ixvotix.VideoLab.Native.TVLDVDStills.StillOff( Get_Own_Handle() );
	}
	
/// <summary>
/// Adds nothing to the base cleanup.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

	// Constructors
	public DVDStills():
		base()
	{
		try
		{
			// Only the dispatcher is set up; no constructor, including those with a source, copies
			// Change handlers.
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( Vcl.IVclContainer container ):
		base( container )
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( Vcl.IVclContainer container, string property_name  ):
		base( container, property_name )
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( Vcl.IVclContainer container, string property_name, DVDStills other  ):
		base( container, property_name, other )
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( Vcl.IVclContainer container, int handle  ):
		base( container, handle	)
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( Vcl.IVclContainer container, int handle, DVDStills other  ):
		base( container, handle, other )
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDStills( int handle  ):
        base( handle )
	{
		try
		{
			__m_VCL_OnChangeDispatch	= new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// Clears the native OnChange registration for the handle; the managed delegate field is not
	/// reset.
	/// </summary>
	private void __DisposeMembers()
	{
		if( !m_IsDisposed )
		{
			__m_VCL_OnChangeDispatch.ClearReff( Get_Own_Handle(), "OnChange" );
	}
}
	
    /// <summary>
    /// The finally block makes sure the base disposal runs even if clearing the registration
    /// throws.
    /// </summary>
    protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool x )
	{
		if( x )
		{
			try
			{
				__DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
			base.Dispose( false );
		}
	}
}
//---------------------------------------------------------------------------
//---------------------------------------------------------------------------
//---------------------------------------------------------------------------
}
}
