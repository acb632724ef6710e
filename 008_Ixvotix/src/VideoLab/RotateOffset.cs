/*
 * Adds a single Mode setting to an Offset property object and keeps it either in managed storage
 * or on the native object reached through the handle. The setter routes the value to storage
 * whenever storage exists or no handle is present. VCL_PopulateStorage and VCL_PopulateFromStorage
 * move it between the two places. The constructors decide from the owning container whether to
 * start with storage, and the copy forms take Mode from another instance.
 */
namespace Ixvotix.VideoLab
{
//------------------------------------------
[System.ComponentModel.Description(@"Rotate offset property.")]
[System.ComponentModel.ToolboxItem( false )]
public partial class RotateOffset : Ixvotix.SignalLab.Offset
{
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}


	/// <summary>
	/// Storage is created only if absent. With a handle, the native Mode is read while the field is
	/// still null, so the getter hits the native object.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				storage.Mode.Set( Mode );
			}

			__VCL_TMP_Storage__ = storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}


	/// <summary>
	/// The field is cleared first so that the Mode setter writes to the native object. The value is
	/// applied only if it was assigned.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( storage.Mode.IsAssigned() )
				Mode = storage.Mode.Get();

			System.IDisposable disposable = storage as System.IDisposable;
			if( disposable != null )
				disposable.Dispose();
		}

		base.VCL_PopulateFromStorage();

	}
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.CoordinateMode> Mode;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[ System.ComponentModel.DefaultValue( Ixvotix.SignalLab.CoordinateMode.ReflectSigned ) ]
	[System.ComponentModel.Description(@"Specifies the rotate offset mode.")]
	[System.ComponentModel.Editor(typeof( Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable(true)]
	public Ixvotix.SignalLab.CoordinateMode Mode
	{
		get
		{
			// Storage wins, then the native value, else ReflectSigned, matching DefaultValue.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();
			if( Get_Own_Handle() != 0 )
				return ( Ixvotix.SignalLab.CoordinateMode )Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
			return Ixvotix.SignalLab.CoordinateMode.ReflectSigned;
		}
		set 
		{ 	
			// Storage is created on demand when there is no handle. If storage exists, the value
			// goes there even when a handle is present.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", ( int )( value ));
		}
	}

	/// <summary>
	/// Drops stored Mode without applying it.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)( __VCL_TMP_Storage__ )).Dispose();
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}
	/// <summary>
	/// Only passes the handle to the base class; no storage is created.
	/// </summary>
	public RotateOffset( int handle) : base( handle)
	{
	}

	public RotateOffset( Vcl.IVclContainer container, int handle, RotateOffset other) : base( container, handle, other)
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			// Storage is created when the container holds storage, so the Mode assignments below
			// land there. Assigned values in other's storage are copied. An other with neither
			// storage nor a handle contributes nothing. Otherwise other.Mode is read from its
			// native object.
			if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( (object)( other ) == null )
				RotateOffset_InConstructor = true;
			else if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
				RotateOffset_InConstructor = true;
			}
			else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				RotateOffset_InConstructor = true;
			else
			{

				Mode = other.Mode;
				RotateOffset_InConstructor = true;
			}
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}
	public RotateOffset( Vcl.IVclContainer container, int handle) : base( container, handle)
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			// Storage is created only when the container currently holds its settings in storage.
			if( !container.Get_Has_Storage() )
				RotateOffset_InConstructor = true;
			else
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				RotateOffset_InConstructor = true;
			}
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}

	public RotateOffset( Vcl.IVclContainer container, string property_name, RotateOffset other) : base( container, property_name, other)
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			// Same copying rules as the handle-based copy constructor.
			if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( (object)( other ) == null )
				RotateOffset_InConstructor = true;
			else if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
				RotateOffset_InConstructor = true;
			}
			else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
				RotateOffset_InConstructor = true;
			else
			{

				Mode = other.Mode;
				RotateOffset_InConstructor = true;
			}
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}
	public RotateOffset( Vcl.IVclContainer container, string property_name) : base( container, property_name)
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			if( !container.Get_Has_Storage() )
				RotateOffset_InConstructor = true;
			else
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				RotateOffset_InConstructor = true;
			}
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}

	public RotateOffset( Vcl.IVclContainer container) : base( container)
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			if( !container.Get_Has_Storage() )
				RotateOffset_InConstructor = true;
			else
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				RotateOffset_InConstructor = true;
			}
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// With no container or handle, Mode can only live in storage, so storage is always created.
	/// </summary>
	public RotateOffset()
	{
		bool RotateOffset_InConstructor = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			RotateOffset_InConstructor = true;
		}
		finally
		{
			if( !RotateOffset_InConstructor )
				base.Dispose( true );
		}
	}
	private void DisposeMembers()
	{
		// Returns at once for an already disposed object.
		if( m_IsDisposed )
		{

			return;
		}
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                (( System.IDisposable )( __VCL_TMP_Storage__ )).Dispose();
        }
	}
	protected override void Dispose( bool disposing )
	{
		// Base disposal runs even if disposing members throws.
		if( disposing )
		{
			try
			{
				DisposeMembers();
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
//------------------------------------------
}
