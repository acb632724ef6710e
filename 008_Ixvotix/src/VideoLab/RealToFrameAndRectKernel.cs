/*
 * Wraps two native objects for .NET: a designer component that builds video frames from
 * real-valued input with an output width, height and frame rate, and a rectangular kernel property
 * with a width, a height and float items. Each class keeps a private buffer of property values
 * that stands in for the native object while no handle exists. Getters read the buffer first, then
 * the native property, then a fixed default; setters write to the buffer when it exists or can be
 * created, and otherwise go straight to native. VCL_PopulateStorage snapshots native values into
 * the buffer, VCL_PopulateFromStorage replays buffered values onto the handle and drops the
 * buffer, and VCL_DestroyIntStorge discards the buffer. RealToFrame also owns an output and an
 * input OpenWire pin, created at initialization, registered with OWPinRegister and removed with
 * OWPinDeleted on dispose.
 */
using System;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using Vcl;

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Component over the native TVLRealToFrame object. Every constructor runs
    /// _VCL_InitializeDefaults inside a try whose finally calls base.Dispose(true) if
    /// initialization threw, so a half-built instance releases base resources before the exception
    /// propagates.
    /// </summary>
    [ToolboxItem( true )]
    [Description("Constructs frame from color space real buffers.")]
    [TypeConverter( typeof(Vcl.VCLCopmonentConverter) )]
    [Designer( typeof( Ixvotix.Design.VideoLab.LocalComponentDesigner ) )]
    [ToolboxBitmapAttribute( typeof( Ixvotix.VideoLab.RealToFrame ))]
    public class RealToFrame : VclComponent
    {
        /// <summary>
        /// Source pin wrapper, replaced each time _VCL_InitializeDefaults runs or the OutputPin
        /// setter is used.
        /// </summary>
        OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

        /// <summary>
        /// Sink pin wrapper, replaced each time _VCL_InitializeDefaults runs or the InputPin setter
        /// is used.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin;

        #region .Net Wrapper Code
        /// <summary>
        /// True only while the buffer exists: from its creation by a setter or VCL_PopulateStorage
        /// until VCL_PopulateFromStorage or VCL_DestroyIntStorge removes it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            bool Result = ( __VCL_TMP_Storage__ != null );
            return Result;
        }
		/// <summary>
		/// One slot per buffered property; IsAssigned separates slots filled by a setter or
		/// snapshot from untouched ones, so replay skips properties nobody set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<UInt32> Width;
			public VclTmpStorage<UInt32> Height;
			public VclTmpStorage<UInt32> FramePerSec;
		}
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		
        /// <summary>
        /// Creates a buffer only if none exists, so values already pending in it are kept. With a
        /// handle, the current Width, Height and FramePerSec are saved into it; the getters still
        /// return native values here because the field is null until the assignment below. Without
        /// a handle, the new buffer starts with no slot assigned.
        /// </summary>
        public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					LocalStorage.Width.Set( this.Width );
					LocalStorage.Height.Set( this.Height );
					LocalStorage.FramePerSec.Set( this.FramePerSec );
				}
                __VCL_TMP_Storage__ = LocalStorage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

		/// <summary>
		/// Does nothing to the values unless both a handle and a buffer exist; the base call runs
		/// either way.
		/// </summary>
		public override void VCL_PopulateFromStorage()
        {
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__  != null ) )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so each setter finds no buffer and,
				// with a handle present, writes to the native property; left in place, the setters
				// would only write the values back into the buffer. Example: Width set to 320
				// before a handle existed is buffered, then replayed here as a native Width of
				// 320.
				__VCL_TMP_Storage__ = null;
				if( LocalStorage.Width.IsAssigned() )
					this.Width = LocalStorage.Width.Get();
				if( LocalStorage.Height.IsAssigned() )
					this.Height = LocalStorage.Height.Get();
				if( LocalStorage.FramePerSec.IsAssigned() )
					this.FramePerSec = LocalStorage.FramePerSec.Get();
				var LocalDisposable = LocalStorage as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();
			}
			base.VCL_PopulateFromStorage();
        }
	
        [Category( "OpenWire" )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("The Video Output Pin of the component.")]
        public OpenWire.Proxy.SourcePin OutputPin { 
                get { return __m_VCL_OutputPin; }
                // Builds a new SourcePin named OutputPin around the given value and registers it.
                set 
                { 
                    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
                    OpenWire.Proxy.Pin.OWPinRegister( this.OutputPin );
                }
        }

        [Category( "OpenWire" )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("The Real(double) Input Pin of the component.")]
        public OpenWire.Proxy.SinkPin InputPin { 
                get { return __m_VCL_InputPin; }
                // Builds a new SinkPin named InputPin around the given value and registers it.
                set 
                { 
                    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
                    OpenWire.Proxy.Pin.OWPinRegister( this.InputPin );
                }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Desired Width of the output frame.")]
        [DefaultValue(240)]
        [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(UITypeEditor ))]
        public UInt32 Width
        { 
            get
            {
				// A buffered value wins over the native property. 240 is returned only with
				// neither a buffered value nor a handle, and it must match DefaultValue(240) so the
				// designer treats the unset value as the default.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
					return __VCL_TMP_Storage__.Width.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Width" );
				return 240;
            }
            // Three cases: with no handle and no buffer, a buffer is created and the value stored;
            // with a buffer present, handle or not, the value goes into it; only with a handle and
            // no buffer does it reach the native Width. No range check is made here.
            set 
            {
                if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );
				else
                	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Width", value );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Desired Height of the output frame.")]
        [DefaultValue(180)]
        [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(UITypeEditor ))]
        public UInt32 Height
        { 
            // Same order as Width: an assigned buffered value, then the native Height, then 180,
            // matching DefaultValue(180).
            get
            {
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
					return __VCL_TMP_Storage__.Height.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Height" );
				return 180;
            }
            // Same three cases as the Width setter, for Height.
            set 
            {
                if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );
				else
                	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Height", value );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Desired output frame rate.")]
        [DefaultValue(30)]
        [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(UITypeEditor ))]
        public UInt32 FramePerSec
        { 
            // Same order as Width: an assigned buffered value, then the native FramePerSec, then
            // 30, matching DefaultValue(30).
            get
            {
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FramePerSec.IsAssigned() )
					return __VCL_TMP_Storage__.FramePerSec.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "FramePerSec" );
				return 30;
            }
            // Same three cases as the Width setter, for FramePerSec.
            set 
            {
                if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.FramePerSec.Set( value );
				else
                	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "FramePerSec", value );
            }
        }

		/// <summary>
		/// Registers both pins before the base call.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( this.OutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( this.InputPin );
			base._VCL_RegisterPins();
		}

	    /// <summary>
	    /// Removes both pins before the base call.
	    /// </summary>
	    public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( this.OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( this.InputPin );
			base._VCL_UnRegisterPins();
		}

        /// <summary>
        /// Drops buffered values without replaying them, so anything set while no handle existed is
        /// lost unless VCL_PopulateFromStorage ran first.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
			if( __VCL_TMP_Storage__ != null )
			{
				var LocalDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Acts only when m_InUpdate is zero, so calls made while a constructor holds it raised are
        /// ignored. It reruns _VCL_InitializeDefaults with Opened false, which opens the native
        /// object and recreates both pins, then discards the buffer unless FromAddRange is set.
        /// </summary>
        public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        /// <summary>
        /// Order matters: the native library load comes first, then OpenVcl when Opened is false,
        /// with its last argument true in design mode or when m_InUpdate is zero. The pins are
        /// created only after that, and base initialization is always passed Opened true.
        /// </summary>
        protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
        {
			Ixvotix.VideoLab.Native.TVLRealToFrame._LoagVCLLibrary_();
            if( !Opened )
                OpenVcl( "TVLRealToFrame", FormInitSection, ( m_FromDesignMode ) || ( m_InUpdate == 0 ) );
			
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" ); OpenWire.Proxy.Pin.OWPinRegister( this.OutputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" ); OpenWire.Proxy.Pin.OWPinRegister( this.InputPin );
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        /// <summary>
        /// Passes Opened true, so this constructor makes no OpenVcl call, though both pins are
        /// still created; initialization gets root != null as FormInitSection, while the parameter
        /// itself goes to the base constructor.
        /// </summary>
        public RealToFrame( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : 
            base( root, FormInitSection, false ) 
        {
            bool __Exception = true;
            try
            {
                // m_InUpdate is raised by one around initialization, which makes MakeVCLInstance
                // ignore calls made meanwhile and feeds the m_InUpdate == 0 term of OpenVcl's last
                // argument.
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), true );
                --m_InUpdate;
                __Exception = false;
            }
            finally
            {
                // On any exception __Exception is still true, so base.Dispose(true) runs and the
                // exception then propagates; the caller never receives the instance.
                if( __Exception )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Same as the three-argument form but with Opened false, so the native object is opened
        /// here.
        /// </summary>
        public RealToFrame( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : 
            base( root, FormInitSection, false ) 
        {
            bool __Exception = true;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// m_InUpdate is not raised here, and FormInitSection passes straight through to
        /// initialization.
        /// </summary>
        public RealToFrame( [MarshalAs(UnmanagedType.U1)] bool FormInitSection) :
            base( FormInitSection ) 
        {
            bool __Exception = true;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Initialization is told FormInitSection only when container is non-null.
        /// </summary>
        public RealToFrame(System.ComponentModel.IContainer container)
            : base( container )
        {
            bool __Exception = true;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( container != null ), false );
                --m_InUpdate;
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        public RealToFrame( System.ComponentModel.IComponent root ) :
            base( root ) 
        {
            bool __Exception = true;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Calls base(100) and passes Opened true, so no OpenVcl call happens here.
        /// </summary>
        public RealToFrame( int x ) :
            base( 100 ) 
        {
            bool __Exception = true;
            try
            {
                _VCL_InitializeDefaults( false, true );
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        /// <summary>
        /// Calls base(100), then a full initialization that opens the native object, with
        /// m_InUpdate not raised.
        /// </summary>
        public RealToFrame( ) :
            base( 100 ) 
        {
            bool __Exception = true;
            try
            {
                _VCL_InitializeDefaults( false, false );
                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
        }

        #region .Net Wrapper Dispose Pattern
        /// <summary>
        /// Skipped entirely once disposed. Pins are unregistered with OWPinDeleted before their
        /// wrappers are disposed, and the buffer and each pin are disposed only when they implement
        /// IDisposable.
        /// </summary>
        private void ReleaseManagedResources()
        {
            // Check to see if Dispose has already been called.
            if( !this.m_IsDisposed )
            {
                if( __VCL_TMP_Storage__ != null )
                {
                    var StorageDisposable = __VCL_TMP_Storage__ as IDisposable;
                    if( StorageDisposable != null )
                        StorageDisposable.Dispose();
                }
                
				OpenWire.Proxy.Pin.OWPinDeleted( this.OutputPin );
                OpenWire.Proxy.Pin.OWPinDeleted( this.InputPin );
                
                var OutputDisposable = __m_VCL_OutputPin as IDisposable;
                if( OutputDisposable != null )
                    OutputDisposable.Dispose();
                var InputDisposable = __m_VCL_InputPin as IDisposable;
                if( InputDisposable != null )
                    InputDisposable.Dispose();
            }
        }
        #endregion
        // Dispose( bool disposing ) executes in two distinct scenarios.
        // If disposing equals @true, the method has been called directly
        // or indirectly by a user s code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals @false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            // With disposing true, managed cleanup runs first and base.Dispose(true) sits in
            // finally so it runs even if that cleanup throws; with false, as from a finalizer,
            // only the base runs and no managed fields are touched.
            if( disposing )
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Property object for a rectangular kernel. Width and Height buffer as in RealToFrame, while
    /// the items, the dialog and InternalData work as noted below. It has no pins, its constructors
    /// contain no OpenVcl call, and they create the buffer when the container reports storage.
    /// </summary>
    [Description("Configures the Rectangle Kernel filter.")]
    [ToolboxItem( false )]
    public class RectKernel : VclProperty
    {
        #region .Net Wrapper Code
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            bool Result = ( __VCL_TMP_Storage__ != null );
            return Result;
        }
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<UInt32> Width;
			public VclTmpStorage<UInt32> Height;
		}
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		
        /// <summary>
        /// Same snapshot rule as RealToFrame, for Width and Height only.
        /// </summary>
        public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					LocalStorage.Width.Set( this.Width );
					LocalStorage.Height.Set( this.Height );
				}
                __VCL_TMP_Storage__ = LocalStorage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

		public override void VCL_PopulateFromStorage()
        {
			// Replay as in RealToFrame: the field is cleared first so the setters reach the native
			// Width and Height rather than the buffer.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__  != null ) )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( LocalStorage.Width.IsAssigned() )
					this.Width = LocalStorage.Width.Get();
				if( LocalStorage.Height.IsAssigned() )
					this.Height = LocalStorage.Height.Get();
				var LocalDisposable = LocalStorage as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();
			}
			base.VCL_PopulateFromStorage();
        }
	

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Specifies the Width of the kernel.")]
        [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(UITypeEditor ))]
        public UInt32 Width
        { 
            // Here a present buffer always answers, whether or not Width was set in it, so a new
            // buffer yields what Get returns for an unset slot rather than the native value. With
            // no buffer and no handle the result is 0.
            get
            {
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Width.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Width" );
				return 0;
            }
            set 
            {
                // Same three cases as the RealToFrame setters: buffer created when there is no
                // handle, buffer used when present, native otherwise.
                if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );
				else
                	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Width", value );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Specifies the Height of the kernel.")]
        [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(UITypeEditor ))]
        public UInt32 Height
        { 
            get
            {
				// Same rule as Width: a present buffer answers even for an unset Height; 0 with
				// neither buffer nor handle.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Height.Get();
				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Height" );
				return 0;
            }
            set 
            {
                if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );
				else
                	Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Height", value );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [IndexerName("Items")]
        [Description("Allows access to individual item from the kernel.")]
        public float this[ UInt32 X, UInt32 Y ]
        { 
            // Items are never buffered: each get or set passes the own handle and X, Y straight to
            // the native kernel, with no bounds check against Width or Height here.
            get { return Ixvotix.VideoLab.Native.TVLRectKernel.GetItem( Get_Own_Handle(), X, Y ); }
            set { Ixvotix.VideoLab.Native.TVLRectKernel.SetItem( Get_Own_Handle(), X, Y, value ); }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public override VclBinaryData InternalData
        {
            get
            {
                return fBinaryData;
            }
            // Accepts null; a non-null value has SetOwner called with this instance.
            set
            {
                fBinaryData = value;
                if( fBinaryData != null )
                    fBinaryData.SetOwner( this );
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDialog()
        {
            // Shows the native dialog for the own handle and returns its bool result as is.
            bool Result = Ixvotix.VideoLab.Native.TVLRectKernel.ShowDialog( Get_Own_Handle() );
            return Result;
        }

        /// <summary>
        /// Drops buffered Width and Height without replaying them.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
			if( __VCL_TMP_Storage__ != null )
			{
				var LocalDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			
            base.VCL_DestroyIntStorge();
        }


        /// <summary>
        /// Creates no buffer, so Get_Has_Storage reports false until a setter or
        /// VCL_PopulateStorage creates one.
        /// </summary>
        public RectKernel( int handle ) : base( handle )
        {
        }

        public RectKernel( Vcl.IVclContainer container, int handle, RectKernel other ) :
            base( container, handle, other )
        {
            bool __Exception = true;
            try
            {
				// The buffer is created before copying, so the assignments below land in it rather
				// than on the native object.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other != null )
				{
					// If other buffers, only its assigned slots are copied; otherwise, when other
					// has storage or a handle, both values are read through its getters.
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
							this.Width = other.__VCL_TMP_Storage__.Width.Get();
						if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
							this.Height = other.__VCL_TMP_Storage__.Height.Get();
					}
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0) )
					{
						this.Width = other.Width;
						this.Height = other.Height;
					}
                
					// Runs whichever branch above was taken; the setter calls SetOwner(this) on a
					// non-null value.
					this.InternalData = other.InternalData;
				}

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        /// <summary>
        /// The buffer exists only if the container reports storage.
        /// </summary>
        public RectKernel(Vcl.IVclContainer container, int handle)
            : base(container, handle)
        {
            bool __Exception = true;
            try
            {
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        /// <summary>
        /// Same copy rules as the handle-based form, keyed by property name.
        /// </summary>
        public RectKernel( Vcl.IVclContainer container, string property_name, RectKernel other ) :
            base( container, property_name, other )
        {
            bool __Exception = true;
            try
            {
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other != null )
				{
					if( other.__VCL_TMP_Storage__ != null )
					{
						if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
							this.Width = other.__VCL_TMP_Storage__.Width.Get();
						if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
							this.Height = other.__VCL_TMP_Storage__.Height.Get();
					}
					else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0) )
					{
						this.Width = other.Width;
						this.Height = other.Height;
					}
                
					this.InternalData = other.InternalData;
				}

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        /// <summary>
        /// The buffer exists only if the container reports storage.
        /// </summary>
        public RectKernel(Vcl.IVclContainer container, string property_name)
            : base(container, property_name)
        {
            bool __Exception = true;
            try
            {
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        /// <summary>
        /// The buffer exists only if the container reports storage.
        /// </summary>
        public RectKernel( Vcl.IVclContainer container ) :
            base( container )
        {
            bool __Exception = true;
            try
            {
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        /// <summary>
        /// Always starts with a buffer, as no handle or container is given; Width and Height answer
        /// from it until values are replayed onto a handle.
        /// </summary>
        public RectKernel()
        {
            bool __Exception = true;
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __Exception = false;
            }
            finally
            {
                if( __Exception )
                    base.Dispose( true );
            }
		}

        #region .Net Wrapper Dispose Pattern
        /// <summary>
        /// Returns at once once disposed; there are no pins here, only the buffer, disposed when it
        /// implements IDisposable.
        /// </summary>
        private void ReleaseManagedResources()
        {
            // Check to see if Dispose has already been called.
            if( m_IsDisposed )
                return;
            if( __VCL_TMP_Storage__ != null )
            {
                var StorageDisposable = __VCL_TMP_Storage__ as IDisposable;
                if( StorageDisposable != null )
                    StorageDisposable.Dispose();
            }
        }
        #endregion
        // Dispose( bool disposing ) executes in two distinct scenarios.
        // If disposing equals @true, the method has been called directly
        // or indirectly by a user s code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals @false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            // Same two paths as RealToFrame.Dispose: base.Dispose(true) is in finally so it runs
            // even if the managed cleanup throws.
            if( disposing )
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
