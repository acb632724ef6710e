/*
 * Wraps a native TVLDMOEffect object and exposes its string DMOName setting as a designer-editable
 * component property. DMOName is held in a private temporary storage object while one exists,
 * otherwise in the native object reached through its handle, and an empty string is reported when
 * neither holds it. VCL_PopulateStorage copies the native value into storage,
 * VCL_PopulateFromStorage writes a stored value back and drops the storage, and
 * VCL_DestroyIntStorge discards it. GetDmoNames and ShowDmoSelectDialog call native TVLDMOEffect
 * routines with the own handle directly. InternalData keeps a binary data object and makes this
 * component its owner.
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
	[System.Drawing.ToolboxBitmap(typeof(DMOEffect))]
	[System.ComponentModel.Description("Performs a DMO effect over the video.")]
	public class DMOEffect : CommonFilter
	{
		[System.ComponentModel.Description("User Friendly Name of the DMO effect to be used.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[System.ComponentModel.DefaultValue("")]
		public string DMOName
		{
			get
			{
				string value;
				// A stored value that has been assigned takes precedence over the native property,
				// even when a handle is open.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.DMOName.IsAssigned() )
				{
					value = __VCL_TMP_Storage__.DMOName.Get();
				}
				else if( Get_Own_Handle() != VCLHandle.Null )
				{
					value = Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "DMOName" );
				}
				else
				{
					// Matches the declared DefaultValue of an empty string.
					value = "";
				}
				return value;
				
			}
			set
			{
				// Storage appears only when there is no handle. After that, writes keep going into
				// storage until VCL_PopulateFromStorage or VCL_DestroyIntStorge removes it.
				if( ( Get_Own_Handle() == VCLHandle.Null ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.DMOName.Set( value );
				}
				else
				{
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "DMOName", value );
				}
				
			}
		}
		
		
		/// <summary>
		/// Pending DMOName value. IsAssigned tells a value that was set from one never touched, so
		/// the getter can fall through.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<string> DMOName;
		}
		
		
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		
		/// <summary>
		/// Hidden from the property browser but still serialized. The setter stores the object and,
		/// when it is non-null, calls SetOwner with this component. A null value is stored without
		/// that call.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(false)]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				Vcl.VclBinaryData value = fBinaryData;
				return value;
				
			}
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
				
			}
		}
		
		
		
		/// <summary>
		/// Hands the own handle and ANames to the native routine. Temporary storage is not
		/// consulted.
		/// </summary>
		public void GetDmoNames( Vcl.Strings ANames )
		{
			Ixvotix.VideoLab.Native.TVLDMOEffect.GetDmoNames( Get_Own_Handle(), ANames );
		}
		
		
		/// <summary>
		/// Returns the native routine's boolean result unchanged.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public bool ShowDmoSelectDialog()
		{
			bool value = Ixvotix.VideoLab.Native.TVLDMOEffect.ShowDmoSelectDialog( Get_Own_Handle() );
			return value;
			
		}
		
		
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
				// DMOName is read before the field is assigned, so the getter takes the native
				// value, not the empty storage.
				if( Get_Own_Handle() != VCLHandle.Null )
				{
					StorageValues.DMOName.Set( DMOName );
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
				// Detaching storage first makes the setter below see a handle and no storage, so
				// the name goes to the native object.
				__VCL_TMP_Storage__ = null;
				
				if( storage.DMOName.IsAssigned() )
					DMOName = storage.DMOName.Get();
				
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
			// Disposes and clears the storage, so any DMOName not yet applied is lost.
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
		
		
		/// <summary>
		/// Skipped entirely while m_InUpdate is nonzero. Outside AddRange, storage is dropped after
		/// the native object is opened.
		/// </summary>
		public override void MakeVCLInstance( [MarshalAsAttribute(UnmanagedType.U1)]bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
			
		}
		
		
		protected void _VCL_InitializeDefaults( [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)]bool Opened )
		{
			Ixvotix.VideoLab.Native.TVLDMOEffect._LoagVCLLibrary_();
			// The final argument is true unless m_FromDesignMode is false and m_InUpdate is above
			// zero, which is the case inside the runtime root and container constructors.
			if( !Opened )
				OpenVcl( "TVLDMOEffect", FormInitSection, !( !m_FromDesignMode && m_InUpdate > 0 ) );
			
			base._VCL_InitializeDefaults( FormInitSection, true );
			
		}
		
		
		protected override void Dispose( [MarshalAsAttribute(UnmanagedType.U1)]bool Disposing )
		{
			if( Disposing )
			{
				// The finally block guarantees base.Dispose(true) runs even if ReleaseStorage
				// throws.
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
		/// Opened is true here, so only the library load and base initialization happen.
		/// Initialization gets root != null as FormInitSection.
		/// </summary>
		public DMOEffect( System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection, [MarshalAsAttribute(UnmanagedType.U1)]bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool initialized = false;
			try
			{
				// Raised while initializing so MakeVCLInstance does nothing and OpenVcl receives
				// the flag described above. The decrement does not run if initialization throws.
				m_InUpdate = (byte) ( m_InUpdate + 0x01 );
				_VCL_InitializeDefaults( root != null, true );
				m_InUpdate = (byte) ( m_InUpdate - 0x01 );
				initialized = true;
			}
			finally
			{
				// Disposes the half-built component when initialization failed. The exception
				// still propagates to the caller.
				if( !initialized )
					 Dispose( true );
			}
			
		}
		
		
		public DMOEffect( System.ComponentModel.IComponent root, [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection ) : base( root, FormInitSection, false )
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
		/// Does not touch m_InUpdate, and forwards its own FormInitSection.
		/// </summary>
		public DMOEffect( [MarshalAsAttribute(UnmanagedType.U1)]bool FormInitSection ) : base( FormInitSection )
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
		
		
		public DMOEffect( System.ComponentModel.IContainer container ) : base( container )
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
		
		
		public DMOEffect( System.ComponentModel.IComponent root ) : base( root )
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
		/// Loads the library without opening a TVLDMOEffect, because Opened is true.
		/// </summary>
		public DMOEffect( int x ) : base( 100 )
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
		
		
		public DMOEffect() : base( 100 )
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
			// Does nothing after disposal. Otherwise it disposes storage that implements
			// IDisposable but keeps the field's reference.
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
