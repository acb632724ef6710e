/*
 * Keeps a frame queue's Min and Max limits either in a local storage object or on the underlying
 * VCL handle, depending on whether a handle exists yet. While there is no handle, the setters
 * create the storage and keep values there, and the getters read them back.
 * VCL_PopulateFromStorage later writes the assigned values to the handle and drops the storage.
 * VCL_PopulateStorage moves the other way, copying the handle's current values into new storage.
 * Count always asks the handle. The constructors and MakeVCLInstance all go through
 * _VCL_InitializeDefaults, which loads the library and opens the "TVLFrameQueue" instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Vcl;
using Ixvotix.VideoLab;
using Ixvotix.VideoLab.Native;

namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.ToolboxItem(true)]
[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.FrameQueue))]
[System.ComponentModel.Description( "Video frames queue component." )]
[System.ComponentModel.DesignerAttribute(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class FrameQueue : CommonFilter
{
	/// <summary>
	/// Holds Min and Max while reads and writes cannot go to a handle. Only slots reporting
	/// IsAssigned are written back in VCL_PopulateFromStorage.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public	VclTmpStorage<UInt32> Min = new VclTmpStorage<UInt32>();
		public	VclTmpStorage<UInt32> Max = new VclTmpStorage<UInt32>();
	}
									/// <summary>
									/// While this is non-null, the Min and Max accessors use it
									/// instead of the handle. Get_Has_Storage reports exactly this
									/// state.
									/// </summary>
									private	FrameQueue.__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;
	public	override bool	Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	public	override void	VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			FrameQueue.__T_VCL_TMP_STORAGE__ Temp = new FrameQueue.__T_VCL_TMP_STORAGE__();
			// Temp is filled before it is stored in the field, so the Min and Max getters still
			// read from the handle here. Assigning the field first would make them read the new,
			// empty storage instead.
			if( Get_Own_Handle() != 0 )
			{
				Temp.Min.Set( Min );
				Temp.Max.Set( Max );
			}
			__VCL_TMP_Storage__ = Temp;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public	override void	VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			FrameQueue.__T_VCL_TMP_STORAGE__	Temp = __VCL_TMP_Storage__;
			// The field is cleared before the setters run so that they take the handle branch.
			// Otherwise each value would simply be written back into storage.
			__VCL_TMP_Storage__ = null;
			if( Temp.Min.IsAssigned() )
				Min = Temp.Min.Get();

			if( Temp.Max.IsAssigned() )
				Max = Temp.Max.Get();

			Temp = null;
		}

		base.VCL_PopulateFromStorage();
	}
	[System.ComponentModel.Description( "Specifies the minimal desired limit for the queue." )]
	[System.ComponentModel.DefaultValue( 0 )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public
	UInt32 Min
	{
		get
		{
			// Storage takes precedence over the handle. With neither, the getter returns 0,
			// matching the DefaultValue attribute.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Min.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				UInt32 ResultValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(),"Min");
				return ResultValue ;
			}
			else
				return 0 ;
		}
		set
		{
			// Without a handle, the first write creates the storage. For example, Min = 5 before
			// the handle exists stays in storage until VCL_PopulateFromStorage sends 5 to the
			// handle.
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FrameQueue.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Min.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(),"Min", value);
		}
	}
	[System.ComponentModel.DefaultValue( 30 )]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description( "Specifies the maximal desired limit for the queue." )]
	public
	UInt32 Max
	{
		get
		{
			// Unlike Min, this read falls through to the handle or to 30 when the Max slot was
			// never assigned. The 30 matches the DefaultValue attribute.
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Max.IsAssigned() )
				return __VCL_TMP_Storage__.Max.Get();
			else if( Get_Own_Handle() != 0 ) // Handle is Created
			{
				UInt32 ResultValue = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(),"Max");
				return ResultValue ;
			}
			else
				return 30 ;
		}
		set
		{
			if( Get_Own_Handle() == 0 && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new FrameQueue.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Max.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(),"Max", value);
		}
	}
	[System.ComponentModel.Description( "Returns the number of queued frames." )]
	[System.ComponentModel.Browsable( false )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	public
	UInt32 Count
	{
		get
		{
			// Count has no storage fallback and always reads through the own handle.
			UInt32 ResultValue = TVLFrameQueue.GetCount( Get_Own_Handle() ) ;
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

	public	override void MakeVCLInstance(bool	FromAddRange)
	{
		// Does nothing while an update is in progress. When not called from AddRange, any buffered
		// storage is destroyed after the defaults are initialized.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults(false,false);
			if( !FromAddRange )
			{
				VCL_DestroyIntStorge();
			}
		}
	}
	protected void _VCL_InitializeDefaults( bool	FormInitSection, bool	Opened )
	{
		Ixvotix.VideoLab.Native.TVLFrameQueue._LoagVCLLibrary_();
		// The third argument is false only outside design mode during an update. For example, with
		// m_FromDesignMode false and m_InUpdate 1 it evaluates to !(true && true), which is false.
		if( !Opened )
			OpenVcl( "TVLFrameQueue", FormInitSection, !( !m_FromDesignMode && m_InUpdate > 0 ) );

		// The base is told the instance is already open, because OpenVcl was handled just above.
		base._VCL_InitializeDefaults( FormInitSection, true);
	}
	public FrameQueue( System.ComponentModel.IComponent root, bool	FormInitSection, bool	__unnamed002 ) : 
		base( root, FormInitSection, false )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// Raising m_InUpdate around initialization changes the OpenVcl argument computed in
			// _VCL_InitializeDefaults. If initialization throws, the finally block disposes the
			// base instead.
			++ m_InUpdate;
			_VCL_InitializeDefaults(root != null, true);
			-- m_InUpdate;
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

	public FrameQueue( System.ComponentModel.IComponent root , bool	FormInitSection ) : 
		base( root, FormInitSection, false )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			-- m_InUpdate;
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
	public FrameQueue( bool	FormInitSection ) : 
		base( FormInitSection )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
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
	public FrameQueue( System.ComponentModel.IContainer container ) : 
		base( container )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults(container != null, false);
			-- m_InUpdate;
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

	public FrameQueue( System.ComponentModel.IComponent root ) : 
		base( root )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			++ m_InUpdate;
			_VCL_InitializeDefaults(root != null, false);
			-- m_InUpdate;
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

	public FrameQueue( int __AQUIRE_HANDLE__ ) : 
		base( 100 )
	{
		bool SuccessfullyConstructed = false;
		try
		{
			// Opened is passed as true, so OpenVcl is skipped for an object built from an existing
			// handle.
			_VCL_InitializeDefaults( false, true); // Constructed From Handle
			SuccessfullyConstructed = true;
		}
		finally
		{
			if( !SuccessfullyConstructed )
			{
				base.Dispose(true);
			}
		}
	}	public FrameQueue() :
		base(100)
	{
		bool SuccessfullyConstructed = false;
		try
		{
			_VCL_InitializeDefaults(false, false); // Constructed By Default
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
		// An already disposed object is left alone, so a repeated Dispose does not touch storage
		// again.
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
		// The finally block makes base.Dispose(true) run even if _FinalizeObject_ throws. A
		// finalizer-side call reaches only the base.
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
