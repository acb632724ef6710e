/*
 * Wraps a native compressor object in a designer-visible component with an OpenWire video input
 * pin, a compressed-data output pin, a DSGraph child and a Compressions collection. Every
 * constructor, and MakeVCLInstance, goes through _VCL_InitializeDefaults. That method loads the
 * native library, opens the native instance unless told it is already open, rebuilds the children
 * and registers both pins. While there is no native handle, Enabled is kept in a temporary storage
 * object; once there is a handle, it is read from or written to the native object by name.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move that value between storage and the native
 * object, and disposal unregisters the pins before disposing the children.
 */
namespace Ixvotix.VideoLab {
    [System.Drawing.ToolboxBitmap(typeof(DSVideoCompressor))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.Description("Compresses the video using DirectShow.")]
    public class DSVideoCompressor : Vcl.VclComponent {
        
        /// <summary>
        /// Holds values set while the native instance has no handle. Null means nothing is pending,
        /// so Enabled is read from the native object or falls back to its default.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        #region Properties
        /// <summary>
        /// Backing field for InputPin. Both the setter and _VCL_InitializeDefaults replace it with
        /// a new pin object rather than updating it.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin;
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The Video Input Pin of the compressor.")]
        public OpenWire.Proxy.SinkPin InputPin { 
            get { 
                OpenWire.Proxy.SinkPin ret = __m_VCL_InputPin;
				return ret;
            }
            set {
                // The assigned value is wrapped in a new SinkPin owned by this component under the
                // name InputPin, and that new pin is the one registered.
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister( InputPin );
            }
        }

        OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
        [System.ComponentModel.Description("The compressed data Output Pin of the compressor.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SourcePin OutputPin { 
            get { 
                OpenWire.Proxy.SourcePin ret = __m_VCL_OutputPin;
				return ret;
            }
            set {
                // As with InputPin, a new SourcePin is built around the assigned value and
                // registered in its place.
                __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
            }
        }

        Ixvotix.AudioLab.DSGraph __m_VCL_Graph;
        [System.ComponentModel.Description("The DirectShow Graph.")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        public Ixvotix.AudioLab.DSGraph Graph { 
            get { 
                Ixvotix.AudioLab.DSGraph ret = __m_VCL_Graph;
				return ret;
            }
            set {
                // The old Graph child is detached before its replacement is built from the
                // assigned value.
                Remove_VCL_Child( __m_VCL_Graph );
                __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph(this, "Graph", value );
            }
        }
        
        DSVideoCompressionItems __m_VCL_Compressions;
        /// <summary>
        /// Serialized as Content, so the designer writes the collection's items. The setter still
        /// rebuilds the collection from the assigned value after removing the old child.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Desired video compression.")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DSVideoCompressionItems Compressions { 
            get { 
                DSVideoCompressionItems ret = __m_VCL_Compressions;
				return ret;
            }
            set {
                Remove_VCL_Child( __m_VCL_Compressions );
                __m_VCL_Compressions = new DSVideoCompressionItems(this, "Compressions", value );
            }
        }
        
        #endregion //Properties
        
        #region JSON_DirectProperties
        /// <summary>
        /// Snapshots the native Enabled value into a new storage object. An existing storage is
        /// left untouched so pending values are not overwritten. With no handle, the new storage
        /// holds no assigned value.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle ) {
            if( __VCL_TMP_Storage__ == null ) {
                __T_VCL_TMP_STORAGE__ local_storage = new __T_VCL_TMP_STORAGE__();
                
                if( Get_Own_Handle() != 0 ) {
                    local_storage.Enabled.Set( this.Enabled );                
                }
                __VCL_TMP_Storage__ = local_storage;
            }    
            base.VCL_PopulateStorage( InvalidateHandle );    
        }
        
        /// <summary>
        /// Applies pending values to the native object once a handle exists. The field is cleared
        /// before the Enabled setter runs so the setter takes its native branch; if the field were
        /// still set, the value would only be written back into storage.
        /// </summary>
        public override void VCL_PopulateFromStorage() {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) ) {
                __T_VCL_TMP_STORAGE__ local_storage = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                // Only a value that was actually set is applied, so an unset Enabled keeps the
                // native object's own value.
                if( local_storage.Enabled.IsAssigned() ) {
                    this.Enabled = local_storage.Enabled.Get();
                }
                
                (local_storage as System.IDisposable)?.Dispose();
            }    
            base.VCL_PopulateFromStorage();    
        }

        /// <summary>
        /// True while values are held in storage waiting to be applied to the native object.
        /// </summary>
        public override bool Get_Has_Storage() {
            bool ret = ( __VCL_TMP_Storage__ != null ) ;
			return ret;
        }
        
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Enables/Disables the compressor.")]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            // Checks three places in order: an assigned stored value, then the native integer
            // property where any nonzero means true, then the default true that matches
            // DefaultValue.
            get
            {
                bool ret;
                if( ( __VCL_TMP_Storage__ != null ) && __VCL_TMP_Storage__.Enabled.IsAssigned() ) {
                    ret = __VCL_TMP_Storage__.Enabled.Get();
                } else if( Get_Own_Handle() != 0 ) {
                    ret = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
                } else
                    ret = true;
				return ret;
            }
            set
            {
                // Without a handle the value has nowhere else to go, so storage is created on the
                // first write. Once storage exists it keeps taking writes, even after a handle
                // appears, until VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Enabled.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
            }
        }
        
        /// <summary>
        /// Per-instance holder for pending property values. IsAssigned on the field tells a value
        /// that was set from one that never was.
        /// </summary>
        class __T_VCL_TMP_STORAGE__ {
            public Vcl.VclTmpStorage<bool> Enabled;
        }
        
        #endregion //JSON_DirectProperties
        
        /// <summary>
        /// Registers both pins with OpenWire, then defers to the base class.
        /// </summary>
        public override void _VCL_RegisterPins() {
            OpenWire.Proxy.Pin.OWPinRegister( InputPin );
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
            base._VCL_RegisterPins();
        }
        
        /// <summary>
        /// Counterpart of _VCL_RegisterPins, reporting both pins as deleted before the base class
        /// runs.
        /// </summary>
        public override void _VCL_UnRegisterPins() {
            OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
            OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
            base._VCL_UnRegisterPins();
        }
        
        /// <summary>
        /// Drops pending values without applying them and has the Graph and Compressions children
        /// do the same. Both children are dereferenced directly, so they must already have been
        /// created by _VCL_InitializeDefaults.
        /// </summary>
        public override void VCL_DestroyIntStorge() {
            if( __VCL_TMP_Storage__ != null ) {
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            __m_VCL_Graph.VCL_DestroyIntStorge();
            __m_VCL_Compressions.VCL_DestroyIntStorge();   
            base.VCL_DestroyIntStorge();
        }
        
        /// <summary>
        /// Runs only when no update is in progress (m_InUpdate is 0). It re-runs initialization
        /// with Opened false so OpenVcl is called, and unless the call comes from AddRange it then
        /// discards any pending stored values.
        /// </summary>
        public override void MakeVCLInstance( bool FromAddRange ) {      
            if( m_InUpdate == 0 ) {
                _VCL_InitializeDefaults( false, false );
            
                if( ! FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

		/// <summary>
		/// Shared setup for every constructor and for MakeVCLInstance. The native library is loaded
		/// first, then the native instance is opened unless the caller says it is already open.
		/// OpenVcl's last argument is false only outside design mode while an update is in
		/// progress. For example, the IContainer constructor raises m_InUpdate to 1, so outside the
		/// designer it passes false.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
            Ixvotix.VideoLab.Native.TVLDSVideoCompressor._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl( "TVLDSVideoCompressor", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );
        
            // Earlier children are removed before new default ones are made, so a repeated call
            // replaces Graph and Compressions rather than leaving the old children attached.
            Remove_VCL_Child( __m_VCL_Graph );
            __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph" );
        
            Remove_VCL_Child( __m_VCL_Compressions );
            __m_VCL_Compressions = new DSVideoCompressionItems( this, "Compressions" );
        
            // Pins are recreated with no value and registered at once.
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
            OpenWire.Proxy.Pin.OWPinRegister( InputPin );
        
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin );      
            
            // Opened is passed as true because this class has already opened the native instance.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }
        
        /// <summary>
        /// Passes Opened true, so OpenVcl is not called. m_InUpdate is raised around
        /// initialization, and the flag is set only after initialization returns; if it throws, the
        /// finally block disposes the base.
        /// </summary>
        public DSVideoCompressor( System.ComponentModel.IComponent root, bool FormInitSection, bool reserved ) : base( root, FormInitSection, false ) {      
            bool LocalStorageExists = false;
            try {          
                ++m_InUpdate;  
                _VCL_InitializeDefaults( root != null, true );
                --m_InUpdate;            
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }                
        }

        /// <summary>
        /// Same pattern but with OpenVcl called. Initialization gets form-init as true whenever a
        /// root is given; FormInitSection itself goes only to the base constructor.
        /// </summary>
        public DSVideoCompressor( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {      
            bool LocalStorageExists = false;
            try {          
                ++m_InUpdate;  
                _VCL_InitializeDefaults( root != null, false );
                --m_InUpdate;            
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }                
        }

		/// <summary>
		/// Passes its own FormInitSection to initialization and leaves m_InUpdate unchanged.
		/// </summary>
		public DSVideoCompressor( bool FormInitSection ) : base( FormInitSection ) { 
            bool LocalStorageExists = false;
            try {     
                _VCL_InitializeDefaults( FormInitSection, false );
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }                
        }
        
        /// <summary>
        /// Initialization counts as form-init whenever a container is supplied.
        /// </summary>
        public DSVideoCompressor( System.ComponentModel.IContainer container ) : base( container ) {      
            bool LocalStorageExists = false;
            try {          
                ++m_InUpdate;  
                _VCL_InitializeDefaults( container != null, false );
                --m_InUpdate;            
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }                
        }
        
        /// <summary>
        /// Same as the IContainer form, with the root deciding form-init.
        /// </summary>
        public DSVideoCompressor( System.ComponentModel.IComponent root ) : base( root ) {      
            bool LocalStorageExists = false;
            try {          
                ++m_InUpdate;  
                _VCL_InitializeDefaults( root != null, false );
                --m_InUpdate;            
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }                
        }
  
        /// <summary>
        /// The argument is ignored. Opened is true, so OpenVcl is skipped, and m_InUpdate is not
        /// raised.
        /// </summary>
        public DSVideoCompressor( int unused ) : base( 100 ) {
            bool LocalStorageExists = false;
            try {
                _VCL_InitializeDefaults( false, true );
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }            
		}
		
		/// <summary>
		/// No form-init section; the native instance is opened during initialization.
		/// </summary>
		public DSVideoCompressor() : base( 100 ) {
            bool LocalStorageExists = false;
            try {
                _VCL_InitializeDefaults( false, false );
                LocalStorageExists = true;
            } finally {
                if( ! LocalStorageExists )
                    base.Dispose( true );
            }            
		}
        /// <summary>
        /// Does nothing once disposed. Otherwise both pins are reported deleted to OpenWire before
        /// the children and the pin objects are disposed.
        /// </summary>
        private void _Destroy() {
            if( m_IsDisposed )
                return;

            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

            OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
            OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );

            (__m_VCL_Graph as System.IDisposable)?.Dispose();
            (__m_VCL_Compressions as System.IDisposable)?.Dispose();
            (__m_VCL_InputPin as System.IDisposable)?.Dispose();
            (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
        }

        /// <summary>
        /// _Destroy runs inside try so base.Dispose(true) happens even if it throws. On the
        /// finalizer path only the base is disposed and the children are left alone.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                try {
                    _Destroy();
                } finally {
                    base.Dispose( true );
                }
            } else
                base.Dispose( false );
        }
    }
}
