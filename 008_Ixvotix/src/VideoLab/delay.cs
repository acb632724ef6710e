/*
 * Wraps a native TVLDelay object and exposes its integer FrameDelay setting as a designer-editable
 * component property. A value lives in one of two places. While a private temporary storage object
 * exists, it is held there. Otherwise it is in the native object reached through its handle, and
 * 30 is reported when neither holds it. VCL_PopulateStorage copies the native value into storage,
 * VCL_PopulateFromStorage writes a stored value back to the native object and drops the storage,
 * and VCL_DestroyIntStorge discards the storage unapplied. Each constructor runs
 * _VCL_InitializeDefaults, which loads the native library, and disposes the component if that
 * setup throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl.Drawing;

using Ixvotix.Design.VideoLab;
using Ixvotix.VideoLab;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Designer(typeof(LocalComponentDesigner))]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(Delay))]
	[System.ComponentModel.Description("Delays the video by a number of frames.")]
	public class Delay : CommonFilter
	{
		/// <summary>
		/// The DefaultValue of 30 equals what the getter returns when there is neither storage nor
		/// a native handle, so the two should be kept in step.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[System.ComponentModel.DefaultValue(30)]
		[System.ComponentModel.Description("Delay in number of frames.")]
		public int FrameDelay
		{
			get
			{
				int value;
				// A pending stored value wins over the native one, so a value held in storage
				// reads back even after a handle has been opened.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FrameDelay.IsAssigned() )
				{
					value = __VCL_TMP_Storage__.FrameDelay.Get();
				}
				else if( Get_Own_Handle() != VCLHandle.Null )
				{
					value = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FrameDelay" );
				}
				else
				{
					value = 30;
				}
				return value;
				
			}
			set
			{
				// Storage is created only when no native handle exists. Once storage exists,
				// writes go to it even if a handle has since appeared, and they reach the native
				// object only through VCL_PopulateFromStorage.
				if( ( Get_Own_Handle() == VCLHandle.Null ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.FrameDelay.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FrameDelay", value );
				}
				
			}
		}
		
		
		/// <summary>
		/// Holds values set before they can reach the native object. IsAssigned separates a set
		/// value from an untouched one, so untouched properties fall through to the native or
		/// default value.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> FrameDelay;
		}
		
		
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		
		
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool value = __VCL_TMP_Storage__ != null;
			return value;
			
		}
		
		
		
		public override void VCL_PopulateStorage( [MarshalAsAttribute(UnmanagedType.U1)]bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ StorageValues = new __T_VCL_TMP_STORAGE__();
				// The getter runs while the field is still null, so it reads the native property
				// rather than the new, empty storage.
				if( Get_Own_Handle() != VCLHandle.Null )
				{
					StorageValues.FrameDelay.Set( FrameDelay );
				}
				__VCL_TMP_Storage__ = StorageValues;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
			
		}
		
		
		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != VCLHandle.Null ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the setter runs. The setter then sees a handle and
				// no storage, so it writes to the native object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				
				if( storage.FrameDelay.IsAssigned() )
					FrameDelay = storage.FrameDelay.Get();
				
				{IDisposable disposable = storage as IDisposable;
				if( disposable != null )
				{
					disposable.Dispose();
				}}
				
			}
			base.VCL_PopulateFromStorage();
			
		}
		
		
		
		public override void VCL_DestroyIntStorge()
		{
			// Disposes the storage if it implements IDisposable and clears the field, dropping any
			// values not yet applied.
			if( __VCL_TMP_Storage__ != null )
			{
				{IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if( temp != null )
				{
					temp.Dispose();
				}}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
			
		}
		
		
		public override void MakeVCLInstance( [MarshalAsAttribute(UnmanagedType.U1)]bool FromAddRange )
		{
			// Does nothing while m_InUpdate is nonzero, as inside the constructors that raise it.
			// Otherwise it opens the native object and, unless called from AddRange, discards
			// pending storage.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
			
		}
		
		
		protected void _VCL_InitializeDefaults( [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)]bool Opened )
		{
			Ixvotix.VideoLab.Native.TVLDelay._LoagVCLLibrary_();
			// The third argument is false only when m_FromDesignMode is false and m_InUpdate is
			// above zero. For example, a runtime constructor that has raised m_InUpdate to 1
			// passes false.
			if( !Opened )
				OpenVcl( "TVLDelay", FormInitSection, !( !m_FromDesignMode && m_InUpdate > 0 ) );
			
			base._VCL_InitializeDefaults( FormInitSection, true );
			
		}
		
		
		protected override void Dispose( [MarshalAsAttribute(UnmanagedType.U1)]bool Disposing )
		{
			if( Disposing )
			{
				// base.Dispose(true) sits in finally so base cleanup still runs if releasing
				// storage throws.
				try
				{
					ReleaseStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
		
		
		/// <summary>
		/// Passes true for Opened, so no TVLDelay is opened here. The FormInitSection given to
		/// initialization is root != null, not the parameter of that name.
		/// </summary>
		public Delay( System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)]bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool initialized = false;
			try
			{
				// Raised around initialization so that MakeVCLInstance is a no-op and the OpenVcl
				// flag changes meanwhile. If initialization throws, the decrement is skipped.
				m_InUpdate = (byte) ( m_InUpdate + 0x01 );
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate = (byte) ( m_InUpdate - 0x01 );
				initialized = true;
			}
			finally
			{
				// If initialization threw, initialized is still false, and the partly built
				// component is disposed before the exception leaves the constructor.
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		public Delay( System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool initialized = false;
			try
			{
				m_InUpdate = (byte) ( m_InUpdate + 0x01 );
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = (byte) ( m_InUpdate - 0x01 );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		/// <summary>
		/// Leaves m_InUpdate unchanged and passes its own FormInitSection through.
		/// </summary>
		public Delay( [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection ) : base( FormInitSection )
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		public Delay( System.ComponentModel.IContainer container ) : base( container )
		{
			bool initialized = false;
			try
			{
				m_InUpdate = (byte) ( m_InUpdate + 0x01 );
				_VCL_InitializeDefaults( container != null, false );
				m_InUpdate = (byte) ( m_InUpdate - 0x01 );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		public Delay( System.ComponentModel.IComponent root ) : base( root )
		{
			bool initialized = false;
			try
			{
				m_InUpdate = (byte) ( m_InUpdate + 0x01 );
				_VCL_InitializeDefaults( root != null, false );
				m_InUpdate = (byte) ( m_InUpdate - 0x01 );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		/// <summary>
		/// Passes true for Opened, so the library is loaded but no TVLDelay is opened.
		/// </summary>
		public Delay( int x ) : base( 100 )
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		public Delay() : base( 100 )
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				initialized = true;
			}
			finally
			{
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		private void ReleaseStorage()
		{
			// Returns at once once the component is marked disposed. It disposes the storage if it
			// implements IDisposable but, unlike VCL_DestroyIntStorge, leaves the field set.
			if( m_IsDisposed ) return;

			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable temp = __VCL_TMP_Storage__ as IDisposable;
				if( temp != null )
				{
					temp.Dispose();
				}
			}
		}
	}
}
