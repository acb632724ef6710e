/*
 * Wraps one native queued input channel as a collection item. Its Active, ThresholdMax and
 * ThresholdMin values live either in a local temporary storage object or in the native object
 * reached through Get_Own_Handle. While the handle is 0, setters create that storage and buffer
 * values in it, and getters read them back or fall to the defaults. VCL_PopulateFromStorage later
 * writes buffered values through to the native side, and VCL_PopulateStorage snapshots live values
 * back into storage. Each threshold event keeps a managed delegate chain and hands it to a
 * dispatcher under a native event name; the item also owns a nested Queuing settings object.
 */
namespace Ixvotix.VideoLab
{
    [System.ComponentModel.Description("Video and Audio channel class.")]
    [System.ComponentModel.ToolboxItem(false)]
    public class QueuedInputItem : Vcl.VclCollectionItem
    {
        /// <summary>
        /// Rebuilds both event dispatchers and the Queuing child after base.VCLUpdate has run. The
        /// old Queuing child is passed to Remove_VCL_Child before the field is overwritten, because
        /// afterwards the item holds no reference to it.
        /// </summary>
        public override void VCLUpdate()
        {
            base.VCLUpdate();

            __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
            __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);

            Remove_VCL_Child( __m_VCL_Queuing );
            __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
        }

        /// <summary>
        /// Managed chain of every handler currently attached to ThresholdMinReached; the dispatcher
        /// below is always handed this whole chain.
        /// </summary>
        System.EventHandler __m_VCL_ThresholdMinReached;
        Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_ __m_VCL_ThresholdMinReachedDispatch;
        [System.ComponentModel.Description("Occurs when the internal queue depth becomes lower than the ThresholdMin level.")]
        public event System.EventHandler ThresholdMinReached
        {
            add
            {
                // The full combined chain, not just value, goes to AddReff, so the dispatcher
                // receives the current handler set under the native name OnThresholdMin. When the
                // last handler is removed, Delegate.Remove yields null, and null is what
                // RemoveReff then receives.
                __m_VCL_ThresholdMinReached = System.Delegate.Combine( __m_VCL_ThresholdMinReached, value ) as System.EventHandler;
                __m_VCL_ThresholdMinReachedDispatch.AddReff( Get_Own_Handle(), "OnThresholdMin", __m_VCL_ThresholdMinReached );
            }
            remove
            {
                __m_VCL_ThresholdMinReached = System.Delegate.Remove( __m_VCL_ThresholdMinReached, value ) as System.EventHandler;
                __m_VCL_ThresholdMinReachedDispatch.RemoveReff( Get_Own_Handle(), "OnThresholdMin", __m_VCL_ThresholdMinReached );
            }
        }

        /// <summary>
        /// Handler chain for ThresholdMaxReached, kept the same way as the ThresholdMin chain but
        /// registered under OnThresholdMax.
        /// </summary>
        System.EventHandler __m_VCL_ThresholdMaxReached;
        Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_ __m_VCL_ThresholdMaxReachedDispatch;
        [System.ComponentModel.Description("Occurs when the internal queue depth becomes higher than the ThresholdMax level.")]
        public event System.EventHandler ThresholdMaxReached
        {
            add
            {
                __m_VCL_ThresholdMaxReached = System.Delegate.Combine( __m_VCL_ThresholdMaxReached, value ) as System.EventHandler;
                __m_VCL_ThresholdMaxReachedDispatch.AddReff( Get_Own_Handle(), "OnThresholdMax", __m_VCL_ThresholdMaxReached );
            }
            remove
            {
                __m_VCL_ThresholdMaxReached = System.Delegate.Remove( __m_VCL_ThresholdMaxReached, value ) as System.EventHandler;
                __m_VCL_ThresholdMaxReachedDispatch.RemoveReff( Get_Own_Handle(), "OnThresholdMax", __m_VCL_ThresholdMaxReached );
            }
        }

        /// <summary>
        /// Owned settings object. It is created in every constructor and in VCLUpdate, and disposed
        /// in cp.
        /// </summary>
        Ixvotix.VideoLab.QueuedInputQueuing __m_VCL_Queuing;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Description("Queuing settings.")]
        public Ixvotix.VideoLab.QueuedInputQueuing Queuing
        {
            get { return __m_VCL_Queuing; }
            // The field never holds the caller's instance. A new QueuedInputQueuing is built with
            // value as its source argument after the current child is detached, so the getter
            // afterwards returns a different object than the one assigned.
            set
            {
                Remove_VCL_Child( __m_VCL_Queuing );
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing", value );
            }
        }

        /// <summary>
        /// Buffer for values set while no native handle exists. Each slot tracks through IsAssigned
        /// whether it was ever set, so unassigned slots can fall back to native or default values.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<System.Boolean> Active;
            public Vcl.VclTmpStorage<System.Int32> ThresholdMax;
            public Vcl.VclTmpStorage<System.Int32> ThresholdMin;
        }

        /// <summary>
        /// Null while the native object is authoritative. It is non-null while values are buffered
        /// locally, which is also what Get_Has_Storage reports.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        [System.ComponentModel.Description("The channel is active.")]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [System.ComponentModel.DefaultValue( false )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public bool Active
        {
            get
            {
                // Unlike the threshold getters, this one returns the stored value whenever storage
                // exists, without checking IsAssigned, so it never reaches the native read while
                // storage is present.
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Active.Get();

                if( Get_Own_Handle() != 0 )
                    return Ixvotix.VideoLab.Native.TVLQueuedInputItem.GetActive( Get_Own_Handle() );

                return false;
            }
            set
            {
                // A handle of 0 with no storage means there is nowhere to write, so storage is
                // created first. Once any storage exists, every write goes into it rather than to
                // the native object, even if a handle has since appeared.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Active.Set( value );

                else
                    Ixvotix.VideoLab.Native.TVLQueuedInputItem.SetActive( Get_Own_Handle(), value );
            }
        }

        [System.ComponentModel.Description("Max Threshold of the queue.")]
        [System.ComponentModel.DefaultValue( 100 )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        public int ThresholdMax
        {
            get
            {
                // Reads in three steps: an assigned stored value, then the native integer property
                // when a handle exists, then the default. Example: with no handle and nothing set,
                // the result is 100. After ThresholdMax = 200 with no handle, the result is 200
                // from storage.
                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ThresholdMax.IsAssigned() )
                    return __VCL_TMP_Storage__.ThresholdMax.Get();

                if( Get_Own_Handle() != 0 )
                    return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ThresholdMax" );

                return 100;
            }
            set
            {
                // Same write routing as Active. The native write goes through Get_VCL_Handle with
                // the property name string, while the decision is made on Get_Own_Handle.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.ThresholdMax.Set( value );

                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ThresholdMax", value );
            }
        }

        [System.ComponentModel.Description("Min Threshold of the queue.")]
        [System.ComponentModel.DefaultValue( 30 )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        public int ThresholdMin
        {
            get
            {
                // Same three-step read as ThresholdMax; with no handle and nothing stored, the
                // result is 30.
                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ThresholdMin.IsAssigned() )
                    return __VCL_TMP_Storage__.ThresholdMin.Get();

                if( Get_Own_Handle() != 0 )
                    return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ThresholdMin" );

                return 30;
            }
            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.ThresholdMin.Set( value );

                else
                    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ThresholdMin", value );
            }
        }


        #region Properties

        [System.ComponentModel.Description("Returns the number of buffers in the queue.")]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [System.ComponentModel.Browsable(false)]
        public uint VideoQueueDepth
        {
            // Reads straight from the native object by its own handle, with no storage fallback.
            // The value is hidden from the designer and is not serialized.
            get	{ return Ixvotix.VideoLab.Native.TVLQueuedInputItem.GetVideoQueueDepth( Get_Own_Handle() ); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Forwards directly to the native queued input item; nothing buffered in local storage is
        /// touched.
        /// </summary>
        public void Flush()
        {
            Ixvotix.VideoLab.Native.TVLQueuedInputItem.Flush( Get_Own_Handle() );
        }

        #endregion Methods



        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        /// <summary>
        /// Snapshots the current values into new storage before base.VCL_PopulateStorage runs. If
        /// storage already exists, it is kept as is and no snapshot is taken.
        /// </summary>
        public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
                // The snapshot is built in a local first. Assigning the field before reading would
                // make the getters read from the empty storage instead of from the native object.
                var local__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // Without a handle there are no live values to copy, so the new storage stays
                // fully unassigned and later reads fall back to the defaults.
                if( Get_Own_Handle() != 0 )
                {
                    local__VCL_TMP_Storage__.Active.Set( Active );
                    local__VCL_TMP_Storage__.ThresholdMax.Set( ThresholdMax );
                    local__VCL_TMP_Storage__.ThresholdMin.Set( ThresholdMin );
                }

                __VCL_TMP_Storage__ = local__VCL_TMP_Storage__;
            }

            base.VCL_PopulateStorage(InvalidateHandle);
        }


        /// <summary>
        /// Applies buffered values to the native object once a handle exists. Then it re-passes
        /// both handler chains to their dispatchers, so handlers attached while the item had no
        /// handle are checked against the native side. With no handle, only the base call runs.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( Get_Own_Handle() != 0 )
            {
                if( __VCL_TMP_Storage__ != null )
                {
                    var local__VCL_TMP_Storage__ = __VCL_TMP_Storage__;
                    // The field is cleared before the property setters run, so they take their
                    // native branch. If it stayed set, each setter would write back into the
                    // storage being drained.
                    __VCL_TMP_Storage__ = null;

                    // Only slots that were actually assigned are pushed, so native values that
                    // were never overridden locally are left unchanged.
                    if( local__VCL_TMP_Storage__.Active.IsAssigned() )
                        Active = local__VCL_TMP_Storage__.Active.Get();

                    if( local__VCL_TMP_Storage__.ThresholdMax.IsAssigned() )
                        ThresholdMax = local__VCL_TMP_Storage__.ThresholdMax.Get();

                    if( local__VCL_TMP_Storage__.ThresholdMin.IsAssigned() )
                        ThresholdMin = local__VCL_TMP_Storage__.ThresholdMin.Get();

                    (local__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                }


                __m_VCL_ThresholdMinReachedDispatch.CheckReff( Get_Own_Handle(), "OnThresholdMin", __m_VCL_ThresholdMinReached );
                __m_VCL_ThresholdMaxReachedDispatch.CheckReff( Get_Own_Handle(), "OnThresholdMax", __m_VCL_ThresholdMaxReached );
            }

            base.VCL_PopulateFromStorage();
        }


        /// <summary>
        /// Drops buffered values without applying them to the native object, then does the same for
        /// the Queuing child and the base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if (__VCL_TMP_Storage__ != null)
            {
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }

            __m_VCL_Queuing.VCL_DestroyIntStorge();

            base.VCL_DestroyIntStorge();
        }

		/// <summary>
		/// Wraps an existing collection item handle. No storage is created here, so reads and
		/// writes go straight to the native side.
		/// </summary>
		public QueuedInputItem(int handle) : base(handle)
		{
            // The flag is set to true only as the last step of each successful path, early returns
            // included. If any step throws, the finally block disposes the partly built item; if a
            // return skipped the flag, a good item would be disposed.
            bool VCL_CreateResult = false;
            try
            {
                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Copy constructor. The new item buffers values in storage only if the container does, so
		/// the setters below write either into that storage or to the native object.
		/// </summary>
		public QueuedInputItem(Vcl.IVclContainer container, int handle, QueuedInputItem other) : base(container, handle, other)
		{
            bool VCL_CreateResult = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);

                // With no source item, Queuing is created with its defaults and the constructor
                // returns. cp still tolerates a null Queuing with ?.
                if( other == null )
                {
                    __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                    VCL_CreateResult = true;
                    return;
                }

                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing", other.Queuing );

                // Only assigned slots of the source are copied. Example: if the source buffered
                // only ThresholdMin = 10, the new item gets ThresholdMin 10, while ThresholdMax
                // and Active keep their own fallback values.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Active.IsAssigned() )
                        Active = other.__VCL_TMP_Storage__.Active.Get();

                    if( other.__VCL_TMP_Storage__.ThresholdMax.IsAssigned() )
                        ThresholdMax = other.__VCL_TMP_Storage__.ThresholdMax.Get();

                    if( other.__VCL_TMP_Storage__.ThresholdMin.IsAssigned() )
                        ThresholdMin = other.__VCL_TMP_Storage__.ThresholdMin.Get();


                    VCL_CreateResult = true;
                    return;
                }

                // A source with neither storage nor a handle has no values to read, so the new
                // item keeps its defaults.
                if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    VCL_CreateResult = true;
                    return;
                }

                // The source is live, so its values are read through its getters, which query its
                // native object.
                Active = other.Active;
                ThresholdMax = other.ThresholdMax;
                ThresholdMin = other.ThresholdMin;


                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Same as the handle constructor, but it joins a container and starts buffered when the
		/// container has storage.
		/// </summary>
		public QueuedInputItem(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
            bool VCL_CreateResult = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Same three copy cases as the handle-based copy constructor, for an item identified by
		/// property name instead of handle.
		/// </summary>
		public QueuedInputItem(Vcl.IVclContainer container, System.String property_name, QueuedInputItem other) : base(container, property_name, other)
		{
            bool VCL_CreateResult = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);

                if( other == null )
                {
                    __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                    VCL_CreateResult = true;
                    return;
                }

                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing", other.Queuing );

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Active.IsAssigned() )
                        Active = other.__VCL_TMP_Storage__.Active.Get();

                    if( other.__VCL_TMP_Storage__.ThresholdMax.IsAssigned() )
                        ThresholdMax = other.__VCL_TMP_Storage__.ThresholdMax.Get();

                    if( other.__VCL_TMP_Storage__.ThresholdMin.IsAssigned() )
                        ThresholdMin = other.__VCL_TMP_Storage__.ThresholdMin.Get();


                    VCL_CreateResult = true;
                    return;
                }

                if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    VCL_CreateResult = true;
                    return;
                }

                Active = other.Active;
                ThresholdMax = other.ThresholdMax;
                ThresholdMin = other.ThresholdMin;


                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Container and property name variant; it starts buffered only when the container has
		/// storage.
		/// </summary>
		public QueuedInputItem(Vcl.IVclContainer container, System.String property_name) : base(container, property_name)
		{
            bool VCL_CreateResult = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Container-only variant; it starts buffered only when the container has storage.
		/// </summary>
		public QueuedInputItem(Vcl.IVclContainer container) : base(container)
		{
            bool VCL_CreateResult = false;
            try
            {
                if( container.Get_Has_Storage() ) 
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Always starts with storage, since there is no handle yet. Every property set before a
		/// handle is attached is buffered until VCL_PopulateFromStorage.
		/// </summary>
		public QueuedInputItem()
		{
            bool VCL_CreateResult = false;
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_ThresholdMinReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_ThresholdMaxReachedDispatch = new Ixvotix.VideoLab.Native.VLQueuedSwitch._EventHandler_(this);
                __m_VCL_Queuing = new Ixvotix.VideoLab.QueuedInputQueuing( this, "Queuing" );
                VCL_CreateResult = true;
            }
            finally
            {
                if( ! VCL_CreateResult ) 
                    Dispose( true );
            }
		}

		/// <summary>
		/// Releases what the item owns. It returns early once m_IsDisposed is set, disposes the
		/// storage if it is disposable, clears both native event registrations by name, and
		/// disposes Queuing.
		/// </summary>
		void cp()
		{
            if( m_IsDisposed )
                return;

            if( __VCL_TMP_Storage__ != null )
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

            __m_VCL_ThresholdMinReachedDispatch.ClearReff( Get_Own_Handle(), "OnThresholdMin" );
            __m_VCL_ThresholdMaxReachedDispatch.ClearReff( Get_Own_Handle(), "OnThresholdMax" );
            __m_VCL_Queuing?.Dispose();
		}


		/// <summary>
		/// With true, cp runs first and base.Dispose(true) runs in finally, so the base is still
		/// disposed if cp throws. With false, only the base runs and cp is not called.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool x)
		{
			if( x ) 
				try
				{ cp();
				}
				finally
				{ base.Dispose(true);
				}
			else 
				base.Dispose(false);
		}

    }
}
