/*
 * Wraps a native decompressor object in a designer-visible component with an OpenWire
 * compressed-video input pin, a video output pin, a DSGraph child and a Decompressions collection
 * of type DSVideoCompressionItems. Every constructor, and MakeVCLInstance, goes through
 * _VCL_InitializeDefaults. That method loads the native library, opens the native instance unless
 * told it is already open, rebuilds the children and registers both pins. Width and Height, the
 * desired output frame size, are kept in a temporary storage object while there is no native
 * handle and otherwise read or written on the native object as integer properties by name.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move them between storage and the native object.
 */
namespace Ixvotix.VideoLab {
    [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    [System.Drawing.ToolboxBitmap(typeof(DSVideoDecompressor))]
    [System.ComponentModel.Description("Decompresses compressed video using DirectShow.")]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.ToolboxItem(true)]
    public class DSVideoDecompressor : Vcl.VclComponent {

        /// <summary>
        /// Holds Width and Height values set while the native instance has no handle. Null means
        /// nothing is pending, so reads go to the native object or to the defaults.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        #region Properties        
        /// <summary>
        /// Backing field for InputPin. Both the setter and _VCL_InitializeDefaults replace it with
        /// a new pin object.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin;
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The Compressed Video Input Pin of the decompressor.")]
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
        [System.ComponentModel.Description("The Video Output Pin of the decompressor.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SourcePin OutputPin { 
            get { 
                OpenWire.Proxy.SourcePin ret = __m_VCL_OutputPin;
				return ret;
            }
            set {
                // A new SourcePin is built around the assigned value and registered in place of
                // the old one.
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
                // The old Graph child is detached before a new DSGraph is built from the assigned
                // value.
                Remove_VCL_Child( __m_VCL_Graph );
                __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph(this, "Graph", value );
            }
        }

        /// <summary>
        /// Uses the same item type as DSVideoCompressor's Compressions, but under the name
        /// Decompressions.
        /// </summary>
        DSVideoCompressionItems __m_VCL_Decompressions;
        [System.ComponentModel.Description("Desired video decompression.")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Browsable(true)]
        public DSVideoCompressionItems Decompressions { 
            get { 
                DSVideoCompressionItems ret = __m_VCL_Decompressions;
				return ret;
            }
            set {
                // Content serialization means the designer writes the items; this setter rebuilds
                // the collection from the assigned value after removing the old child.
                Remove_VCL_Child( __m_VCL_Decompressions );
                __m_VCL_Decompressions = new DSVideoCompressionItems(this, "Decompressions", value );
            }
        }
        
        #endregion //Properties

        #region JSON_DirectProperties
        /// <summary>
        /// Copies the native Width and Height into a new storage object when none exists. An
        /// existing storage is kept as is so pending values survive. With no handle, the new
        /// storage holds no assigned values.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle ) {
            if( __VCL_TMP_Storage__ == null ) {
                __T_VCL_TMP_STORAGE__ local_storage = new __T_VCL_TMP_STORAGE__();
                
                if( Get_Own_Handle() != 0 ) {
                    local_storage.Width.Set( this.Width );                
                    local_storage.Height.Set( this.Height );                
                }
                __VCL_TMP_Storage__ = local_storage;
            }    
            base.VCL_PopulateStorage( InvalidateHandle );    
        }
        
        /// <summary>
        /// Applies pending sizes to the native object once a handle exists. The field is cleared
        /// first so the Width and Height setters take their native branch instead of writing back
        /// into storage.
        /// </summary>
        public override void VCL_PopulateFromStorage() {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) ) {
                __T_VCL_TMP_STORAGE__ local_storage = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                // Each dimension is applied only if it was set. For example, if only Width = 320
                // was set before the handle existed, only Width is pushed and the native Height is
                // left as it was.
                if( local_storage.Width.IsAssigned() ) {
                    this.Width = local_storage.Width.Get();
                }
                if( local_storage.Height.IsAssigned() ) {
                    this.Height = local_storage.Height.Get();
                }
                
                (local_storage as System.IDisposable)?.Dispose();
            }    
            base.VCL_PopulateFromStorage();    
        }

        /// <summary>
        /// True while sizes are held in storage waiting to be applied to the native object.
        /// </summary>
        public override bool Get_Has_Storage() {
            bool ret = ( __VCL_TMP_Storage__ != null ) ;
			return ret;
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(240)]
        [System.ComponentModel.Description("Desired width of the produced video frame.")]
        [System.ComponentModel.Browsable(true)]
        public int Width
        {
            // Checks an assigned stored value first, then the native integer property, then 240 to
            // match DefaultValue. With no handle and nothing set, Width reads 240.
            get
            {
                int ret;
                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() ) {
                    ret = __VCL_TMP_Storage__.Width.Get();
                } else if( Get_Own_Handle() != 0 ) {
                    ret = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );
                } else
                    ret = 240;
				return ret;
            }
            set
            {
                // Without a handle, storage is created on the first write so the value is kept.
                // When storage exists it takes the write even if a handle is present, until it is
                // applied or discarded.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Width.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
            }
        }
        
        [System.ComponentModel.Description("Desired height of the produced video frame.")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(180)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public int Height
        {
            // Same order as Width: stored value, then native property, then 180 to match
            // DefaultValue. If only Width was set before a handle existed, Height still reads 180.
            get
            {
                int ret;
                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() ) {
                    ret = __VCL_TMP_Storage__.Height.Get();
                } else if( Get_Own_Handle() != 0 ) {
                    ret = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );
                } else
                    ret = 180;
				return ret;
            }
            set
            {
                // Creates storage on the first write without a handle. Setting Height this way
                // leaves Width unassigned, so Width keeps reading its native value or 240.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Height.Set( value );
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", value );
            }
        }
        
        /// <summary>
        /// Per-instance holder for pending sizes. IsAssigned lets Width and Height be set, and
        /// later applied, independently.
        /// </summary>
        class __T_VCL_TMP_STORAGE__ {
            public Vcl.VclTmpStorage<int> Width;
            public Vcl.VclTmpStorage<int> Height;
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
        /// Drops pending sizes without applying them and has the Graph and Decompressions children
        /// do the same. Both are dereferenced directly, so _VCL_InitializeDefaults must have
        /// created them first.
        /// </summary>
        public override void VCL_DestroyIntStorge() {
            if( __VCL_TMP_Storage__ != null ) {
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }
            __m_VCL_Graph.VCL_DestroyIntStorge();
            __m_VCL_Decompressions.VCL_DestroyIntStorge();   
            base.VCL_DestroyIntStorge();
        }
        
        /// <summary>
        /// Runs only when m_InUpdate is 0. It re-runs initialization with Opened false so the
        /// native instance is opened through OpenVcl, and unless the call comes from AddRange it
        /// then discards pending values, including any Width or Height set before.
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
		/// before anything touches the native instance. OpenVcl is skipped when Opened is true, and
		/// its last argument is false only outside design mode while m_InUpdate is nonzero. For
		/// example, the IComponent constructor raises m_InUpdate to 1, so outside the designer it
		/// passes false.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {
            Ixvotix.VideoLab.Native.TVLDSVideoDecompressor._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl( "TVLDSVideoDecompressor", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );
        
            // Previous children are removed before fresh default ones are created, so a repeated
            // call from MakeVCLInstance replaces Graph and Decompressions rather than adding to
            // them.
            Remove_VCL_Child( __m_VCL_Graph );
            __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph" );
        
            Remove_VCL_Child( __m_VCL_Decompressions );
            __m_VCL_Decompressions = new DSVideoCompressionItems( this, "Decompressions" );
        
            // Pins are recreated empty and registered at once.
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
            OpenWire.Proxy.Pin.OWPinRegister( InputPin );
        
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin );      
            
            // Opened is true for the base because the native instance has already been handled
            // here.
            base._VCL_InitializeDefaults( FormInitSection, true );
        }
        
        /// <summary>
        /// Passes Opened true, so OpenVcl is not called. m_InUpdate brackets initialization, and
        /// LocalStorageExists is set only after it returns, so an exception leaves it false and the
        /// finally block disposes the base.
        /// </summary>
        public DSVideoDecompressor( System.ComponentModel.IComponent root, bool FormInitSection, bool reserved ) : base( root, FormInitSection, false ) {      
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
        /// Same pattern, but OpenVcl is called. Form-init for initialization is true whenever a
        /// root is given; FormInitSection itself goes only to the base constructor.
        /// </summary>
        public DSVideoDecompressor( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) {      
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
		/// Passes FormInitSection straight to initialization without raising m_InUpdate.
		/// </summary>
		public DSVideoDecompressor( bool FormInitSection ) : base( FormInitSection ) { 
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
        /// Initialization counts as form-init whenever a container is supplied, with m_InUpdate
        /// raised around it.
        /// </summary>
        public DSVideoDecompressor( System.ComponentModel.IContainer container ) : base( container ) {      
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
        public DSVideoDecompressor( System.ComponentModel.IComponent root ) : base( root ) {      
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
        public DSVideoDecompressor( int unused ) : base( 100 ) {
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
		public DSVideoDecompressor() : base( 100 ) {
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
        /// Does nothing once m_IsDisposed is set. Otherwise it disposes pending storage and reports
        /// both pins deleted to OpenWire, then disposes the children and the pin objects.
        /// </summary>
        private void _Destroy() {
            if( m_IsDisposed )
                return;

            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

            OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
            OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );

            (__m_VCL_Graph as System.IDisposable)?.Dispose();
            (__m_VCL_Decompressions as System.IDisposable)?.Dispose();
            (__m_VCL_InputPin as System.IDisposable)?.Dispose();
            (__m_VCL_OutputPin as System.IDisposable)?.Dispose();
        }

        /// <summary>
        /// _Destroy runs inside try so base.Dispose(true) still runs if it throws. With disposing
        /// false only the base is disposed and the managed children are not touched.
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
