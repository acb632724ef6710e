/*
 * Wraps a native video compressor object, reached through a handle, as a designer component. It
 * exposes three OpenWire pins (video input, compressed output, enable), a collection of
 * compressions and an Enabled flag. When no handle exists, Enabled is held in a temporary storage
 * object. VCL_PopulateStorage captures the native value into that storage, and
 * VCL_PopulateFromStorage writes it back once a handle exists and then drops the storage. Every
 * constructor calls _VCL_InitializeDefaults, which loads the library, opens the native object
 * unless told it is already open, rebuilds the collection, and creates and registers the pins.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using OpenWire;
using Ixvotix.VideoLab.Native;
using OpenWire.Proxy;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
[Description("Compresses the video.")]
[ToolboxBitmap(typeof(VideoCompressor))]
[ TypeConverter( typeof( Vcl.VCLCopmonentConverter ) ) ]
[ System.ComponentModel.Designer( typeof( Ixvotix.Design.VideoLab.LocalComponentDesigner ) ) ]
[ ToolboxItem( true ) ]
	public class VideoCompressor 	: 	
		Vcl.VclComponent
	{

		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		private OpenWire.Proxy.SinkPin __m_VCL_EnablePin;
		/// <summary>
		/// Holds pending property values while the native object cannot take them; only Enabled is
		/// kept here.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Enabled;
		}
		/// <summary>
		/// When null, Enabled is read from and written to the native handle directly.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		
		/// <summary>
		/// Reports whether pending values are currently held instead of being applied to the native
		/// object.
		/// </summary>
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		override public bool Get_Has_Storage()
		{
			bool VCL_Storage_Field = (__VCL_TMP_Storage__ != null);
			return VCL_Storage_Field;
		}
		
		/// <summary>
		/// Creates the storage only once, so repeated calls keep the first captured values; the
		/// call is always forwarded to the base class.
		/// </summary>
		override public void VCL_PopulateStorage( [ MarshalAs( UnmanagedType.U1 ) ] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				// Without a handle the storage starts empty, so the Enabled getter falls back to
				// its default of true.
				if( Get_Own_Handle() != 0)
				{
					// The field is still null at this point, so the Enabled getter reads the live
					// native property rather than the empty storage.
					VCL_TMP_Storage__.Enabled.Set( Enabled );
				}
				// The storage is assigned only after it is filled; assigning it earlier would make
				// the getter above read the empty storage.
				__VCL_TMP_Storage__ = VCL_TMP_Storage__;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		override public void VCL_PopulateFromStorage()
		{
			// Pending values are applied only once a native handle exists; otherwise the storage
			// is kept for a later call.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage__ = __VCL_TMP_Storage__;
				// The field is cleared before Enabled is assigned, so the setter writes the native
				// property instead of storing the value again.
				__VCL_TMP_Storage__ = null;
				// An unassigned value leaves the native property as it is.
				if( VCL_TMP_Storage__.Enabled.IsAssigned() )
				{
					Enabled = VCL_TMP_Storage__.Enabled.Get();
				}
				IDisposable vObject = VCL_TMP_Storage__ as IDisposable;
				if( vObject != null )
				{
					vObject.Dispose();
				}
			}
			
			base.VCL_PopulateFromStorage();
		}

		private VideoCompressionItems __m_VCL_Compressions = null;

		[Description("The Video Input Pin of the compressor.")]
		[Category("OpenWire")]
		[Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)] 
		public OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				OpenWire.Proxy.SinkPin vVCL_Field = __m_VCL_InputPin;
				return vVCL_Field;
			}
			set
			{
				// Each assignment wraps the given value in a new pin bound to this component under
				// the fixed name, then registers it; the getter just returns the current pin.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)] 
		[Category("OpenWire")]
		[Description("The compressed data Output Pin of the compressor.")]
		[Browsable(true)]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				OpenWire.Proxy.SourcePin vVCL_Field = __m_VCL_OutputPin;
				return vVCL_Field;
			}
			set
			{
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		[Category("OpenWire")]
		[Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)] 
		[Description("The enable pin of the component.")]
		public OpenWire.Proxy.SinkPin EnablePin
		{
			get
			{
				OpenWire.Proxy.SinkPin vVCL_Field = __m_VCL_EnablePin;
				return vVCL_Field;
			}
			set
			{
				__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)] 
		[Browsable(true)]
		[Description("Desired video compression.")]
		public VideoCompressionItems Compressions
		{
			get
			{
				VideoCompressionItems vVCL_Field = __m_VCL_Compressions;
				return vVCL_Field;
			}
			set
			{
				// The old collection is detached from this component's children before a new one
				// is built from the assigned value.
				Remove_VCL_Child( __m_VCL_Compressions );
				__m_VCL_Compressions = new VideoCompressionItems(this, "Compressions", value);
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)] 
		[Description("Enables/Disables the compressor.")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public bool Enabled
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get
			{
				// Pending values take precedence over the native component; with neither a handle
				// nor a stored value the result is true, matching DefaultValue(true).
				bool vVCL_Field;
				// A pending value takes precedence over the native one. With neither a pending
				// value nor a handle, the getter returns true.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
				{
					vVCL_Field = __VCL_TMP_Storage__.Enabled.Get();
				}
				else
					if( Get_Own_Handle() != 0)
						vVCL_Field = ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0);
					else
						vVCL_Field = true;
				
				return vVCL_Field;
			}
			[ param: MarshalAs( UnmanagedType.U1 ) ]
			set
			{
				// Storage is created on demand only when there is no handle. When storage exists,
				// even alongside a handle after VCL_PopulateStorage, the value goes there.
				// Otherwise it is written natively as 1 or 0. Example: setting false before a
				// handle exists stores false, and a later VCL_PopulateFromStorage writes it as 0.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Enabled.Set( value );
				}
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
			}
		}

#region OpenWire
		
			/// <summary>
			/// Registers all three pins before the base class registers its own.
			/// </summary>
			override public void _VCL_RegisterPins()
			{
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
				OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
				base._VCL_RegisterPins();
			}

			override public void _VCL_UnRegisterPins()
			{
				OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
				OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
				OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
				base._VCL_UnRegisterPins();
			}

#endregion OpenWire
		
#region VCL Structure Management

		/// <summary>
		/// Discards pending values without applying them to the native object, then clears the
		/// collection's own storage and the base storage.
		/// </summary>
		override public void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable vObject = __VCL_TMP_Storage__ as IDisposable;
				if( vObject != null )
					vObject.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_Compressions.VCL_DestroyIntStorge();
				
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Acts only outside an update (m_InUpdate of 0). It re-runs initialization, which opens
		/// the native object, and discards pending storage unless the call comes from an AddRange.
		/// </summary>
		override public void MakeVCLInstance( [ MarshalAs( UnmanagedType.U1 ) ] bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( FromAddRange == false )
					VCL_DestroyIntStorge();
			}
		}
		

#endregion VCL Structure Management

#region ClassInit

		protected void _VCL_InitializeDefaults( [ MarshalAs( UnmanagedType.U1 ) ] bool FormInitSection, [ MarshalAs( UnmanagedType.U1 ) ] bool Opened )
		{
			TVLVideoCompressor._LoagVCLLibrary_();
			
			// The third argument is false only when not in design mode and inside an update.
			// Example: a runtime construction that has raised m_InUpdate to 1 passes false.
			if( !Opened )
				OpenVcl( "TVLVideoCompressor", FormInitSection, (( m_FromDesignMode == false )&&( m_InUpdate != 0 )) == false );
				
			// The collection and all three pins are replaced with fresh instances on each
			// initialization, so earlier pin objects are no longer referenced by this component.
			Remove_VCL_Child( __m_VCL_Compressions );
			__m_VCL_Compressions = new VideoCompressionItems(this, "Compressions");
			
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			
			__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin" );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
	
			// The base receives Opened as true because the native object was already opened at
			// this level when required.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
#endregion ClassInit

#region 'Structors

		/// <summary>
		/// Passes Opened as true, so no native object is opened here; the init section flag is
		/// taken from whether root is null, not from the FormInitSection argument.
		/// </summary>
		public VideoCompressor(System.ComponentModel.IComponent root, [ MarshalAs( UnmanagedType.U1 ) ] bool FormInitSection, [ MarshalAs( UnmanagedType.U1 ) ] bool __unnamed002) :
				base(root, FormInitSection, false)
		{
			bool Failed = true;
			try
			{
				// m_InUpdate is raised during initialization, which affects the OpenVcl argument
				// and keeps MakeVCLInstance inactive until it is lowered.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Failed = false;
			}
			finally
			{
				// If initialization throws, Failed stays true and the base is disposed before the
				// exception propagates.
				if( Failed )
					base.Dispose( true );
			}
		}		

		public VideoCompressor(System.ComponentModel.IComponent root, [ MarshalAs( UnmanagedType.U1 ) ] bool FormInitSection) :
				base(root, FormInitSection, false)
		{
			bool Failed = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}		
		
		/// <summary>
		/// Does not raise m_InUpdate, so OpenVcl receives true as its third argument.
		/// </summary>
		public VideoCompressor( [ MarshalAs( UnmanagedType.U1 ) ] bool FormInitSection) : base(FormInitSection)
		{
			bool Failed = true;
			try
			{			
				_VCL_InitializeDefaults( FormInitSection, false );
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}		
		
		public VideoCompressor(System.ComponentModel.IContainer container) : base(container)
		{
			bool Failed = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}

		public VideoCompressor(System.ComponentModel.IComponent root ) : base(root)
		{
			bool Failed = true;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Passes Opened as true, so initialization skips OpenVcl; the argument x is not read.
		/// </summary>
		public VideoCompressor( int x ) : base(100)
		{
			bool Failed = true;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Initializes with both flags false, so the native object is opened outside an update.
		/// </summary>
		public VideoCompressor() : base(100)
		{
			bool Failed = true;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Failed = false;
			}
			finally
			{
				if( Failed )
					base.Dispose( true );
			}
		}

#endregion 'Structors

        /// <summary>
        /// Does nothing once m_IsDisposed is set. Otherwise it disposes the storage, unregisters
        /// the pins, and then disposes the collection and each pin.
        /// </summary>
        void ReleaseResources()
        {
			if( m_IsDisposed )
				return;
				
            if( __VCL_TMP_Storage__ != null )
            {
                IDisposable vObject = __VCL_TMP_Storage__ as IDisposable;
                if( vObject != null )
                    vObject.Dispose();
            }
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
			{
				IDisposable vObject = __m_VCL_Compressions;
				if( vObject != null )
					vObject.Dispose();
			}
            {
                IDisposable vObject = __m_VCL_InputPin as IDisposable;
                if( vObject != null )
                    vObject.Dispose();
            }
            {
                IDisposable vObject = __m_VCL_OutputPin as IDisposable;
                if( vObject != null )
                    vObject.Dispose();
            }
            {
                IDisposable vObject = __m_VCL_EnablePin as IDisposable;
                if( vObject != null )
                    vObject.Dispose();
            }
        }
		
        /// <summary>
        /// A false Disposing reaches only the base. A true one releases owned resources first, and
        /// the finally block makes sure the base is disposed even if the release throws.
        /// </summary>
        protected override void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool Disposing )
        {
			if( !Disposing )
			{
				base.Dispose( Disposing );
				return;
			}
				
            try
            {
                ReleaseResources();
            }
			finally
            {
                base.Dispose( true );
            }
        }

	}
}
