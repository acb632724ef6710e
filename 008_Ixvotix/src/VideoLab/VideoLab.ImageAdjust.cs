/*
 * Wraps a native image-adjust filter as a designer component with five float settings and five
 * matching state pins. Each setting is read and written either through a private temporary store
 * or, once a native handle exists, directly on the native object by property name.
 * VCL_PopulateStorage snapshots native values into the store, VCL_PopulateFromStorage writes the
 * assigned values back and drops the store, and VCL_DestroyIntStorge drops it without writing
 * back. Every constructor goes through _VCL_InitializeDefaults, which loads the native library,
 * opens the native object when asked, and creates and registers the pins. Dispose unregisters and
 * disposes the pins.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Drawing;
using Ixvotix.VideoLab.Native;
using Ixvotix.Design.VideoLab;
using System.Drawing.Design;
using OpenWire.Proxy;
using SMath = System.Math;

namespace Ixvotix.VideoLab
{
	[System.Drawing.ToolboxBitmap(typeof(ImageAdjust))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[System.ComponentModel.Description( "Adjusts the Brightness, Contrast, Saturation, Hue, and Lightness of the image." )]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ))]
	public class ImageAdjust : Ixvotix.VideoLab.CommonFilter
	{
		/// <summary>
		/// Holds setting values while they are not routed to the native object; while an instance
		/// is attached to the component, every property getter and setter uses it instead of the
		/// native handle.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// One slot per setting; VCL_PopulateFromStorage checks IsAssigned on each, so a slot
			/// never set leaves the matching native value alone.
			/// </summary>
			public VclTmpStorage<float> Brightness;
			public VclTmpStorage<float> Contrast;
			public VclTmpStorage<float> Saturation;
			public VclTmpStorage<float> Hue;
			public VclTmpStorage<float> Lightness;
			
		}
		
		
		
		/// <summary>
		/// Pin objects for the five settings: created in _VCL_InitializeDefaults, replaced by the
		/// pin property setters, and unregistered and disposed in ReleaseMembers.
		/// </summary>
		private StatePin __m_VCL_BrightnessPin;
		private StatePin __m_VCL_ContrastPin;
		private StatePin __m_VCL_SaturationPin;
		private StatePin __m_VCL_HuePin;
		private StatePin __m_VCL_LightnessPin;
		/// <summary>
		/// Non-null means property access goes to this store; null means it goes to the native
		/// handle, or reads yield 0 when there is no handle.
		/// </summary>
		private Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		[return:  System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		public override bool Get_Has_Storage()
		{
			// Tells the caller whether setting values currently live in the temporary store rather
			// than on the native object.
			return __VCL_TMP_Storage__ != null ? true : false;
		}
		
		/// <summary>
		/// An existing store is left as it is, so a second call keeps the first snapshot.
		/// </summary>
		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__ localInstance;
				localInstance = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				// The snapshot is taken only when a native handle exists; without one the new
				// store starts with every slot unset.
				if( Get_Own_Handle() != 0 )
				{
					// These reads still reach the native object because the field stays null until
					// the assignment below; assigning the field first would make each getter read
					// back from the empty store.
					localInstance.Brightness.Set( this.Brightness );
					localInstance.Contrast.Set( this.Contrast );
					localInstance.Saturation.Set( this.Saturation );
					localInstance.Hue.Set( this.Hue );
					localInstance.Lightness.Set( this.Lightness );
				}
				
				__VCL_TMP_Storage__ = localInstance;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
			
		}
		
		public override void VCL_PopulateFromStorage()
		{
			// Without a native handle the store is kept, so its values wait until a handle exists.
			if( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__ localInstance;
					localInstance = __VCL_TMP_Storage__;
					// The field is cleared before the writes so that each setter below finds no
					// store and, with a handle present, passes the value to the native object
					// instead of back into the store.
					__VCL_TMP_Storage__ = null;
					// Only slots set since the store was created are copied; for example, if only
					// Hue was changed, Brightness, Contrast, Saturation and Lightness keep their
					// native values.
					if( localInstance.Brightness.IsAssigned() )
						this.Brightness = localInstance.Brightness.Get();
					if( localInstance.Contrast.IsAssigned() )
						this.Contrast = localInstance.Contrast.Get();
					if( localInstance.Saturation.IsAssigned() )
						this.Saturation = localInstance.Saturation.Get();
					if( localInstance.Hue.IsAssigned() )
						this.Hue = localInstance.Hue.Get();
					if( localInstance.Lightness.IsAssigned() )
						this.Lightness = localInstance.Lightness.Get();
					System.IDisposable disposableInstance = localInstance as System.IDisposable;
					if( disposableInstance != null )
						disposableInstance.Dispose(  );
				}
			}
			base.VCL_PopulateFromStorage();
			
		}
		
		#region From VCL
		
		[System.ComponentModel.Description( "The Brightness Single(float) Pin." )]
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible  )]
		public StatePin BrightnessPin
		{
			get
			{
				return __m_VCL_BrightnessPin;
			}
			set
			{
				// Assigning a pin wraps the given value in a new StatePin named after the property
				// and registers that new pin.
				__m_VCL_BrightnessPin = new StatePin(this, "BrightnessPin", value);
				OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( BrightnessPin ) );
			}
		}
		
		[System.ComponentModel.Description( "The Contrast Single(float) Pin." )]
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible  )]
		public StatePin ContrastPin
		{
			get
			{
				return __m_VCL_ContrastPin;
			}
			set
			{
				__m_VCL_ContrastPin = new StatePin(this, "ContrastPin", value);
				OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( ContrastPin ) );
			}
		}
		
		[System.ComponentModel.Description( "The Saturation Single(float) Pin." )]
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible  )]
		public StatePin SaturationPin
		{
			get
			{
				return __m_VCL_SaturationPin;
			}
			set
			{
				__m_VCL_SaturationPin = new StatePin(this, "SaturationPin", value);
				OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( SaturationPin ) );
			}
		}
		
		[System.ComponentModel.Description( "The Hue Single(float) Pin." )]
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible  )]
		public StatePin HuePin
		{
			get
			{
				return __m_VCL_HuePin;
			}
			set
			{
				__m_VCL_HuePin = new StatePin(this, "HuePin", value);
				OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( HuePin ) );
			}
		}
		
		[System.ComponentModel.Description( "The Lightness Single(float) Pin." )]
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible  )]
		public StatePin LightnessPin
		{
			get
			{
				return __m_VCL_LightnessPin;
			}
			set
			{
				__m_VCL_LightnessPin = new StatePin(this, "LightnessPin", value);
				OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( LightnessPin ) );
			}
		}
		
		
		
		/// <summary>
		/// The getter checks the store first, then the native property "Brightness", and otherwise
		/// returns 0. The setter creates a store on demand when there is no handle; any existing
		/// store takes the value, otherwise it goes straight to the native object. Example: with a
		/// handle and no store, setting 0.5 writes natively; after VCL_PopulateStorage the same
		/// assignment only updates the store.
		/// </summary>
		[System.ComponentModel.Description( "Adjusts the Brightness." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public float Brightness
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( System.Single )( __VCL_TMP_Storage__.Brightness.Get() );
				
				if( Get_Own_Handle() != 0 )
					return ( float ) Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "Brightness");
				else
					return ( System.Single )( 0F );
			}
			set
			{
				// The nested if has no braces, so a store is created only when there is no handle;
				// with a handle and no store, the value falls through to the native setter.
				if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Brightness.Set(value);
				else
					Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Brightness", value );
			}
		}
		
		/// <summary>
		/// Uses the same store-or-native routing as Brightness, with the native property name
		/// "Contrast".
		/// </summary>
		[System.ComponentModel.Description( "Adjusts the Contrast." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public float Contrast
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( System.Single )( __VCL_TMP_Storage__.Contrast.Get() );
				
				if( Get_Own_Handle() != 0 )
					return ( float ) Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "Contrast");
				else
					return ( System.Single )( 0F );
			}
			set
			{
				if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Contrast.Set(value);
				else
					Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Contrast", value );
			}
		}
		
		/// <summary>
		/// Uses the same store-or-native routing as Brightness, with the native property name
		/// "Saturation".
		/// </summary>
		[System.ComponentModel.Description( "Adjusts the Saturation." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public float Saturation
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( System.Single )( __VCL_TMP_Storage__.Saturation.Get() );
				
				if( Get_Own_Handle() != 0 )
					return ( float ) Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "Saturation");
				else
					return ( System.Single )( 0F );
			}
			set
			{
				if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Saturation.Set(value);
				else
					Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Saturation", value );
			}
		}
		
		/// <summary>
		/// Uses the same store-or-native routing as Brightness, with the native property name
		/// "Hue".
		/// </summary>
		[System.ComponentModel.Description( "Adjusts the Hue." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public float Hue
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( System.Single )( __VCL_TMP_Storage__.Hue.Get() );
				
				if( Get_Own_Handle() != 0 )
					return ( float ) Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "Hue");
				else
					return ( System.Single )( 0F );
			}
			set
			{
				if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Hue.Set(value);
				else
					Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Hue", value );
			}
		}
		
		/// <summary>
		/// Uses the same store-or-native routing as Brightness, with the native property name
		/// "Lightness".
		/// </summary>
		[System.ComponentModel.Description( "Adjusts the Lightness." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable( true )]
		public float Lightness
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return ( System.Single )( __VCL_TMP_Storage__.Lightness.Get() );
				
				if( Get_Own_Handle() != 0 )
					return ( float ) Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "Lightness");
				else
					return ( System.Single )( 0F );
			}
			set
			{
				if( Get_Own_Handle() == 0 )
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new Ixvotix.VideoLab.ImageAdjust.__T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Lightness.Set(value);
				else
					Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Lightness", value );
			}
		}
		
		/// <summary>
		/// Registers all five pins before the base class registers its own; _VCL_UnRegisterPins
		/// deletes the same five in the same order before calling the base.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( BrightnessPin ) );
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( ContrastPin ) );
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( SaturationPin ) );
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( HuePin ) );
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( LightnessPin ) );
			base._VCL_RegisterPins();
		}
		
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( BrightnessPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( ContrastPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( SaturationPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( HuePin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( LightnessPin ) );
			base._VCL_UnRegisterPins();
		}
		
		/// <summary>
		/// Discards the store without copying its values to the native object, so unsaved settings
		/// are lost; later property access goes to the native handle or returns 0.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposableStorage != null )
					disposableStorage.Dispose(  );
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Does nothing while m_InUpdate is nonzero, as it is inside the counted constructors.
		/// Otherwise it reinitializes with Opened false, which opens the native object, and drops
		/// the store without writing it back unless FromAddRange is true.
		/// </summary>
		public override void MakeVCLInstance( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return ;
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
			
		}
		
		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Loads the native library, then opens a native "TVLImageAdjust" object unless Opened is
		/// true. The last OpenVcl argument is false only outside design mode while m_InUpdate is
		/// nonzero; for example, a counted constructor at run time passes false, while the same
		/// constructor in design mode passes true.
		/// </summary>
		protected new void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool Opened )
		{
			VideoLab.Native.TVLImageAdjust._LoagVCLLibrary_();
			if( !Opened )
				OpenVcl( "TVLImageAdjust", FormInitSection,!m_FromDesignMode && m_InUpdate!=0 ? false : true );
			
			// New pins replace any earlier ones and are registered one by one; the base is always
			// passed Opened true.
			__m_VCL_BrightnessPin = new StatePin(this, "BrightnessPin");
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( BrightnessPin ) );
			__m_VCL_ContrastPin = new StatePin(this, "ContrastPin");
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( ContrastPin ) );
			__m_VCL_SaturationPin = new StatePin(this, "SaturationPin");
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( SaturationPin ) );
			__m_VCL_HuePin = new StatePin(this, "HuePin");
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( HuePin ) );
			__m_VCL_LightnessPin = new StatePin(this, "LightnessPin");
			OpenWire.Proxy.Pin.OWPinRegister( ( OpenWire.Proxy.Pin ) ( LightnessPin ) );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// FormInitSection is derived from whether root is null, and Opened is true, so this path
		/// skips OpenVcl; the third argument is not read. m_InUpdate is raised around
		/// initialization, so MakeVCLInstance returns early if it is reached during it.
		/// </summary>
		public ImageAdjust( System.ComponentModel.IComponent root,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool __unnamed002 ) : base( root,FormInitSection,false )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				// If initialization throws, the partly built component is disposed and the
				// exception propagates; m_InUpdate is then left raised.
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public ImageAdjust( System.ComponentModel.IComponent root,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( root,FormInitSection,false )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		/// <summary>
		/// This constructor and the parameterless and int ones leave m_InUpdate unchanged.
		/// </summary>
		public ImageAdjust( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public ImageAdjust( System.ComponentModel.IContainer container ) : base( container )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( container != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public ImageAdjust( System.ComponentModel.IComponent root ) : base( root )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		/// <summary>
		/// x is not read; Opened true skips OpenVcl.
		/// </summary>
		public ImageAdjust( int x ) : base( 100 )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public ImageAdjust( ) : base( 100 )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		/// <summary>
		/// Returns at once if already disposed. The store is disposed if it implements IDisposable,
		/// and each pin is unregistered before it is disposed.
		/// </summary>
		void ReleaseMembers(  )
		{
			if( m_IsDisposed ) return 
				;
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable disposableStorage = __VCL_TMP_Storage__ as System.IDisposable;
				if( disposableStorage != null )
					disposableStorage.Dispose(  );
			}
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( BrightnessPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( ContrastPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( SaturationPin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( HuePin ) );
			OpenWire.Proxy.Pin.OWPinDeleted( ( OpenWire.Proxy.Pin ) ( LightnessPin ) );
			if( __m_VCL_BrightnessPin != null )
				(( System.IDisposable  )__m_VCL_BrightnessPin).Dispose(  );
			if( __m_VCL_ContrastPin != null )
				(( System.IDisposable  )__m_VCL_ContrastPin).Dispose(  );
			if( __m_VCL_SaturationPin != null )
				(( System.IDisposable  )__m_VCL_SaturationPin).Dispose(  );
			if( __m_VCL_HuePin != null )
				(( System.IDisposable  )__m_VCL_HuePin).Dispose(  );
			if( __m_VCL_LightnessPin != null )
				(( System.IDisposable  )__m_VCL_LightnessPin).Dispose(  );
			return ;
			
		}
		
		/// <summary>
		/// With Disposing true, base.Dispose(true) runs even if ReleaseMembers throws; with false,
		/// only the base is called and the pins and store are left untouched.
		/// </summary>
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			try
			{
				ReleaseMembers();
			}
			finally
			{
				base.Dispose( true );
			}
			else
				base.Dispose( false );
		}
		
		#endregion
	}
}
