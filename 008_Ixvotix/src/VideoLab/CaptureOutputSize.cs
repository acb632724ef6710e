/*
 * Exposes a capture size mode stored on a native object reached through a handle, and buffers the
 * value in a private storage object while no own handle exists. The setter writes to the buffer
 * when one exists and otherwise to the native integer property. The getter reads the buffer, then
 * the native object, then falls back to SameAsRegion. VCL_PopulateStorage snapshots the native
 * value into a new buffer, and VCL_PopulateFromStorage later replays it onto the native object and
 * drops the buffer. Each container-taking constructor creates a buffer exactly when its container
 * reports one, and the two cloning constructors also copy Mode from another instance.
 */
using System;
using Vcl.Native;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Capture size properties class.")]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class CaptureOutputSize : FilterOutputSize
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.VideoLab.CaptureSizeMode> Mode;
		}
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		/// <summary>
		/// True while the buffer exists; the constructors below ask the same question of their
		/// container to decide whether to buffer too.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool VCL_Temp_Result = (this.__VCL_TMP_Storage__ != null);
			return VCL_Temp_Result;
		}
		
		/// <summary>
		/// A buffer is created only if none exists, and Mode is filled in only when a handle is
		/// present, so without a handle the buffer starts with nothing assigned; an existing buffer
		/// is left untouched before the base class does its part.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( this.__VCL_TMP_Storage__ == null ) {
				__T_VCL_TMP_STORAGE__ __VCL_TMP_Data__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				if( this.Get_Own_Handle() != 0 ) {
					__VCL_TMP_Data__.Mode.Set( this.Mode );
				};
				this.__VCL_TMP_Storage__ = __VCL_TMP_Data__;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			if( ( this.Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) ) {
				__T_VCL_TMP_STORAGE__  __VCL_TMP_Storage__ = this.__VCL_TMP_Storage__;
				// The field is cleared before replaying so that the Mode setter below finds no
				// buffer and writes to the native object; otherwise the value would go straight
				// back into the buffer and never reach the native side.
				this.__VCL_TMP_Storage__ = null;
				if( __VCL_TMP_Storage__.Mode.IsAssigned() ) {
					this.Mode = __VCL_TMP_Storage__.Mode.Get();
				};
				if (__VCL_TMP_Storage__ as IDisposable != null) {
					(__VCL_TMP_Storage__ as IDisposable).Dispose();
				}
			};
			base.VCL_PopulateFromStorage();
		}
		

		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DefaultValue( CaptureSizeMode.SameAsRegion )]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Specifies the capture size mode.")]
		public  Ixvotix.VideoLab.CaptureSizeMode Mode
		{
			get
			{
				if( this.__VCL_TMP_Storage__ != null )
					return this.__VCL_TMP_Storage__.Mode.Get();

				if( Get_Own_Handle() != 0 )
					return (Ixvotix.VideoLab.CaptureSizeMode)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(),"Mode" );

				return CaptureSizeMode.SameAsRegion;
			}
			set
			{
				// With no handle and no buffer, a buffer is made on demand so the value is kept;
				// with a handle and no buffer, the value goes to the native object; a present
				// buffer takes the value even when a handle exists.
				if( ( this.Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ) ) {
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
				if( this.__VCL_TMP_Storage__ != null ) {
					this.__VCL_TMP_Storage__.Mode.Set( value );
				} else {
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(),"Mode", (int)value );
				}
			}
		}
		/// <summary>
		/// Discards any buffered Mode without replaying it.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if (__VCL_TMP_Storage__ != null) {
				if (__VCL_TMP_Storage__ as System.IDisposable != null) {
					(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		
		// Constructors
		public CaptureOutputSize(int handle) : base(handle)
		{
		}
		
		/// <summary>
		/// Copies Mode from other by one of four paths: null copies nothing; a buffered other gives
		/// only an assigned Mode; an other with neither buffer nor own handle copies nothing, since
		/// its getter could only yield the default; otherwise Mode is read through other's getter
		/// from its native object.
		/// </summary>
		public CaptureOutputSize(Vcl.IVclContainer container, int handle, CaptureOutputSize other) : base(container, handle, other)
		{
			// Stays false if anything below throws, so the finally block disposes the half-built
			// object before the exception propagates.
			bool blnCreated = false;
			try
			{
				// Storage section
				if( container.Get_Has_Storage() )
				{
					// Recreate Storage Variables section 
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
			// Clone
				if (other == null) {
					blnCreated = true;
				}
				else if ((other as CaptureOutputSize).__VCL_TMP_Storage__ != null)
				{
					// Assigning Tempoarary Properties 
					if( (other as CaptureOutputSize).__VCL_TMP_Storage__.Mode.IsAssigned() ) {
						// Goes through the Mode setter, so it lands in this instance's buffer,
						// created on demand when there is no handle, or on its native object.
						this.Mode = (other as CaptureOutputSize).__VCL_TMP_Storage__.Mode.Get();
					};
					blnCreated = true;
				}
				else if ((other.Get_Has_Storage() == false) && (other.Get_Own_Handle() == 0))
				{
					// Do nothing
					blnCreated = true;
				}
				else
				{
					this.Mode = other.Mode;
					blnCreated = true;
				}
				// end Clone
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public CaptureOutputSize(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool blnCreated = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					// Recreate Storage Variables section 
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// Same four-path copy as the handle-based cloning constructor, but located by container
		/// and property name, as ScreenCapture does for "ImageSize".
		/// </summary>
		public CaptureOutputSize(Vcl.IVclContainer container, string property_name, CaptureOutputSize other) : base(container, property_name, other)
		{
			bool blnCreated = false;
			try
			{
				// Storage section
				if( container.Get_Has_Storage() )
				{
					// Recreate Storage Variables section 
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
			// Clone
				if (other == null) {
					blnCreated = true;
				}
				else if ((other as CaptureOutputSize).__VCL_TMP_Storage__ != null)
				{
					// Assigning Tempoarary Properties 
					if( (other as CaptureOutputSize).__VCL_TMP_Storage__.Mode.IsAssigned() ) {
						this.Mode = (other as CaptureOutputSize).__VCL_TMP_Storage__.Mode.Get();
					};
					blnCreated = true;
				}
				else if ((other.Get_Has_Storage() == false) && (other.Get_Own_Handle() == 0))
				{
					// Do nothing
					blnCreated = true;
				}
				else
				{
					this.Mode = other.Mode;
					blnCreated = true;
				}
				// end Clone
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public CaptureOutputSize(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool blnCreated = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					// Recreate Storage Variables section 
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		public CaptureOutputSize(Vcl.IVclContainer container) : base(container)
		{
			bool blnCreated = false;
			try
			{
				if( container.Get_Has_Storage() )
				{
					// Recreate Storage Variables section 
					this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				}
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// The buffer is disposed only if it implements IDisposable and this object is not yet
		/// disposed; base.Dispose(true) sits in finally so it runs even if that throws, and the
		/// return keeps base.Dispose(false) from also running.
		/// </summary>
		protected override void Dispose( bool x)
		{
			if (x)
			{
				try
				{

					if( !m_IsDisposed )
					{
						// All Inner Variables
						if( this.__VCL_TMP_Storage__ != null ) {
							if (this.__VCL_TMP_Storage__ as IDisposable != null) {
								(this.__VCL_TMP_Storage__ as IDisposable).Dispose();
							}
						}
					};
				}
				finally
				{
					// Finalization Section
					base.Dispose(true);
				}

				return;
			}
			base.Dispose(false);
		}
		
		// Constructors
		
		public CaptureOutputSize() : base()
		{
			bool blnCreated = false;
			try
			{
				// Unlike the container constructors, this one always starts with an empty buffer,
				// so Mode reads and writes use it until VCL_PopulateFromStorage or
				// VCL_DestroyIntStorge drops it.
				this.__VCL_TMP_Storage__ = new CaptureOutputSize.__T_VCL_TMP_STORAGE__();
				blnCreated = true;
			}
			finally
			{
				if (!blnCreated) {
					base.Dispose(true);
				}
			}
		}

	}
}
