/*
 * Wraps one FreeFrame parameter, exposing its value through four typed views: AsBoolean,
 * AsInteger, AsSingle and AsString. Each view is read from and written to either a local storage
 * object or the handle. While storage exists, the views use it, and a write with no handle creates
 * storage on demand. VCL_PopulateFromStorage later pushes the assigned values to the handle.
 * DisplayValue and Name are read-only and always go to the handle. Most constructors create
 * storage when their container has storage. The copy constructors then take values from a source
 * parameter, preferring the source's stored values over its handle.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

using Vcl;
using Ixvotix.VideoLab;
using Ixvotix.VideoLab.Native;

namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description( "FreeFrame parameter class." )]
public class FreeFrameParameter : VclProperty
{
	/// <summary>
	/// Keeps one slot per typed view. A slot is copied out only when IsAssigned reports it was set,
	/// so views that were never written are not pushed to the handle or to a copy.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public	VclTmpStorage<bool> AsBoolean = new VclTmpStorage<bool>();
		public	VclTmpStorage<Int32> AsInteger = new VclTmpStorage<Int32>();
		public	VclTmpStorage<float> AsSingle = new VclTmpStorage<float>();
		public	VclTmpStorage<string> AsString = new VclTmpStorage<string>();
	}
									private	FreeFrameParameter.__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;
	public	override bool	Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	public	override void	VCL_PopulateStorage( bool InvalidateHandle )
	{
		// Unlike a snapshot of the handle, this creates empty storage without reading the handle's
		// current values. From then on, the typed views read and write the storage rather than the
		// handle.
		if( __VCL_TMP_Storage__ == null )
		{
			FreeFrameParameter.__T_VCL_TMP_STORAGE__ Temp = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			__VCL_TMP_Storage__ = Temp;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Values set before the handle existed are written to it, in the order the views are declared,
	/// then the storage is dropped.
	/// </summary>
	public	override void	VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			FreeFrameParameter.__T_VCL_TMP_STORAGE__	Temp = __VCL_TMP_Storage__;
			// The field is cleared before the setters run so they reach the handle instead of
			// writing into the storage being flushed.
			__VCL_TMP_Storage__ = null;
			if( Temp.AsBoolean.IsAssigned() )
				AsBoolean = Temp.AsBoolean.Get();
			if( Temp.AsInteger.IsAssigned() )
				AsInteger = Temp.AsInteger.Get();
			if( Temp.AsSingle.IsAssigned() )
				AsSingle = Temp.AsSingle.Get();
			if( Temp.AsString.IsAssigned() )
				AsString = Temp.AsString.Get();

			Temp = null;
		}

		base.VCL_PopulateFromStorage();
	}
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.Description( "Return the DisplayValue of the FreeFrame parameter." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	string DisplayValue
	{
		get
		{
			// There is no storage fallback here, so without a handle the result depends entirely
			// on the handle call.
			string ResultValue = TVLFreeFrameParameter.GetDisplayValueProp( Get_Own_Handle() ) ;
			return ResultValue ;
		}
	}
	[System.ComponentModel.Description( "Sets or gets the value of the property as Boolean." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	bool AsBoolean
	{
		get
		{
			// Storage wins over the handle. With neither, false is returned. The other views
			// return 0 or "" in the same case.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AsBoolean.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				bool ResultValue = TVLFreeFrameParameter.IntGetAsBoolean( Get_Own_Handle() );
				return ResultValue ;
			}
			else
				return false ;
		}
		set
		{
			// A write with no handle and no storage creates the storage. For example, AsInteger =
			// 7 on an unbound parameter is kept until VCL_PopulateFromStorage sends it to the
			// handle.
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AsBoolean.Set( value );
			else
				TVLFreeFrameParameter.IntSetAsBoolean( Get_Own_Handle(), value);
		}
	}
	[System.ComponentModel.Description( "Sets or gets the value of the property as Integer." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	Int32 AsInteger
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AsInteger.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				Int32 ResultValue = TVLFreeFrameParameter.IntGetAsInteger( Get_Own_Handle() );
				return ResultValue ;
			}
			else
				return 0 ;
		}
		set
		{
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AsInteger.Set( value );
			else
				TVLFreeFrameParameter.IntSetAsInteger( Get_Own_Handle(), value);
		}
	}
	[System.ComponentModel.Description( "Sets or gets the value of the property as Single(float)." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	float AsSingle
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AsSingle.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				float ResultValue = TVLFreeFrameParameter.IntGetAsSingle( Get_Own_Handle() );
				return ResultValue ;
			}
			else
				return 0 ;
		}
		set
		{
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AsSingle.Set( value );
			else
				TVLFreeFrameParameter.IntSetAsSingle( Get_Own_Handle(), value);
		}
	}
	[System.ComponentModel.Description( "Sets or gets the value of the property as String." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	string AsString
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AsString.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				string ResultValue = TVLFreeFrameParameter.IntGetAsString( Get_Own_Handle() ) ;
				return ResultValue ;
			}
			else
				return "" ;
		}
		set
		{
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AsString.Set( value );
			else
				TVLFreeFrameParameter.IntSetAsString( Get_Own_Handle(), value);
		}
	}
	[System.ComponentModel.Description( "Return the name of the FreeFrame parameter." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	string Name
	{
		get
		{
			// Like DisplayValue, this name always comes from the handle.
			string ResultValue = TVLFreeFrameParameter.GetVC_Name( Get_Own_Handle() ) ;
			return ResultValue ;
		}
	}
	public	override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{

			System.IDisposable	Temp = __VCL_TMP_Storage__ as System.IDisposable;
			if( Temp != null )
				Temp.Dispose();

			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Binds to a handle only, with no storage and no copying.
	/// </summary>
	public FreeFrameParameter(Int32	__AQUIRE_HANDLE__): base( __AQUIRE_HANDLE__) { }
	public FreeFrameParameter( Vcl.IVclContainer container, Int32	__AQUIRE_HANDLE__, Ixvotix.VideoLab.FreeFrameParameter source ) : 
		base( container, __AQUIRE_HANDLE__, source )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// The new parameter buffers its values whenever its container does, so the setters
			// below land in storage rather than on a handle.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();

			// Without a source, the parameter is complete as constructed.
			if( source == null )
			{
				SuccessfullyConstructed = true;
				return;
			}

			// A buffering source supplies only its assigned slots. The source's handle is not read
			// at all, and unassigned views keep this object's own default.
			if( source.__VCL_TMP_Storage__ != null)
			{
				if( source.__VCL_TMP_Storage__.AsBoolean.IsAssigned() )
					AsBoolean = source.__VCL_TMP_Storage__.AsBoolean.Get();

				if( source.__VCL_TMP_Storage__.AsInteger.IsAssigned() )
					AsInteger = source.__VCL_TMP_Storage__.AsInteger.Get();

				if( source.__VCL_TMP_Storage__.AsSingle.IsAssigned() )
					AsSingle = source.__VCL_TMP_Storage__.AsSingle.Get();

				if( source.__VCL_TMP_Storage__.AsString.IsAssigned() )
					AsString = source.__VCL_TMP_Storage__.AsString.Get();

				SuccessfullyConstructed = true;
				return;
			}

			// A source with neither storage nor handle has nothing to give, so nothing is copied.
			if( !source.Get_Has_Storage() && ( source.Get_Own_Handle() == 0 ))
			{
				SuccessfullyConstructed = true;
				return;
			}

			// Here the source's getters read its handle, and each value is written through this
			// object's setters. Storage, if present, receives it, and otherwise the value goes to
			// this object's handle.
			AsBoolean = source.AsBoolean;
			AsInteger = source.AsInteger;
			AsSingle = source.AsSingle;
			AsString = source.AsString;
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}

	public FreeFrameParameter( Vcl.IVclContainer container, Int32	__AQUIRE_HANDLE__ ) : 
		base( container, __AQUIRE_HANDLE__ )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();

			// Object Constructed From Handle
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}

	public FreeFrameParameter( Vcl.IVclContainer container, string	__PROPERTY_NAME__, Ixvotix.VideoLab.FreeFrameParameter source ) : 
		base( container, __PROPERTY_NAME__, source )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// Same copy sequence as the handle-based copy constructor, but the base is located by
			// property name instead of by handle.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();

			if( source == null )
			{
				SuccessfullyConstructed = true;
				return;
			}

			if( source.__VCL_TMP_Storage__ != null)
			{
				if( source.__VCL_TMP_Storage__.AsBoolean.IsAssigned() )
					AsBoolean = source.__VCL_TMP_Storage__.AsBoolean.Get();

				if( source.__VCL_TMP_Storage__.AsInteger.IsAssigned() )
					AsInteger = source.__VCL_TMP_Storage__.AsInteger.Get();

				if( source.__VCL_TMP_Storage__.AsSingle.IsAssigned() )
					AsSingle = source.__VCL_TMP_Storage__.AsSingle.Get();

				if( source.__VCL_TMP_Storage__.AsString.IsAssigned() )
					AsString = source.__VCL_TMP_Storage__.AsString.Get();

				SuccessfullyConstructed = true;
				return;
			}

			if( !source.Get_Has_Storage() && ( source.Get_Own_Handle() == 0 ))
			{
				SuccessfullyConstructed = true;
				return;
			}

			AsBoolean = source.AsBoolean;
			AsInteger = source.AsInteger;
			AsSingle = source.AsSingle;
			AsString = source.AsString;
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}

	public FreeFrameParameter( Vcl.IVclContainer container, string	__PROPERTY_NAME__ ) : 
		base( container, __PROPERTY_NAME__ )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// No source is involved here, so only the container's storage state is mirrored.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();

			// Object Constructed By Reference
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}

	public FreeFrameParameter( Vcl.IVclContainer container ) : 
		base( container )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();

			// Object Constructed By Container
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}
	public FreeFrameParameter() 
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// A parameter built without a container always starts buffering. Its views stay in
			// storage until VCL_PopulateFromStorage runs with a handle.
			__VCL_TMP_Storage__ = new FreeFrameParameter.__T_VCL_TMP_STORAGE__();
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}private void _FinalizeObject_()
	{
		// Skipped once the object is disposed, so repeated disposal does not revisit the storage.
		if( m_IsDisposed )
			return;


		if( __VCL_TMP_Storage__ != null )
		{

			System.IDisposable		Temp = __VCL_TMP_Storage__ as System.IDisposable;
			if( Temp != null )
				Temp.Dispose();

		}

	}
	protected override void Dispose( bool disposing )
	{
		// base.Dispose(true) sits in a finally block so it still runs if _FinalizeObject_ throws.
		// A call from the finalizer goes straight to the base.
		if( disposing ) 
		{
			try
			{
				_FinalizeObject_();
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
