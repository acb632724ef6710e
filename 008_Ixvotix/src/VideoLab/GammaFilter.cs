/*
 * Wraps a native TVLGammaFilter object as a designer component whose only own setting is
 * GammaType. While no native handle exists, the setting is held in a private temporary storage
 * object. VCL_PopulateStorage snapshots it, VCL_PopulateFromStorage writes it to the native object
 * as an integer property, and VCL_DestroyIntStorge discards it. Every constructor funnels into
 * _VCL_InitializeDefaults, which loads the native library and optionally opens the native class
 * before the base class continues. Disposal handles the storage and then defers to the base class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using OpenWire.Proxy;
using Ixvotix.VideoLab.Native;
using System.Runtime.InteropServices;
using Ixvotix.Design.VideoLab;
using Vcl;
using Vcl.Native;

namespace Ixvotix.VideoLab
{
/// <summary>
/// Gamma-corrects the image.
/// </summary>
[System.Drawing.ToolboxBitmap(typeof(GammaFilter))]
[ToolboxItem(true)]
[System.ComponentModel.Description("Gamma-corrects the image.")]
[DesignerAttribute(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    public class GammaFilter : Ixvotix.VideoLab.CommonFilter
    {
        /// <summary>
        /// Holds GammaType while there is no native handle to receive it.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<GammaType> GammaType;
        }

        /// <summary>
        /// Non-null means the value is pending, and both GammaType accessors then use it instead of
        /// the native object.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        public override bool Get_Has_Storage()
        {
            bool Result =  __VCL_TMP_Storage__ != null;
            return Result;
        }

        /// <summary>
        /// Copies the current native GammaType into new storage when a handle exists; without one
        /// the storage starts empty. Existing storage is kept, so a pending value is not
        /// overwritten.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
                if( this.Get_Own_Handle() != 0 )
                {
                    NewStorage.GammaType.Set( this.GammaType );
                }

                __VCL_TMP_Storage__ = NewStorage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Flushes the pending value to the native object once a handle exists, then lets the base
        /// flush its own.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( this.Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
                // Cleared before the assignment below, so the setter sends the value through
                // VCL_SetIntegerProperty instead of back into storage.
                __VCL_TMP_Storage__ = null;
                if( TempStorage.GammaType.IsAssigned() )
                    this.GammaType = (GammaType)(TempStorage.GammaType.Get());
                if( TempStorage != null )
                {
                    {
                        IDisposable TempIDisposable = TempStorage as IDisposable;
                        if( TempIDisposable != null )
                        {
                            TempIDisposable.Dispose();
                        }
                    }
                }
            }
            base.VCL_PopulateFromStorage();
        }



        #region Properties

        /// <summary>
        /// Example: a value set before a handle exists sits in storage, and the getter returns it
        /// from there; once storage is flushed and cleared, reads and writes go through the native
        /// integer property named GammaType, cast to and from the enum.
        /// </summary>
        [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(VideoLab.GammaType.Forward)]
        [Browsable(true)]
        [Description("Specifies the type of Gamma conversion - Forward or Inverse")]
	public VideoLab.GammaType GammaType
	{
		get
		{
			// Pending storage, when present, takes precedence over the native object.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.GammaType.Get();

			if( Get_Own_Handle() != 0 )
				return (VideoLab.GammaType)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "GammaType" );

			// With neither storage nor handle, the result is the declared default, Forward.
			return VideoLab.GammaType.Forward;
		}
			set
			{
				// Without a handle, storage is created on demand to hold the value.
				if( this.Get_Own_Handle() == 0 )
				{
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				// Storage wins even when a handle exists, so a value set after VCL_PopulateStorage
				// stays pending until the flush.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.GammaType.Set( value );
				}
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "GammaType", (int)value );


			}
	}

        #endregion

        #region Methods

        /// <summary>
        /// Drops the pending value without writing it to the native object, then lets the base do
        /// the same.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {

            if( __VCL_TMP_Storage__ != null )
            {
                {
                    IDisposable TempIDisposable = __VCL_TMP_Storage__ as IDisposable;
                    if( TempIDisposable != null )
                    {
                        TempIDisposable.Dispose();
                    }
                    __VCL_TMP_Storage__ = null;
                }
            }

            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Creates the native instance only when m_InUpdate is zero; pending storage is then
        /// discarded unless FromAddRange is true.
        /// </summary>
        public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)]bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                {
                    VCL_DestroyIntStorge();
                }
            }
        }

        /// <summary>
        /// Loads the native library and, unless Opened is true, opens the TVLGammaFilter class; the
        /// last OpenVcl argument works out to m_FromDesignMode or m_InUpdate equal to zero. The
        /// base then continues with Opened set to true, and no child objects are built here.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened  )
        {
            TVLGammaFilter._LoagVCLLibrary_();
            if( !Opened )
            {
                base.OpenVcl( "TVLGammaFilter", FormInitSection, !(!m_FromDesignMode && (m_InUpdate != 0 )) );
            }


            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        #endregion

        /// <summary>
        /// Passes Opened as true, so no native instance is opened; m_InUpdate is raised around the
        /// setup, and a non-null root becomes FormInitSection.
        /// </summary>
        public GammaFilter
            (
                IComponent root,
                bool FormInitSection,
                [MarshalAs(UnmanagedType.U1)]bool __unnamed002
            ) : base( root, FormInitSection, false )
        {
            // Becomes true only after setup succeeds; otherwise the finally block disposes the
            // partly built filter and the exception propagates.
            bool forceDestructor = false;

            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), true );
                --m_InUpdate;
                forceDestructor = true;
            }

            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// Opens the native object with m_InUpdate raised, passing root != null rather than the
        /// FormInitSection argument.
        /// </summary>
        public GammaFilter
            (
                IComponent root,
                bool FormInitSection
            ) : base( root, FormInitSection, false )
        {
            bool forceDestructor = false;

            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                forceDestructor = true;
            }

            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }

        }
        /// <summary>
        /// Passes FormInitSection straight through and leaves m_InUpdate unchanged.
        /// </summary>
        public GammaFilter( bool FormInitSection ) : base( FormInitSection )
        {
            bool forceDestructor = false;
			
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                forceDestructor = true;
            }
            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// A non-null container is reported to setup as FormInitSection.
        /// </summary>
        public GammaFilter( IContainer container ) : base( container )
        {
            bool forceDestructor = false;

            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( container != null ), false );
                --m_InUpdate;
                forceDestructor = true;
            }

            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }
        }

        public GammaFilter( IComponent root ) : base( root )
        {
            bool forceDestructor = false;

            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                forceDestructor = true;
            }

            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }

        }
	

        /// <summary>
        /// Calls base(100) and does not open the native object; x is not used.
        /// </summary>
        public GammaFilter( int x ) : base( 100 )
        {
            bool forceDestructor = false;
			
            try
            {
                _VCL_InitializeDefaults( false, true );
                forceDestructor = true;
            }
            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }
        }
        /// <summary>
        /// Calls base(100) and opens the native object with FormInitSection false.
        /// </summary>
        public GammaFilter()
            : base( 100 )
        {
            bool forceDestructor = false;

            try
            {
                _VCL_InitializeDefaults( false, false );
                forceDestructor = true;
            }

            finally
            {
                if( !forceDestructor )
                {
                    base.Dispose( true );
                }
            }

        }

        /// <summary>
        /// Returns early when m_IsDisposed is already set; only the temporary storage is handled,
        /// since this filter builds no child objects.
        /// </summary>
        private void DestroyComponents()
        {
            if( m_IsDisposed )
                return;
            if( __VCL_TMP_Storage__ != null )
            {
                {
                    IDisposable TempIDisposable = __VCL_TMP_Storage__ as IDisposable;
                    if( TempIDisposable != null )
                    {
                        TempIDisposable.Dispose();
                    }
                }
            }

            
        }

		/// <summary>
		/// The finally guarantees base.Dispose(true) runs after DestroyComponents even if it
		/// throws; the finalizer path calls only base.Dispose(false).
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)]bool Disposing )
		{
			if( Disposing )
				try
				{
				DestroyComponents();
				}
			finally
			{
				base.Dispose( true );
			}
			else
				base.Dispose( false );
		}
    }
}
