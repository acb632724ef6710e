/*
 * Wraps a native video decompressor reached through a handle, exposing its settings and three pins
 * to the .NET component model. Each of the four settings reads through the same three-way choice:
 * a pending value in the temporary storage object, else the native property on the open handle,
 * else a fixed default. Values set while no handle is open are kept in that storage and pushed to
 * the native side by VCL_PopulateFromStorage once a handle exists, while VCL_PopulateStorage
 * copies native values into storage. Constructors and MakeVCLInstance go through
 * _VCL_InitializeDefaults, which may open the native instance and then rebuilds the pins and the
 * decompression list; Dispose releases them.
 */
using System;
using se = System.ComponentModel;
using sp = System.Runtime.InteropServices;
using dn = Vcl.Native;
using pr = OpenWire.Proxy;
using Ixvotix.VideoLab.Native;
using Vcl.Native;
using OpenWire.Proxy;
using Vcl;


namespace Ixvotix.VideoLab
{
    [se::ToolboxItem(true), se::TypeConverter(typeof(Vcl.VCLCopmonentConverter)), System.Drawing.ToolboxBitmap(typeof(VideoDecompressor))]
    [System.ComponentModel.Description("Decompresses compressed video.")]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    public class VideoDecompressor : VclComponent
    {
        /// <summary>
        /// Pin wrappers; each is replaced by a fresh object whenever its property is assigned or
        /// _VCL_InitializeDefaults runs.
        /// </summary>
        private pr.SourcePin	__m_VCL_OutputPin;
        private pr.SinkPin	__m_VCL_InputPin;
        private pr.SinkPin	__m_VCL_EnablePin;
        /// <summary>
        /// Holds property values while they cannot go to the native handle. Each slot records
        /// whether it was assigned, so only values actually set are later pushed to the native
        /// side.
        /// </summary>
        class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Enabled;
            public Vcl.VclTmpStorage<int> Width;
            public Vcl.VclTmpStorage<int> Height;
            public Vcl.VclTmpStorage<VideoFormat> VideoFormat;
        };

        /// <summary>
        /// Null means setters write straight to the native handle; non-null means every setter
        /// writes here instead, even when a handle exists.
        /// </summary>
        private VideoDecompressor.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        /// <summary>
        /// Child collection of decompression entries, rebuilt by _VCL_InitializeDefaults and by its
        /// own setter.
        /// </summary>
        private VideoCompressionItems	__m_VCL_Decompressions;
        [return: sp::MarshalAs(sp::UnmanagedType.U1)]
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
        public override void VCL_PopulateStorage([sp::MarshalAs(sp::UnmanagedType.U1)] bool InvalidateHandle)
        {
            // An existing storage is kept as is, so values already pending are not overwritten by
            // a new snapshot.
            if( __VCL_TMP_Storage__ == null )
            {
            	VideoDecompressor.__T_VCL_TMP_STORAGE__ Storage = new VideoDecompressor.__T_VCL_TMP_STORAGE__();
            	// Without a handle the new storage stays empty and the getters keep falling back
            	// to their defaults.
            	if( this.Get_Own_Handle() != 0 )
            	{
            		// The field is still null here, so these getters read the native properties
            		// rather than the storage being filled.
            		Storage.Enabled.Set( this.Enabled );
            		Storage.Width.Set( this.Width );
            		Storage.Height.Set( this.Height );
            		Storage.VideoFormat.Set( this.VideoFormat );
            	}
            	__VCL_TMP_Storage__ = Storage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }
        public override void VCL_PopulateFromStorage()
        {
            // Storage is applied only once a handle exists; without one it stays in place and the
            // getters keep using it.
            if( ( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
            	VideoDecompressor.__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
            	// Clearing the field before applying is what makes the setters below write to the
            	// native handle; left set, each setter would put the value straight back into this
            	// same storage.
            	__VCL_TMP_Storage__ = null;
            	// Unassigned slots are skipped, so the native side keeps its own value for any
            	// setting never changed.
            	if( Storage.Enabled.IsAssigned() )
            		this.Enabled = Storage.Enabled.Get();
            	if( Storage.Width.IsAssigned() )
            		this.Width = Storage.Width.Get();
            	if( Storage.Height.IsAssigned() )
            		this.Height = Storage.Height.Get();
            	if( Storage.VideoFormat.IsAssigned() )
            		this.VideoFormat = Storage.VideoFormat.Get();
            	( Storage as IDisposable )?.Dispose();
            }
            base.VCL_PopulateFromStorage();
        }
        [se::Description("The Video Output Pin of the decompressor.")]
        [se::Browsable(true)]
        [se::Category("OpenWire"), se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public SourcePin OutputPin
        {
        	get { return __m_VCL_OutputPin; }
        	set 
        	{
        		// The assigned value is not stored directly; a new SourcePin is built around it
        		// under the name "OutputPin" and then registered.
        		__m_VCL_OutputPin = new pr.SourcePin(this, "OutputPin", value);
        		pr.Pin.OWPinRegister(OutputPin);
        	}
         }
        [se::Description("The Compressed Video Input Pin of the decompressor.")]
        [se::Browsable(true)]
        [se::Category("OpenWire"), se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public SinkPin InputPin
        {
        	get { return __m_VCL_InputPin; }
        	set 
        	{
        		__m_VCL_InputPin = new pr.SinkPin(this, "InputPin", value);
        		pr.Pin.OWPinRegister(InputPin);
        	}
         }
        [se::Description("The enable pin of the component.")]
        [se::Browsable(true)]
        [se::Category("OpenWire"), se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public SinkPin EnablePin
        {
        	get { return __m_VCL_EnablePin; }
        	set 
        	{
        		__m_VCL_EnablePin = new pr.SinkPin(this, "EnablePin", value);
        		pr.Pin.OWPinRegister(EnablePin);
        	}
         }
        [se::Description("Desired video decompression.")]
        [se::Browsable(true)]
        [se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Content)]
        public VideoCompressionItems Decompressions
        {
        	get { return __m_VCL_Decompressions; }
        	set 
        	{
        		// The old list is removed as a child before its replacement is built from the
        		// assigned value.
        		Remove_VCL_Child(__m_VCL_Decompressions);
        		__m_VCL_Decompressions = new VideoCompressionItems(this, "Decompressions", value);
        	}
         }
        [se::Description("Enables/Disables the decompressor.")]
        [se::DefaultValue(true), System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [se::Browsable(true)]
        [se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
        	[return:sp::MarshalAs(sp::UnmanagedType.U1)]
        	get
        	{
        		// Lookup order is pending storage, then the native property, then the default; for
        		// example, before any handle, an assigned false is returned from storage, and an
        		// unassigned slot yields true.
        		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
        			return __VCL_TMP_Storage__.Enabled.Get();
        			
        		if( Get_Own_Handle() != 0 )
        			return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled") != 0;
        			
        		return true;
        	}
        	
        	[param:sp::MarshalAs(sp::UnmanagedType.U1)]
        	set 
        	{
        		// With no handle and no storage, storage is created so the value is kept until a
        		// handle exists; once storage exists, it takes the value even if a handle is open.
        		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        			__VCL_TMP_Storage__ = new VideoDecompressor.__T_VCL_TMP_STORAGE__();
        			
        		if( __VCL_TMP_Storage__ != null )
        		{
        			__VCL_TMP_Storage__.Enabled.Set( value );
        			return;
        		}
        		
        		// Reached only with no storage, which means a handle was open; true is sent as 1
        		// and false as 0.
        		dn.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );

        	}
        }
        [se::Description("Desired width of the produced video frame.")]
        [se::DefaultValue(240), System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [se::Browsable(true)]
        [se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public int Width
        {
        	get
        	{
        		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
        			return __VCL_TMP_Storage__.Width.Get();
        			
        		if( Get_Own_Handle() != 0 )
        			return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width") ;
        			
        		// Matches the DefaultValue of 240 declared for this property.
        		return 240;
        	}
        	
        	set 
        	{
        		// Example: setting 320 before a handle exists creates storage and records 320; the
        		// getter then returns 320, and VCL_PopulateFromStorage later sends 320 to the
        		// native "Width" property.
        		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        			__VCL_TMP_Storage__ = new VideoDecompressor.__T_VCL_TMP_STORAGE__();
        			
        		if( __VCL_TMP_Storage__ != null )
        		{
        			__VCL_TMP_Storage__.Width.Set( value );
        			return;
        		}

        		dn.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );

        	}
        }
        [se::Description("Desired height of the produced video frame.")]
        [se::DefaultValue(180), System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [se::Browsable(true)]
        [se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public int Height
        {
        	get
        	{
        		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
        			return __VCL_TMP_Storage__.Height.Get();
        			
        		if( Get_Own_Handle() != 0 )
        			return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height") ;
        			
        		// Matches the DefaultValue of 180 declared for this property.
        		return 180;
        	}
        	
        	set 
        	{
        		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        			__VCL_TMP_Storage__ = new VideoDecompressor.__T_VCL_TMP_STORAGE__();
        			
        		if( __VCL_TMP_Storage__ != null )
        		{
        			__VCL_TMP_Storage__.Height.Set( value );
        			return;
        		}
        		
        		Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", value );

        	}
        }
        [se::Description("Desired video format of the output - RGB24 or YUY2.")]
        [se::DefaultValue(VideoFormat.RGB24), System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [se::Browsable(true)]
        [se::DesignerSerializationVisibility(se::DesignerSerializationVisibility.Visible)]
        public VideoFormat VideoFormat
        {
        	get
        	{
        		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.VideoFormat.IsAssigned() )
        			return __VCL_TMP_Storage__.VideoFormat.Get();
        			
        		if( Get_Own_Handle() != 0 )
        			return (VideoFormat)Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "VideoFormat") ;
        			
        		// The same value as DefaultValue(VideoFormat.RGB24).
        		return VideoFormat.RGB24;
        	}
        	
        	set 
        	{
        		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        			__VCL_TMP_Storage__ = new VideoDecompressor.__T_VCL_TMP_STORAGE__();
        			
        		if( __VCL_TMP_Storage__ != null )
        		{
        			__VCL_TMP_Storage__.VideoFormat.Set( value );
        			return;
        		}
        		
        		// The enum is sent as its underlying integer.
        		Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "VideoFormat", (int) value );

        	}
        }
        public override void _VCL_RegisterPins()
        {
            pr.Pin.OWPinRegister( OutputPin );
            pr.Pin.OWPinRegister( InputPin );
            pr.Pin.OWPinRegister( EnablePin );
            base._VCL_RegisterPins();
        }
        public override void _VCL_UnRegisterPins()
        {
            // Mirrors _VCL_RegisterPins, deleting the same three pins before the base class does
            // its own.
            pr.Pin.OWPinDeleted( OutputPin );
            pr.Pin.OWPinDeleted( InputPin );
            pr.Pin.OWPinDeleted( EnablePin );
            base._VCL_UnRegisterPins();
        }
        public override void VCL_DestroyIntStorge()
        {
            // Pending values are discarded here without being sent to the native side.
            if( __VCL_TMP_Storage__ != null )
            {
            	( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
            	__VCL_TMP_Storage__ = null;
            }
            
        	// The decompression list is asked to drop its own storage as well before the base
        	// class runs.
        	__m_VCL_Decompressions.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
       public override void  MakeVCLInstance([sp::MarshalAs(sp::UnmanagedType.U1)] bool FromAddRange)
       {
           // Constructors raise m_InUpdate while initialising, so calls made during construction
           // return here without reinitialising.
           if( m_InUpdate != 0 )
               return ;
           _VCL_InitializeDefaults( false, false );
           // When called from an add-range operation the pending storage is kept.
           if( !FromAddRange )
               VCL_DestroyIntStorge();
       }

        protected void _VCL_InitializeDefaults([sp::MarshalAs(sp::UnmanagedType.U1)] bool FormInitSection, [sp::MarshalAs(sp::UnmanagedType.U1)] bool Opened)
        {

            // The native library is loaded before any attempt to open the native component.
            TVLVideoDecompressor._LoagVCLLibrary_();
            if( !Opened )
            
                this.OpenVcl(  "TVLVideoDecompressor", FormInitSection, !( ( !m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
        	// Pins are rebuilt and registered on every call, replacing whatever wrappers existed.
        	__m_VCL_OutputPin = new pr.SourcePin(this, "OutputPin");
        	pr.Pin.OWPinRegister(OutputPin);
        	__m_VCL_InputPin = new pr.SinkPin(this, "InputPin");
        	pr.Pin.OWPinRegister(InputPin);
        	__m_VCL_EnablePin = new pr.SinkPin(this, "EnablePin");
        	pr.Pin.OWPinRegister(EnablePin);
        	Remove_VCL_Child(__m_VCL_Decompressions);
        	__m_VCL_Decompressions = new VideoCompressionItems(this, "Decompressions");

            // Always passes true for Opened, so the base class does not open its own native
            // instance.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        public VideoDecompressor( System.ComponentModel.IComponent root, [sp::MarshalAs(sp::UnmanagedType.U1)] bool FormInitSection, [sp::MarshalAs(sp::UnmanagedType.U1)] bool __unnamed002) : base(root, FormInitSection, false) 
        {
            // bOk stays false if initialisation throws, which makes the finally block dispose the
            // partly built component.
            bool bOk = false;
            try
            {
            	// Raising m_InUpdate for the duration makes MakeVCLInstance return early and feeds
            	// into the flag passed to OpenVcl.
            	++m_InUpdate;
            	// Opened is true here, so OpenVcl is skipped and only the pins and list are
            	// rebuilt.
            	_VCL_InitializeDefaults( root != null, true );
            	--m_InUpdate;
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        public VideoDecompressor( System.ComponentModel.IComponent root, [sp::MarshalAs(sp::UnmanagedType.U1)] bool FormInitSection) : base(root, FormInitSection, false) 
        {
            bool bOk = false;
            try
            {
            	++m_InUpdate;
            	_VCL_InitializeDefaults( root != null, false );
            	--m_InUpdate;
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        /// <summary>
        /// Unlike the root and container constructors, m_InUpdate is not raised here.
        /// </summary>
        public VideoDecompressor([sp::MarshalAs(sp::UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection) 
        {
            bool bOk = false;
            try
            {
            	_VCL_InitializeDefaults( FormInitSection, false );
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        public VideoDecompressor(System.ComponentModel.IContainer container) : base( container ) 
        {
            bool bOk = false;
            try
            {
            	++m_InUpdate;
            	_VCL_InitializeDefaults( container != null, false );
            	--m_InUpdate;
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        public VideoDecompressor(System.ComponentModel.IComponent root) : base( root ) 
        {
            bool bOk = false;
            try
            {
            	++m_InUpdate;
            	_VCL_InitializeDefaults( root != null, false );
            	--m_InUpdate;
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        /// <summary>
        /// The argument x is not used; Opened is passed as true, so no native instance is opened.
        /// </summary>
        public VideoDecompressor(int x) : base(100) 
        {
            bool bOk = false;
            try
            {
            	_VCL_InitializeDefaults( false, true );
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        /// <summary>
        /// Opens the native instance straight away, since neither flag is set.
        /// </summary>
        public VideoDecompressor() : base(100) 
        {
            bool bOk = false;
            try
            {
            	_VCL_InitializeDefaults( false, false );
            	bOk = true;
            }
            finally
            {
            	if( !bOk )
            		base.Dispose( true );
            }
        }
        void DisposeManaged()
        {
            // A second dispose returns here, so pins are not deleted twice.
            if( m_IsDisposed )
                return ;

            if( __VCL_TMP_Storage__ != null )
            	( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
            // Pins are deleted from the pin registry before their wrapper objects are disposed.
            pr.Pin.OWPinDeleted( OutputPin );
            pr.Pin.OWPinDeleted( InputPin );
            pr.Pin.OWPinDeleted( EnablePin );
            ( __m_VCL_OutputPin as IDisposable )?.Dispose();
            ( __m_VCL_InputPin as IDisposable )?.Dispose();
            ( __m_VCL_EnablePin as IDisposable )?.Dispose();
            ( __m_VCL_Decompressions as IDisposable )?.Dispose();
        }
        /// <summary>
        /// With disposing true, managed parts are released first and the base class runs in the
        /// finally block even if that throws; with false only the base class runs.
        /// </summary>
        protected override void Dispose([sp::MarshalAs(sp::UnmanagedType.U1)] bool disposing)
        {
            if( disposing )
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
