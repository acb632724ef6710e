/*
 * Keeps a DVD video preview's Enabled setting either in a temporary storage object or in the
 * native VCL object behind the owned handle. While storage exists, reads and writes of Enabled use
 * it. Once storage is gone and a handle is owned, they use the native "Enabled" integer property,
 * and when neither is available the result is true. VCL_PopulateStorage copies the native value
 * into new storage. VCL_PopulateFromStorage writes a stored value back to the native object and
 * drops the storage.
 */
namespace Ixvotix
{
namespace VideoLab
{
//---------------------------------------------------------------------------
[System.ComponentModel.Description( "DVD Video Preview settings class." )]
[System.ComponentModel.ToolboxItem(false)]
public class DVDVideoPreview : DSVideoPreview
{
	/// <summary>
	/// Holds a pending Enabled value; IsAssigned tells apart a value that was set from one that
	/// never was.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Enabled;
	}
	
	/// <summary>
	/// A null value means Enabled is read and written on the native object, if a handle is owned.
	/// </summary>
	__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
public override bool Get_Has_Storage()
{
	return( __VCL_TMP_Storage__ != null );
}

public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
{
	if( __VCL_TMP_Storage__ == null )
	{
		__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();
		// The field is still null here, so reading Enabled goes to the native object; with no
		// handle the slot stays unassigned.
		if( Get_Own_Handle() != 0 )
		{
			VCL_TMP_Storage.Enabled.Set( Enabled );
		}

		// The field is assigned only after the copy, so the read above does not land on the empty
		// new storage.
		__VCL_TMP_Storage__	= VCL_TMP_Storage;
	}

	base.VCL_PopulateStorage( InvalidateHandle );
}

public override void VCL_PopulateFromStorage()
{
	if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
	{
		 __T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
		// The field is cleared before Enabled is assigned, so the setter writes to the native
		// handle and not back into this storage.
		__VCL_TMP_Storage__ = null;

		// An unassigned slot leaves the native value as it is.
		if( VCL_TMP_Storage.Enabled.IsAssigned() )
		{
			Enabled = VCL_TMP_Storage.Enabled.Get();
		}

		System.IDisposable VCL_TMP_Storage__IDispose = VCL_TMP_Storage as System.IDisposable;
		if( VCL_TMP_Storage__IDispose != null )
			VCL_TMP_Storage__IDispose.Dispose();
	}

	base.VCL_PopulateFromStorage();
}

	[System.ComponentModel.DefaultValue( true )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public bool Enabled
	{
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		get
		{
			// Precedence is an assigned stored value, then the native property (nonzero is true),
			// then true, matching DefaultValue(true).
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
				return( __VCL_TMP_Storage__.Enabled.Get() );
			else if( Get_Own_Handle() != 0 )
				return( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 );
			else
				return( true );
		}

		[param: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		set
		{
			// With no handle, storage is created on demand, so a value set before a handle exists
			// is kept; with a handle and no storage, it writes 1 or 0 natively.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			 	__VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}
	}
		
/// <summary>
/// Drops the storage without copying it to the native object.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		System.IDisposable __IDispose = __VCL_TMP_Storage__ as System.IDisposable;
		if( __IDispose != null )
			__IDispose.Dispose();
			
		__VCL_TMP_Storage__	= null;
	}

	base.VCL_DestroyIntStorge();
}

	// Constructors
	public DVDVideoPreview():
		base()
	{
		try
		{
			 // This constructor always starts with storage, whatever the handle.
			 __VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDVideoPreview( Vcl.IVclContainer container ):
		base( container )
	{
		try
		{
			// The container decides through Get_Has_Storage whether values start out buffered.
			if( container.Get_Has_Storage() )
				 __VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDVideoPreview( Vcl.IVclContainer container, string property_name  ):
		base( container, property_name )
	{
		try
		{
			if( container.Get_Has_Storage() )
				 __VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDVideoPreview( Vcl.IVclContainer container, string property_name, DVDVideoPreview other  ):
		base( container, property_name, other )
	{
		try
		{
		 	if( container.Get_Has_Storage() )
		 		 __VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			// A source with storage gives only its assigned value; an unassigned slot copies
			// nothing.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

				return;
			}
			else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
				return;

			// Otherwise this reads the source's native value through its getter.
			Enabled = other.Enabled;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDVideoPreview( Vcl.IVclContainer container, int handle  ):
		base( container, handle	)
	{
		try
		{
			if( container.Get_Has_Storage() )
			 	__VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();
		 }
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	public DVDVideoPreview( Vcl.IVclContainer container, int handle, DVDVideoPreview other  ):
		base( container, handle, other )
	{
		try
		{
		 	if( container.Get_Has_Storage() )
		 		 __VCL_TMP_Storage__	= new __T_VCL_TMP_STORAGE__();

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

				return;
			}
			else if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
				return;

			Enabled = other.Enabled;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}

	/// <summary>
	/// No storage is created here, so Enabled goes straight to the native handle.
	/// </summary>
	public DVDVideoPreview( int handle  ):
        base( handle )
	{
	}

	/// <summary>
	/// Only disposes the storage; the field is not set to null.
	/// </summary>
	private void __DisposeMembers()
	{
		if( !m_IsDisposed )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable __IDispose = __VCL_TMP_Storage__ as System.IDisposable;
				if( __IDispose != null )
					__IDispose.Dispose();
			}
		}
	}
	
    /// <summary>
    /// The finally block runs the base disposal even when disposing members throws.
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
}
}
