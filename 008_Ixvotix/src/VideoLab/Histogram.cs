/*
 * Wraps a native histogram component and exposes lower and upper level bounds, a color mode and a
 * list of output pins. When a handle exists, property values go to the native object by name;
 * otherwise they are held in a private buffer. VCL_PopulateFromStorage and VCL_PopulateStorage
 * move values between the buffer and the native object. The output pin list is created and
 * registered in _VCL_InitializeDefaults, registered or deleted again through _VCL_RegisterPins and
 * _VCL_UnRegisterPins, and deleted and disposed in ReleaseResources when the component is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using OpenWire.Proxy;
using Vcl;
using Vcl.Native;
using static Vcl.Native.Access;
using Ixvotix.VideoLab.Native;
using OpenWire;
namespace Ixvotix.VideoLab
{
	[Description("Computes intensity histogram of image.")]
	[ToolboxBitmap(typeof(Ixvotix.VideoLab.Histogram))]
	[ToolboxItem(true)]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class Histogram : SinkFilter
	{
		/// <summary>
		/// Holds property values while no native handle exists. Each slot records whether it was
		/// set, so VCL_PopulateFromStorage applies only assigned values.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public
				VclTmpStorage<ushort>
				LowerLevel;
			public
				VclTmpStorage<ushort>
				UpperLevel;
			public
				VclTmpStorage<ColorMode>
				ColorMode;
		}
		
		/// <summary>
		/// Created anew on each _VCL_InitializeDefaults call and replaced by the OutputPins setter.
		/// </summary>
		private
			OpenWire.Proxy.
			PinList
			__m_VCL_OutputPins = null;
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}
		/// <summary>
		/// The new buffer is stored in the field only after the three reads, so those getters still
		/// query the native handle. Without a handle, the buffer starts with every slot unassigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
if( __VCL_TMP_Storage__ == null )
{
	__T_VCL_TMP_STORAGE__ newStorage = new __T_VCL_TMP_STORAGE__();

	if( Get_Own_Handle() != 0 )
	{
		newStorage.LowerLevel.Set( this.LowerLevel );
		newStorage.UpperLevel.Set( this.UpperLevel );
		newStorage.ColorMode.Set( this.ColorMode );
	}

	__VCL_TMP_Storage__ = newStorage;
}


			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
{
	__T_VCL_TMP_STORAGE__ storage  = __VCL_TMP_Storage__;
	// The field is cleared first, so the setters below write to the native properties instead of
	// refilling the buffer. For example, a LowerLevel of 16 set before the handle existed becomes
	// native LowerLevel 16 here.
	__VCL_TMP_Storage__ = null;

	if( storage.LowerLevel.IsAssigned() )
		this.LowerLevel  = storage.LowerLevel.Get();

	if( storage.UpperLevel.IsAssigned() )
		this.UpperLevel  = storage.UpperLevel.Get();

	if( storage.ColorMode.IsAssigned() )
		this.ColorMode  = storage.ColorMode.Get();

		(storage as IDisposable)?.Dispose();
}


			base.VCL_PopulateFromStorage();
		}
		[Description("The three Integer Output Pins for the color frames.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		public OpenWire.Proxy.
			PinList
			OutputPins
		{
			get
			{
				return __m_VCL_OutputPins;
			}
			set
			{
				// The assigned list is wrapped in a new PinList owned by this component under the
				// name OutputPins. That new list, not the one passed in, is stored and registered.
				__m_VCL_OutputPins = new OpenWire.Proxy.PinList( this, "OutputPins", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPins );
			}
		}
		[DefaultValue(0)]
		[Description("Lower level boundary.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public ushort LowerLevel
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.LowerLevel.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "LowerLevel" );
					// The cast to ushort is unchecked, so 70000 would read back as 4464.
					return (ushort)result;
				}
				else
					return (ushort)0;
			}
			set
			{
				// With neither a handle nor a buffer, the buffer is created, so the value survives
				// until a handle exists.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.LowerLevel.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "LowerLevel", value );
			}
		}
		[DefaultValue(255)]
		[Description("Upper level boundary.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public ushort UpperLevel
		{
			get
			{
				// When the buffer exists but UpperLevel was never set in it, this falls through to
				// the native value or to the default 255.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.UpperLevel.IsAssigned() )
					return __VCL_TMP_Storage__.UpperLevel.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "UpperLevel" );
					return (ushort)result;
				}
				else
					return (ushort)255;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.UpperLevel.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "UpperLevel", value );
			}
		}
		[DefaultValue(default(ColorMode))]
		[Description("The Color Space to be used.")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public ColorMode ColorMode
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ColorMode.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "ColorMode" );
					// The native integer is cast straight to ColorMode, so a number with no named
					// member comes back unchanged as that number.
					return (ColorMode)result;
				}
				else
					return default(ColorMode);
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				// The enum is sent to the native side as its integer value.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.ColorMode.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "ColorMode", (int)value );
			}
		}
		
		public override void _VCL_RegisterPins()
		{
			// The output pins are registered before the base registers its own.
			OpenWire.Proxy.Pin.OWPinRegister(OutputPins);
base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPins );
			base._VCL_UnRegisterPins();
		}
		
		public override void VCL_DestroyIntStorge()
		{
if( __VCL_TMP_Storage__ != null )
{
	(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
	__VCL_TMP_Storage__ = null;
}


			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Returns at once while m_InUpdate is non-zero, as during the counting constructors. The
		/// buffer is dropped only when FromAddRange is false.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
TVLHistogram._LoagVCLLibrary_();
if( !Opened )
{
	if( !m_FromDesignMode ) 
	{
		// Outside design mode, the last argument is true only when m_InUpdate is zero.
		OpenVcl( "TVLHistogram", FormInitSection, m_InUpdate == 0 );
	}
	else
		OpenVcl( "TVLHistogram", FormInitSection, true );
}
// Each call builds a fresh pin list and registers it after any OpenVcl call and before the base
// initialization.
__m_VCL_OutputPins = new OpenWire.Proxy.PinList( this, "OutputPins" );
OpenWire.Proxy.Pin.OWPinRegister(OutputPins);


			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		public Histogram( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
			base( root, FormInitSection, false )
		{
			// Raising m_InUpdate makes MakeVCLInstance a no-op during initialization. Opened is
			// true, so OpenVcl is skipped.
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, true );
				
				m_InUpdate--;
			}
			catch
			{
				// The partly built object is released through the base disposal, bypassing this
				// class's override, and the exception is rethrown.
				base.Dispose( true );
				
				throw;
			}
		}
		public Histogram( System.ComponentModel.IComponent root, bool FormInitSection ) : 
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public Histogram( bool FormInitSection ) : 
			base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public Histogram( System.ComponentModel.IContainer container ) : 
			base( container )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( container != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public Histogram( System.ComponentModel.IComponent root ) : 
			base( root )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// Passes Opened as true, so only the library load, the pin setup and the base
		/// initialization run.
		/// </summary>
		public Histogram( int dummy ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public Histogram() : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		
		
		void ReleaseResources()
		{
			// Skipped entirely when m_IsDisposed is already set.
			if( m_IsDisposed ) return;
			
if( __VCL_TMP_Storage__ != null )
{
	(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
}


// The pins are deleted from registration before their list is disposed.
OpenWire.Proxy.Pin.OWPinDeleted(OutputPins);
 ( __m_VCL_OutputPins as IDisposable )?.Dispose();
		}
		protected override void Dispose( bool disposing )
		{
			// The base disposal is in finally, so it runs even if ReleaseResources throws. The
			// non-disposing path releases neither pins nor buffer.
			if( disposing )
			{
				try
				{
				ReleaseResources();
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
}
