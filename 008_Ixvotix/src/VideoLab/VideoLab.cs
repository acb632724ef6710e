/*
 * Defines three component wrappers that each open a named native instance through OpenVcl and
 * expose its settings as designer-visible properties. ApplyMask holds Stretched and
 * TransparentColor in a private storage object while it has no native handle.
 * VCL_PopulateFromStorage later pushes those held values, along with the Picture, to the instance
 * once a handle exists. ASFBroadcast and ASFLogger own OpenWire sink pins instead;
 * _VCL_InitializeDefaults creates and registers them, and cleanup deletes them from the OpenWire
 * network before disposing them. Every constructor runs _VCL_InitializeDefaults inside a try block
 * and, if it throws, disposes the base and rethrows. MakeVCLInstance repeats that initialization
 * later, but only when no update is in progress.
 */
namespace Ixvotix.VideoLab
{
    #region Class ApplyMask

    [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Description("Applies a picture mask over the image.")]
    [System.Drawing.ToolboxBitmap(typeof(ApplyMask))]
    public class ApplyMask : CommonROIFilter
    {
        /// <summary>
        /// Holds Stretched and TransparentColor values while property access can't reach a native
        /// instance. While it is null, getters and setters go straight to the native instance. The
        /// setters create it on demand, VCL_PopulateStorage creates it with captured values,
        /// VCL_PopulateFromStorage empties it and VCL_DestroyIntStorge discards it.
        /// </summary>
        private ApplyMask.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = default( __T_VCL_TMP_STORAGE__ );
        /// <summary>
        /// Managed copy of the mask image, kept whether or not a native instance exists.
        /// VCL_PopulateFromStorage can then hand it to the instance later, because Picture never
        /// goes through the storage object.
        /// </summary>
        private System.Drawing.Image __m_VCL_Picture = default( System.Drawing.Image );
        /// <summary>
        /// Transparency child object; the setter and _VCL_InitializeDefaults replace it with a new
        /// instance rather than changing it in place.
        /// </summary>
        private Transparency __m_VCL_Transparency = default( Transparency );

        /// <summary>
        /// True from the first held property write (or VCL_PopulateStorage call) until
        /// VCL_PopulateFromStorage or VCL_DestroyIntStorge sets the storage field back to null.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            bool ret = (__VCL_TMP_Storage__ != null);
            return ret;
        }

        /// <summary>
        /// Moves the component into holding mode. An existing storage object is left untouched, so
        /// a second call doesn't overwrite values it already holds with native ones. The base call
        /// runs in every case and receives InvalidateHandle unchanged.
        /// </summary>
        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // The current values are captured only when a native instance exists to read
                // from. Otherwise the new storage starts with nothing assigned.
                if( Get_Own_Handle() != 0 )
                {
                    // These reads go through the property getters while the field is still null,
                    // so they return the native values rather than the empty new storage.
                    storage.Stretched.Set( Stretched );
                    storage.TransparentColor.Set( TransparentColor );
                }
                // Assigned only after both reads above; assigning earlier would make the getters
                // read the blank storage instead of the native instance.
                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Without a handle nothing is applied here and the storage object is kept for a later
        /// call; the base call runs either way.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( Get_Own_Handle() != 0 )
            {
                // Picture isn't held in storage, so every call with a handle reassigns it from the
                // managed copy, even when no storage is pending.
                Vcl.Native.Access.VCL_AssignPictureProperty( Get_Own_Handle(), "Picture", __m_VCL_Picture );
                if( __VCL_TMP_Storage__ != null )
                {
                    // Taking a local reference lets the field be nulled before the assignments,
                    // which the existing note below relies on.
                    __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                    __VCL_TMP_Storage__ = null;
                    // The storage field is cleared before the values are assigned below. Because the
                    // field is already null, the setters write to the native instance instead of
                    // back into this storage.
                    if( storage.Stretched.IsAssigned() )
                        Stretched = storage.Stretched.Get();
                    // Only entries that were set are written. For example, setting just
                    // TransparentColor while detached leaves Stretched at whatever value the
                    // native instance already has.
                    if( storage.TransparentColor.IsAssigned() )
                        TransparentColor = storage.TransparentColor.Get();
                    // The nested storage type is checked for IDisposable at run time and disposed
                    // only if it implements it.
                    if( storage is System.IDisposable )
                        ((System.IDisposable)storage).Dispose();
                }

            }
            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Mask image applied by the native instance; the getter returns the managed copy, never a
        /// value read back from the native side.
        /// </summary>
        [System.ComponentModel.Description("Image that will be used as a mask for the frames.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable( true )]
        public System.Drawing.Image Picture
        {
            get
            {
                System.Drawing.Image ret = __m_VCL_Picture;
                return ret;

            }

            set
            {
                // The managed copy is updated first and on every set, so the value survives until
                // a handle exists and VCL_PopulateFromStorage sends it.
                __m_VCL_Picture = value;
                if( Get_Own_Handle() != 0 )
                    Vcl.Native.Access.VCL_AssignPictureProperty( Get_Own_Handle(), "Picture", value );

            }
        }

        /// <summary>
        /// Transparency settings handled by a child object rather than by the storage mechanism.
        /// </summary>
        [System.ComponentModel.Description("Specifies how the image transparency will be selected.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable( true )]
        public Transparency Transparency
        {
            get
            {
                Transparency ret = __m_VCL_Transparency;
                return ret;

            }

            set
            {
                // The current child is removed before the field is overwritten. The field then
                // holds a new Transparency built from this component, the property name and the
                // given value, not the passed object itself.
                Remove_VCL_Child( __m_VCL_Transparency );
                __m_VCL_Transparency = new Transparency(this, "Transparency", value );

            }
        }

        /// <summary>
        /// Whether the mask is stretched over the frame; held in storage while there is no native
        /// handle.
        /// </summary>
        [System.ComponentModel.Description("Stretched the mask to fill the frame.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Stretched
        {
            get
            {
                bool ret;
                // Lookup order is storage first, then the native instance, then a fallback of
                // false. Storage wins even when a handle exists, for example after
                // VCL_PopulateStorage.
                if( __VCL_TMP_Storage__ != null )
                    ret= __VCL_TMP_Storage__.Stretched.Get();
                else
                    if( Get_Own_Handle() != 0 )
                        ret= Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Stretched") != 0;
                    else ret= false;

                return ret;

            }

            set
            {
                // Storage is created only when there is neither a handle nor existing storage.
                // With a handle and no storage, the write goes directly to the native integer
                // property as 1 or 0.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                // If storage exists, the value goes there even when a handle is present, and it
                // reaches the native instance only through VCL_PopulateFromStorage.
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Stretched.Set(value);
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Stretched",  value ? 1 : 0);
            }
        }

        /// <summary>
        /// Mask color treated as transparent; held in storage like Stretched while no handle
        /// exists.
        /// </summary>
        [System.ComponentModel.Description("The color of the mask that is left transparent.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public System.Drawing.Color TransparentColor
        {
            get
            {
                System.Drawing.Color ret;
                // Same lookup order as Stretched; with neither storage nor a handle, the fallback
                // is Color.Black.
                if( __VCL_TMP_Storage__ != null )
                    ret= __VCL_TMP_Storage__.TransparentColor.Get();
                else
                    if( Get_Own_Handle() != 0 )
                        ret= Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "TransparentColor") );
                    else ret= System.Drawing.Color.Black;

                return ret;

            }

            set
            {
                // Same rule as the Stretched setter: detached writes create storage, and writes
                // with a handle but no storage go native after conversion by GetVCLColor.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.TransparentColor.Set(value);
                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "TransparentColor", Vcl.Native.Access.GetVCLColor( value ) );
            }
        }

        /// <summary>
        /// Hidden from the property grid but still serialized by the designer.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override Vcl.VclBinaryData InternalData
        {
            get
            {
                return fBinaryData;
            }

            set
            {
                // A non-null block has this component set as its owner; assigning null just clears
                // the field.
                fBinaryData = value;
                if( fBinaryData != null )
                    fBinaryData.SetOwner(this);

            }
        }

        /// <summary>
        /// Cascades to the Transparency child and then to the base class, after clearing this
        /// class's own storage.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // Any pending value is discarded here without being applied to the native
            // instance.
            if( __VCL_TMP_Storage__ != null )
            {
                if( (object)__VCL_TMP_Storage__ is System.IDisposable )
                    ((System.IDisposable)__VCL_TMP_Storage__).Dispose ();

                __VCL_TMP_Storage__ = null;
            }
            // Assumes the child exists, which every constructor path ensures through
            // _VCL_InitializeDefaults.
            __m_VCL_Transparency.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge ();
        }

        /// <summary>
        /// Does nothing while m_InUpdate is nonzero, so a call made during a constructor's
        /// increment block is ignored.
        /// </summary>
        public override void MakeVCLInstance(bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                // Opened is false here, so the native instance is opened through OpenVcl and the
                // Transparency child is rebuilt with defaults.
                _VCL_InitializeDefaults( false, false );
                // Unless called from an add-range operation, held values are then dropped without
                // being applied, including the Transparency child's storage.
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        /// <summary>
        /// Loads the native class library before any OpenVcl call. FormInitSection and Opened are
        /// passed through, and Opened decides whether this call opens the instance itself.
        /// </summary>
        protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
        {
            Native.TVLApplyMask._LoagVCLLibrary_();
            // The third OpenVcl argument is false only outside design mode while an update is in
            // progress. Example: m_FromDesignMode false and m_InUpdate 1 gives !(true && true) =
            // false; in design mode it is always true.
            if( ! Opened )
                OpenVcl("TVLApplyMask", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
            // On the first call from a constructor the field still has its default null value;
            // later calls replace a live child.
            Remove_VCL_Child( __m_VCL_Transparency );
            __m_VCL_Transparency = new Transparency(this, "Transparency");
            // The base receives Opened true, because at this point the instance has already been
            // opened here or was declared opened by the caller.
            base._VCL_InitializeDefaults(FormInitSection, true );
        }

        /// <summary>
        /// Passes Opened true, so this path never calls OpenVcl. The third parameter is never read,
        /// and the base always receives false.
        /// </summary>
        public ApplyMask(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
        {
            try
            {
                // Raising m_InUpdate around initialization makes MakeVCLInstance calls ignore this
                // window and affects the OpenVcl flag in the other constructors.
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, true );
                --m_InUpdate;
            }
            catch
            { 
                // On failure the partly built component is disposed through the base and the
                // exception is rethrown, so no half-initialized object is returned.
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// Like the constructor above, except Opened is false, so OpenVcl runs with m_InUpdate
        /// raised.
        /// </summary>
        public ApplyMask(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// m_InUpdate isn't raised here, and FormInitSection is passed straight through instead of
        /// being derived from a root or container.
        /// </summary>
        public ApplyMask(bool FormInitSection) : base(FormInitSection)
        {
            try
            {
                _VCL_InitializeDefaults(FormInitSection, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// FormInitSection is true exactly when a container is supplied.
        /// </summary>
        public ApplyMask(System.ComponentModel.IContainer container) : base(container)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(container != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// FormInitSection is true exactly when a root component is supplied.
        /// </summary>
        public ApplyMask(System.ComponentModel.IComponent root) : base(root)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// The parameter x is never read; the base gets 100 and Opened is true, so OpenVcl isn't
        /// called here.
        /// </summary>
        public ApplyMask(int x) : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, true );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// Default constructor: base(100), then a full initialization that opens the native
        /// instance.
        /// </summary>
        public ApplyMask() : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        #region IDisposable implementation

        /// <summary>
        /// Releases all the resources used by this <see cref="ApplyMask"/>' instance.
        /// </summary>

        private void _VCL_CleanupComponent()
        {
            // Makes cleanup a no-op once the component has already been marked disposed.
            if( m_IsDisposed )
                return;
            if( __VCL_TMP_Storage__ != null )
                if( (object)__VCL_TMP_Storage__ is System.IDisposable )
                    ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
            // The Transparency child is disposed together with its owner.
            if( __m_VCL_Transparency != null )
                __m_VCL_Transparency.Dispose();
        }

        /// <summary>
        /// Releases the unmanaged resources used by this <see cref="ApplyMask"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="Dispose">Determines whether both managed and unmanaged resources should be disposed.</param>
        protected override void Dispose(bool Dispose)
        {
            // The finally block makes sure base disposal still happens if the cleanup above
            // throws.
            if( Dispose )
            {
                try
                {
                    _VCL_CleanupComponent();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                // The finalizer path leaves managed members alone and only the base runs.
                base.Dispose(false);
            }
        }

        #endregion IDisposable implementation

        /// <summary>
        /// One VclTmpStorage per held property; IsAssigned lets VCL_PopulateFromStorage tell values
        /// that were set from ones left empty.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Stretched;
            public Vcl.VclTmpStorage<System.Drawing.Color> TransparentColor;
        }

    }

    #endregion Class ApplyMask

    #region Class ASFBroadcast

    /// <summary>
    /// Broadcasts ASF and WMV Video over Internet using TCP/IP socket and/or publishing point(s).
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ASFBroadcast))]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Description("Broadcasts ASF and WMV Video over Internet using TCP/IP socket and/or publishing point(s).")]
    [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    public class ASFBroadcast : Ixvotix.AudioLab.ASFBaseBroadcast
    {
        /// <summary>
        /// Registers the component pins with OpenWire network.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            // This class's two pins are registered before the base registers its own.
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);
            base._VCL_RegisterPins();
        }

        /// <summary>
        /// Unregisters the component pins from OpenWire network.
        /// </summary>
        public override void _VCL_UnRegisterPins()
        {
            // Mirror of _VCL_RegisterPins: this class's pins are deleted from the network before
            // the base removes its own.
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPin);
            base._VCL_UnRegisterPins();
        }
        /// <summary>
        /// Video sink pin; created and registered in _VCL_InitializeDefaults and replaced by the
        /// setter.
        /// </summary>
        private OpenWire.Proxy.SinkPin __m_VCL_InputPin = default( OpenWire.Proxy.SinkPin );

        /// <summary>
        /// The Video Input Pin of the component.
        /// </summary>
        [System.ComponentModel.Description("The Video Input Pin of the component.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SinkPin InputPin
        {
            get
            {
                OpenWire.Proxy.SinkPin ret = __m_VCL_InputPin;
                return ret;

            }

            set
            {
                // The setter builds a new pin from the given value and registers that new pin, not
                // the passed object.
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister(InputPin);

            }
        }
        /// <summary>
        /// Audio sink pin, handled in the same way as the video pin.
        /// </summary>
        private OpenWire.Proxy.SinkPin __m_VCL_AudioInputPin = default( OpenWire.Proxy.SinkPin );

        /// <summary>
        /// The Audio Input Pin of the component.
        /// </summary>
        [System.ComponentModel.Description("The Audio Input Pin of the component.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SinkPin AudioInputPin
        {
            get
            {
                OpenWire.Proxy.SinkPin ret = __m_VCL_AudioInputPin;
                return ret;

            }

            set
            {
                __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);

            }
        }

        /// <summary>
        /// Adds nothing of its own; this class holds no property values, so it defers entirely to
        /// the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge ();
        }

        /// <summary>
        /// Same gating as in ApplyMask. A call outside any update reopens the native instance and
        /// creates and registers a fresh pair of pins.
        /// </summary>
        public override void MakeVCLInstance(bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        /// <summary>
        /// Loads the native library, opens TVLASFBroadcast unless Opened is true, then creates and
        /// registers both pins before the base initializes.
        /// </summary>
        protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
        {
            Native.TVLASFBroadcast._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl("TVLASFBroadcast", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
            // Pins are created only after the instance is opened and before base initialization,
            // and each one is registered as soon as it exists.
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin");
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin");
            OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);
            base._VCL_InitializeDefaults(FormInitSection, true );
        }

        /// <summary>
        /// Opened is true, so OpenVcl isn't called; the last parameter is never read.
        /// </summary>
        public ASFBroadcast(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, true );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// Opened is false here, so OpenVcl runs while m_InUpdate is raised.
        /// </summary>
        public ASFBroadcast(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// Without the m_InUpdate increment, a MakeVCLInstance call during this initialization
        /// would not be skipped by its guard.
        /// </summary>
        public ASFBroadcast(bool FormInitSection) : base(FormInitSection)
        {
            try
            {
                _VCL_InitializeDefaults(FormInitSection, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFBroadcast(System.ComponentModel.IContainer container) : base(container)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(container != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFBroadcast(System.ComponentModel.IComponent root) : base(root)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// The argument x is unused; the base gets 100 and Opened is true.
        /// </summary>
        public ASFBroadcast(int x) : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, true );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFBroadcast() : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        #region IDisposable implementation

        /// <summary>
        /// Releases all the resources used by this <see cref="ASFBroadcast"/>' instance.
        /// </summary>

        private void _VCL_CleanupComponent()
        {
            // The m_IsDisposed guard stops pins from being deleted or disposed a second time.
            if( m_IsDisposed )
                return;
            // Pins are removed from the OpenWire network before being disposed, so the network
            // doesn't keep entries for disposed pins.
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPin);
            // The cast through object lets the pin be disposed only if its run-time type
            // implements IDisposable.
            if( (object)__m_VCL_InputPin is System.IDisposable )
                ((System.IDisposable)(object)__m_VCL_InputPin).Dispose();
            if( (object)__m_VCL_AudioInputPin is System.IDisposable )
                ((System.IDisposable)(object)__m_VCL_AudioInputPin).Dispose();
        }

        /// <summary>
        /// Releases the unmanaged resources used by this <see cref="ASFBroadcast"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="Dispose">Determines whether both managed and unmanaged resources should be disposed.</param>
        protected override void Dispose(bool Dispose)
        {
            // Base disposal runs in the finally block even when pin cleanup throws.
            if( Dispose )
            {
                try
                {
                    _VCL_CleanupComponent();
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

        #endregion IDisposable implementation

    }

    #endregion Class ASFBroadcast

    #region Class ASFLogger

    /// <summary>
    /// Records ASF and WMV Video Files.
    /// </summary>
    [System.ComponentModel.Description("Records ASF and WMV Video Files.")]
    [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(ASFLogger))]
    public class ASFLogger : Ixvotix.AudioLab.WMFBaseLogger
    {
        /// <summary>
        /// Registers the component pins with OpenWire network.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            // The logger registers three pins, its own before the base pins; FileNamePin comes
            // last here and in every other pin list.
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);
            OpenWire.Proxy.Pin.OWPinRegister(FileNamePin);
            base._VCL_RegisterPins();
        }

        /// <summary>
        /// Unregisters the component pins from OpenWire network.
        /// </summary>
        public override void _VCL_UnRegisterPins()
        {
            // Deletion order matches registration order, followed by the base pins.
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPin);
            OpenWire.Proxy.Pin.OWPinDeleted(FileNamePin);
            base._VCL_UnRegisterPins();
        }
        private OpenWire.Proxy.SinkPin __m_VCL_InputPin = default( OpenWire.Proxy.SinkPin );

        /// <summary>
        /// The Video Input Pin of the logger.
        /// </summary>
        [System.ComponentModel.Description("The Video Input Pin of the logger.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SinkPin InputPin
        {
            get
            {
                OpenWire.Proxy.SinkPin ret = __m_VCL_InputPin;
                return ret;

            }

            set
            {
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister(InputPin);

            }
        }
        private OpenWire.Proxy.SinkPin __m_VCL_AudioInputPin = default( OpenWire.Proxy.SinkPin );

        /// <summary>
        /// The Audio Input Pin of the logger.
        /// </summary>
        [System.ComponentModel.Description("The Audio Input Pin of the logger.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SinkPin AudioInputPin
        {
            get
            {
                OpenWire.Proxy.SinkPin ret = __m_VCL_AudioInputPin;
                return ret;

            }

            set
            {
                __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);

            }
        }
        /// <summary>
        /// Sink pin for the output file name, created and registered together with the two media
        /// pins.
        /// </summary>
        private OpenWire.Proxy.SinkPin __m_VCL_FileNamePin = default( OpenWire.Proxy.SinkPin );

        /// <summary>
        /// The File Name pin of the Logger.
        /// </summary>
        [System.ComponentModel.Description("The File Name pin of the Logger.")]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("OpenWire")]
        public OpenWire.Proxy.SinkPin FileNamePin
        {
            get
            {
                OpenWire.Proxy.SinkPin ret = __m_VCL_FileNamePin;
                return ret;

            }

            set
            {
                // Like the other pin setters, this wraps the value in a new SinkPin and registers
                // the new pin.
                __m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin", value );
                OpenWire.Proxy.Pin.OWPinRegister(FileNamePin);

            }
        }

        /// <summary>
        /// No held properties of its own, so this only defers to the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge ();
        }

        /// <summary>
        /// A reopen outside any update replaces all three pins with freshly registered ones.
        /// </summary>
        public override void MakeVCLInstance(bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
        {
            // Same order as in ASFBroadcast: library load, optional OpenVcl for TVLASFLogger,
            // three pins, then base initialization with Opened true.
            Native.TVLASFLogger._LoagVCLLibrary_();
            if( ! Opened )
                OpenVcl("TVLASFLogger", FormInitSection, ! ( ( ! m_FromDesignMode ) && ( m_InUpdate != 0 ) ) );
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin");
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin");
            OpenWire.Proxy.Pin.OWPinRegister(AudioInputPin);
            __m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin");
            OpenWire.Proxy.Pin.OWPinRegister(FileNamePin);
            base._VCL_InitializeDefaults(FormInitSection, true );
        }

        /// <summary>
        /// Opened is true and the last parameter is never read, so this path skips OpenVcl.
        /// </summary>
        public ASFLogger(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, true );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// OpenVcl runs here with m_InUpdate raised, which makes its third argument false outside
        /// design mode.
        /// </summary>
        public ASFLogger(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// FormInitSection is used directly and m_InUpdate is not raised.
        /// </summary>
        public ASFLogger(bool FormInitSection) : base(FormInitSection)
        {
            try
            {
                _VCL_InitializeDefaults(FormInitSection, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFLogger(System.ComponentModel.IContainer container) : base(container)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(container != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFLogger(System.ComponentModel.IComponent root) : base(root)
        {
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults(root != null, false );
                --m_InUpdate;
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        /// <summary>
        /// x is ignored; the base gets 100 and the instance isn't opened here.
        /// </summary>
        public ASFLogger(int x) : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, true );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        public ASFLogger() : base(100)
        {
            try
            {
                _VCL_InitializeDefaults(false, false );
            }
            catch
            { 
                base.Dispose( true ); 
                throw;
            }
        }

        #region IDisposable implementation

        /// <summary>
        /// Releases all the resources used by this <see cref="ASFLogger"/>' instance.
        /// </summary>

        private void _VCL_CleanupComponent()
        {
            // Returns early for an already disposed component, which avoids deleting the three
            // pins twice.
            if( m_IsDisposed )
                return;
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            OpenWire.Proxy.Pin.OWPinDeleted(AudioInputPin);
            // All three pins leave the network before any of them is disposed.
            OpenWire.Proxy.Pin.OWPinDeleted(FileNamePin);
            if( (object)__m_VCL_InputPin is System.IDisposable )
                ((System.IDisposable)(object)__m_VCL_InputPin).Dispose();
            if( (object)__m_VCL_AudioInputPin is System.IDisposable )
                ((System.IDisposable)(object)__m_VCL_AudioInputPin).Dispose();
            if( (object)__m_VCL_FileNamePin is System.IDisposable )
                ((System.IDisposable)(object)__m_VCL_FileNamePin).Dispose();
        }

        /// <summary>
        /// Releases the unmanaged resources used by this <see cref="ASFLogger"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="Dispose">Determines whether both managed and unmanaged resources should be disposed.</param>
        protected override void Dispose(bool Dispose)
        {
            // When disposing, pin cleanup runs first and base disposal is guaranteed by the
            // finally block; the finalizer path only calls the base.
            if( Dispose )
            {
                try
                {
                    _VCL_CleanupComponent();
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

        #endregion IDisposable implementation

    }

    #endregion Class ASFLogger

}
