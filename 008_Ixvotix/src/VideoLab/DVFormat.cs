/*
 * DVFormat exposes four DV settings (Format, Encoding, Resolution, UseCurrent) as properties that
 * live either in a temporary storage object or on a native object reached through a handle. While
 * storage exists, every read and write goes to it. Without a handle, the first set creates that
 * storage. VCL_PopulateStorage snapshots the native values into storage, and
 * VCL_PopulateFromStorage pushes the assigned stored values back to the native side once a handle
 * exists. Constructors choose whether to start with storage based on the container, and the copy
 * constructors take either the other instance's assigned stored values or its live values.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.Design.VideoLab;

namespace Ixvotix.VideoLab
{
[System.ComponentModel.ToolboxItem( false )]
[System.ComponentModel.Description("Digital Video (DV) Format settings class.")]
public class DVFormat : Vcl.VclProperty
{
	/// <summary>
	/// Holds one slot per property; each slot records whether it was assigned, so only values
	/// actually set are later pushed to the native object.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<DSDVFormat>		Format;
		public Vcl.VclTmpStorage<DSDVEncoding>		Encoding;
		public Vcl.VclTmpStorage<DSDVOutResolution>	Resolution;
		public Vcl.VclTmpStorage<Boolean>			UseCurrent;
	}

	/// <summary>
	/// When non-null this takes priority over the native handle for all four properties, even if a
	/// handle exists.
	/// </summary>
	private __T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;
	[ return: MarshalAs(UnmanagedType.U1) ] public override Boolean Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ) ? true : false; }
	/// <summary>
	/// Creates storage only when none exists, so earlier stored values are kept. With a handle
	/// present, it first copies the current native values into the new storage.
	/// </summary>
	public override void VCL_PopulateStorage( [ MarshalAs(UnmanagedType.U1) ] Boolean InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ __TmpStorage__ = new __T_VCL_TMP_STORAGE__();
			// With no handle, the slots stay unassigned and later pushes skip them.
			if( Get_Own_Handle() != 0 ) 
			{
				__TmpStorage__.Format.Set( Format );
				__TmpStorage__.Encoding.Set( Encoding );
				__TmpStorage__.Resolution.Set( Resolution );
				__TmpStorage__.UseCurrent.Set( UseCurrent );
			}
			// Assigned only after the reads above, because setting it earlier would make the
			// getters read the empty storage instead of the native object.
			__VCL_TMP_Storage__ = __TmpStorage__;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	public override void VCL_PopulateFromStorage()
	{
		// Needs both a handle and storage; otherwise nothing is pushed and any storage is left in
		// place.
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__	__TmpStorage__ = __VCL_TMP_Storage__;
			// Cleared before the setters run so that they write through to the native handle
			// rather than back into storage.
			__VCL_TMP_Storage__ = null;
			// Unassigned slots are skipped, so a property that was never set keeps its native
			// value.
			if( __TmpStorage__.Format.IsAssigned() )
				Format = __TmpStorage__.Format.Get();
			if( __TmpStorage__.Encoding.IsAssigned() )
				Encoding = __TmpStorage__.Encoding.Get();
			if( __TmpStorage__.Resolution.IsAssigned() )
				Resolution = __TmpStorage__.Resolution.Get();
			if( __TmpStorage__.UseCurrent.IsAssigned() )
				UseCurrent = __TmpStorage__.UseCurrent.Get();
			if( (object)__TmpStorage__ is System.IDisposable )
				((System.IDisposable)(object)(__TmpStorage__)).Dispose();
		}
		base.VCL_PopulateFromStorage();
	}
	[ System.ComponentModel.DefaultValue((DSDVFormat)0) ]
	[ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	[ System.ComponentModel.Description("Format of the Digital Video (DV) Format to be used.")]
	public DSDVFormat	Format
{
	// Lookup order: storage, then the native object, then zero when there is neither storage nor a
	// handle.
	get
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Format.Get();
		if( Get_Own_Handle() != 0 )
			return Native.TVLDVFormat.GetFormat( Get_Own_Handle() );
		return (DSDVFormat)0;
	}
	set
	{
		// With no handle, storage is created on the first set so the value is not lost. With a
		// handle and no storage, the value goes straight to the native object.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Format.Set( value );
		else
			Native.TVLDVFormat.SetFormat( Get_Own_Handle(), value );
	}
}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[ System.ComponentModel.Description("Encoding of the Digital Video (DV) Format to be used.")]
	[ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.DefaultValue((DSDVEncoding)0) ]
	[ System.ComponentModel.Browsable( true ) ]
	public DSDVEncoding	Encoding
{
	get
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Encoding.Get();
		if( Get_Own_Handle() != 0 )
			return Native.TVLDVFormat.GetEncoding( Get_Own_Handle() );
		return (DSDVEncoding)0;
	}
	set
	{
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Encoding.Set( value );
		else
			Native.TVLDVFormat.SetEncoding( Get_Own_Handle(), value );
	}
}

	[ System.ComponentModel.DefaultValue((DSDVOutResolution)0) ]
	[ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	[ System.ComponentModel.Description("Resolution of the Digital Video (DV) Format to be used.")]
	public DSDVOutResolution	Resolution
{
	get
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Resolution.Get();
		if( Get_Own_Handle() != 0 )
			return Native.TVLDVFormat.GetResolution( Get_Own_Handle() );
		return (DSDVOutResolution)0;
	}
	set
	{
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Resolution.Set( value );
		else
			Native.TVLDVFormat.SetResolution( Get_Own_Handle(), value );
	}
}

	[ System.ComponentModel.DefaultValue(true) ]
	[ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.Description("Use the current settings.")]
	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	public Boolean	UseCurrent
{
	[ return: MarshalAs(UnmanagedType.U1) ]  get
	{
		// Unlike the other getters, an unassigned stored slot falls through to the native lookup.
		// With no handle it then falls through to true, which matches DefaultValue(true).
		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.UseCurrent.IsAssigned() )
			return __VCL_TMP_Storage__.UseCurrent.Get();
		if( Get_Own_Handle() != 0 )
			return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseCurrent" ) != 0 );
		return true;
	}
	[ param: MarshalAs(UnmanagedType.U1) ]  set
	{
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.UseCurrent.Set( value );
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseCurrent", value ? (Int32)1 : (Int32)0 );
	}
	}
	
	/// <summary>
	/// Discards storage without pushing its values to the native object, so unpushed settings are
	/// lost.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( (object)__VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)(object)(__VCL_TMP_Storage__)).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Leaves storage null, so properties go directly to the native object, or return defaults when
	/// the handle is zero.
	/// </summary>
	public DVFormat( Int32 handle ) : base( handle )
	{
	}

	public DVFormat( Vcl.IVclContainer	container, Int32 handle, DVFormat	other ) : base( container, handle, other )
	{
		// Every normal exit sets this flag to true; if an exception escapes first, the finally
		// block disposes the base object.
		Boolean Throw__Ah__ = false;
		try
		{
		// Storage is created only when the container has storage, so the property setters below
		// write into it rather than to the native handle.
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			Throw__Ah__ = true; 
			return;
		}
		// When the other instance has storage, only its assigned slots are copied and the
		// live-value copy below is skipped.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Format.IsAssigned() )
				Format = other.__VCL_TMP_Storage__.Format.Get();
			if( other.__VCL_TMP_Storage__.Encoding.IsAssigned() )
				Encoding = other.__VCL_TMP_Storage__.Encoding.Get();
			if( other.__VCL_TMP_Storage__.Resolution.IsAssigned() )
				Resolution = other.__VCL_TMP_Storage__.Resolution.Get();
			if( other.__VCL_TMP_Storage__.UseCurrent.IsAssigned() )
				UseCurrent = other.__VCL_TMP_Storage__.UseCurrent.Get();
			Throw__Ah__ = true; 
			return;
		}
		// The other instance has neither storage nor a handle, so there is nothing to copy.
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
			Throw__Ah__ = true; 
			return;
		}
		// Copies through the other instance's getters; each setter here then routes to this
		// instance's storage or native handle.
		Format = other.Format;
		Encoding = other.Encoding;
		Resolution = other.Resolution;
		UseCurrent = other.UseCurrent;
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}

	/// <summary>
	/// Starts with storage only when the container has storage; otherwise properties use the
	/// handle.
	/// </summary>
	public DVFormat( Vcl.IVclContainer	container, Int32 handle ) : base( container, handle )
	{
		Boolean Throw__Ah__ = false;
		try
		{
		if( ! container.Get_Has_Storage() )
		{
			Throw__Ah__ = true; 
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}

	/// <summary>
	/// Same copy logic as the handle-based copy constructor, with the base identified by property
	/// name.
	/// </summary>
	public DVFormat( Vcl.IVclContainer	container, String	property_name, DVFormat other ) : base( container, property_name, other )
	{
		Boolean Throw__Ah__ = false;
		try
		{
		if( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( other == null )
		{
			Throw__Ah__ = true; 
			return;
		}
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Format.IsAssigned() )
				Format = other.__VCL_TMP_Storage__.Format.Get();
			if( other.__VCL_TMP_Storage__.Encoding.IsAssigned() )
				Encoding = other.__VCL_TMP_Storage__.Encoding.Get();
			if( other.__VCL_TMP_Storage__.Resolution.IsAssigned() )
				Resolution = other.__VCL_TMP_Storage__.Resolution.Get();
			if( other.__VCL_TMP_Storage__.UseCurrent.IsAssigned() )
				UseCurrent = other.__VCL_TMP_Storage__.UseCurrent.Get();
			Throw__Ah__ = true; 
			return;
		}
		if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
		{
			Throw__Ah__ = true; 
			return;
		}
		Format = other.Format;
		Encoding = other.Encoding;
		Resolution = other.Resolution;
		UseCurrent = other.UseCurrent;
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}

	/// <summary>
	/// Starts with storage only when the container has storage.
	/// </summary>
	public DVFormat( Vcl.IVclContainer	container, String	property_name ) : base( container, property_name )
	{
		Boolean Throw__Ah__ = false;
		try
		{
		if( ! container.Get_Has_Storage() )
		{
			Throw__Ah__ = true; 
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}

	/// <summary>
	/// Starts with storage only when the container has storage.
	/// </summary>
	public DVFormat( Vcl.IVclContainer	container ) : base( container )
	{
		Boolean Throw__Ah__ = false;
		try
		{
		if( ! container.Get_Has_Storage() )
		{
			Throw__Ah__ = true; 
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}

	/// <summary>
	/// Always starts with storage, so the values set here are kept until pushed.
	/// </summary>
	public DVFormat()
	{
		Boolean Throw__Ah__ = false;
		try
		{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		Throw__Ah__ = true; 
		}finally{ if( ! Throw__Ah__ ) base.Dispose( true ); } ;
	}
	

	/// <summary>
	/// Does nothing after disposal. Otherwise it disposes the storage if it implements IDisposable
	/// but does not clear the field.
	/// </summary>
	private void ReleaseStorage()
	{
		if( m_IsDisposed )
			return;
		if( __VCL_TMP_Storage__ != null )
		{
			if( (object)__VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)(object)(__VCL_TMP_Storage__)).Dispose();
		}
	}
	
	/// <summary>
	/// The finally block makes the base disposal run even if releasing the storage throws; the
	/// finalizer path only disposes the base.
	/// </summary>
	protected override void Dispose( [ MarshalAs(UnmanagedType.U1) ] Boolean disposing )
	{
		if( disposing )
		{
			try
			{
				ReleaseStorage();
			}finally{ base.Dispose( true ); } ;
			return;
		}
		
		base.Dispose( false );
	}

}
}
