/*
 * Wraps a native hue-vector component, opened by the class name "TVLHueVector", and exposes its
 * Mode setting and a list of output pins. While the wrapper has no native handle, Mode is kept in
 * a private temporary storage object. VCL_PopulateFromStorage later writes that value onto the
 * native object, and VCL_DestroyIntStorge discards it. Each new PinList built here is registered
 * with Pin right away. Every constructor runs _VCL_InitializeDefaults and disposes the base if
 * that step throws.
 */
using Vcl;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Ixvotix.Design.VideoLab;
using OpenWire.Proxy;

namespace Ixvotix.VideoLab
{
	[Description(@"Computes the Hue Vector of image.")]
	[ToolboxBitmap(typeof(HueVector))]
	[ToolboxItem(true)]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	public class HueVector : SinkFilter
	{
		public override bool Get_Has_Storage()
		{
			// True only while Mode is buffered in temporary storage rather than held by the native
			// object.
			bool HasStorage = __VCL_TMP_Storage__ != null;
			return HasStorage;
		}
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// Storage is still null at this point, so the Mode getter reads the value from
					// the native object, and that value is what gets captured.
					LocalStorage.Mode.Set( Mode );
				}
				__VCL_TMP_Storage__ = LocalStorage;
			}
			
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// Does nothing until a handle exists.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
				// The field is cleared before Mode is assigned, so the setter sees a handle and no
				// storage and writes to the native object instead of back into storage.
				__VCL_TMP_Storage__ = null;
				// Unassigned slots are skipped, which leaves the native value as it is.
				if( LocalStorage.Mode.IsAssigned() )
					Mode = LocalStorage.Mode.Get();
				( LocalStorage as IDisposable )?.Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		private PinList __m_VCL_OutputPins;
		[Description(@"The Real(double) Output Pins for the X and Y coordinates (In Polar or Cartesian form).")]
		[Category( "OpenWire" )]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.PinList OutputPins 
		{ 
			get
			{
				return __m_VCL_OutputPins;
			} 
			set
			{
				// The incoming value is wrapped in a new PinList named "OutputPins" and owned by
				// this component, then registered.
				__m_VCL_OutputPins = new OpenWire.Proxy.PinList( this, "OutputPins", value );
                Pin.OWPinRegister( OutputPins );
			} 
		}

		[Description(@"Specifies the Hue Vector mode.")]
		[DefaultValue( (HueVectorMode) (0) )]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public HueVectorMode Mode
		{
			get
			{
				// Lookup order is buffered value, then native property, then 0, which matches the
				// declared DefaultValue.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				if( Get_Own_Handle() != 0 )
					return (HueVectorMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );

				return (HueVectorMode)(0);
			}
			set
			{
				// The first set made without a handle creates the storage. From then on, writes
				// are buffered until a handle exists.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new HueVector.__T_VCL_TMP_STORAGE__();
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Mode.Set( value );
					return ;
				}
				
				// Reached only with a handle and no storage. The enum is passed to the native
				// object as an Int32.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (Int32) value );
			}
		}

		
		public override void _VCL_RegisterPins()
		{
			// Kept in step with _VCL_UnRegisterPins, which reports the same list as deleted.
			Pin.OWPinRegister( OutputPins );
			base._VCL_RegisterPins();
		}
		
		public override void _VCL_UnRegisterPins()
		{
			Pin.OWPinDeleted( OutputPins );
			base._VCL_UnRegisterPins();
		}
		
		void ReleaseResources()
		{
			// A second call after disposal returns without touching storage or pins.
			if( m_IsDisposed )
			{
				return ;
			}
			if( __VCL_TMP_Storage__ != null )
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
			Pin.OWPinDeleted( OutputPins );
			__m_VCL_OutputPins?.Dispose();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				try 
				{
					// The finally block makes sure base disposal still runs if releasing the pins
					// or storage throws.
					ReleaseResources();
				}
				finally
				{
					base.Dispose( true );
				}
				return ;
			}
			
			base.Dispose( false );
		}

		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while m_InUpdate is nonzero. Buffered storage is kept only when FromAddRange
			// is true.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( FromAddRange == false )
					VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Loads the native library before OpenVcl needs the class.
			global::Ixvotix.VideoLab.Native.TVLHueVector._LoagVCLLibrary_();
			if( Opened == false )
			{
				// The last argument is true unless the component is outside design mode and inside
				// an update. For example, a constructor that raises m_InUpdate with
				// m_FromDesignMode false passes false.
				OpenVcl( "TVLHueVector", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 )));
			}
			
			// Replaces any earlier pin list with a fresh one before the base class finishes
			// initialising.
			__m_VCL_OutputPins = new OpenWire.Proxy.PinList( this, "OutputPins" );
			Pin.OWPinRegister( OutputPins );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// One slot per buffered property; here Mode is the only one.
			/// </summary>
			public Vcl.VclTmpStorage<HueVectorMode> Mode = new Vcl.VclTmpStorage<HueVectorMode>();
		}
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		public HueVector( IComponent root, bool FormInitSection, bool __unnamed002 ) 
			:
			base( root, FormInitSection, false )
		{
			bool SuccessfullCreation = false;
			try
			{
				// m_InUpdate is raised around initialisation, and that changes the flag handed to
				// OpenVcl. With Opened set to true, OpenVcl is not called at all.
				m_InUpdate ++;
				_VCL_InitializeDefaults( ( root != null ), true );
				m_InUpdate --;
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector( IComponent root, bool FormInitSection ) 
			:
			base( root, FormInitSection, false )
		{
			bool SuccessfullCreation = false;
			try
			{
				m_InUpdate ++;
				// Same as above, but with Opened false, so OpenVcl is called.
				_VCL_InitializeDefaults( ( root != null ), false );
				m_InUpdate --;
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector( bool FormInitSection ) 
			:
			base( FormInitSection )
		{
			bool SuccessfullCreation = false;
			try
			{
				// m_InUpdate is not raised here, so OpenVcl receives true.
				_VCL_InitializeDefaults( FormInitSection, false );
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector( System.ComponentModel.IContainer container ) 
			:
			base( container )
		{
			bool SuccessfullCreation = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( ( container != null ), false );
				m_InUpdate --;
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector( IComponent root ) 
			:
			base( root )
		{
			bool SuccessfullCreation = false;
			try
			{
				m_InUpdate ++;
				_VCL_InitializeDefaults( ( root != null ), false );
				m_InUpdate --;
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector(int x) 
			: 
			base( 100 )
		{
			bool SuccessfullCreation = false;
			try
			{
				// Opened is true, so only the library load, pin list and base defaults run, and no
				// native object is opened.
				_VCL_InitializeDefaults( false, true );
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
		public HueVector()
			: 
			base( 100 )
		{
			bool SuccessfullCreation = false;
			try
			{
				// Opens the native object with default flags: FormInitSection is false and
				// m_InUpdate is not raised.
				_VCL_InitializeDefaults( false, false );
				SuccessfullCreation = true;
			}
			finally
			{
				if( SuccessfullCreation == false )
					base.Dispose( true );
			}
		}
	}
}
