/*
 * Wraps a native TVLFreeFrame object as a designer-visible component with video input pins, a
 * parameter set and a plug-in file name. While no native handle exists, the file name is kept in a
 * private temporary storage object. VCL_PopulateFromStorage writes it to the native object once a
 * handle appears, and VCL_DestroyIntStorge discards it instead. Every constructor funnels into
 * _VCL_InitializeDefaults, which loads the native library, optionally opens the native class and
 * builds new Parameters and InputPins children. The read-only plug-in info properties query the
 * native object on each access, and Dispose tears down storage, pin registration and children
 * before the base class releases the rest.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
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
/// Applies a FreeFrame filter or effect.
/// </summary>
[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.FreeFrame))]
[ToolboxItem(true)]
[System.ComponentModel.Description("Applies a FreeFrame filter or effect.")]
[DesignerAttribute(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    public class FreeFrame : Ixvotix.VideoLab.MultiInput
    {
        /// <summary>
        /// Holds property values that are set while there is no native handle to receive them;
        /// FilterFileName is the only one kept here, and the code checks IsAssigned before reading
        /// it.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<string> FilterFileName;
        }

        /// <summary>
        /// Non-null means values are pending for the native object; null means FilterFileName reads
        /// and writes go straight through the handle, unless no handle exists, in which case the
        /// setter recreates it.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        /// <summary>
        /// True only while pending storage exists.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            bool Result =  __VCL_TMP_Storage__ != null;
            return Result;
        }

        /// <summary>
        /// Snapshots the current file name into new storage before the base does its part; without
        /// a handle the storage starts empty, and existing storage is left alone so pending values
        /// are not overwritten.
        /// </summary>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != 0 )
                {
                    NewStorage.FilterFileName.Set( FilterFileName );
                }

                __VCL_TMP_Storage__ = NewStorage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Flushes pending values into the native object once it has a handle, then lets the base
        /// flush its own.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
                // The field must be cleared before FilterFileName is assigned below, or the setter
                // would write the value back into this same storage instead of through the handle.
                __VCL_TMP_Storage__ = null;
                // An unassigned slot is skipped, so the native file name stays as it is.
                if( TempStorage.FilterFileName.IsAssigned() )
                    this.FilterFileName = (string)(TempStorage.FilterFileName.Get());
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

        #region Fields

        /// <summary>
        /// Backing field for InputPins; replaced by _VCL_InitializeDefaults and by the InputPins
        /// setter, and disposed in DestroyComponents.
        /// </summary>
        private PinListOwner __m_VCL_InputPins;

        #endregion

        #region Properties

        [Browsable(true)]
        [Description("The video input pins of the FreeFrame.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("OpenWire")]
        public PinListOwner InputPins
        {
            get
            {
                return __m_VCL_InputPins;
            }

            // Assignment wraps the given list in a new PinListOwner named InputPins rather than
            // storing it; a value that is not a PinList is passed on as null, and the new owner is
            // then registered.
            set
            {
                __m_VCL_InputPins = new PinListOwner(this, "InputPins", value as PinList);
                Pin.OWPinRegister( InputPins );
            }
        }

        #endregion

        /// <summary>
        /// Registers this component's input pins before the base registers its own;
        /// _VCL_UnRegisterPins undoes this with OWPinDeleted.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            Pin.OWPinRegister( InputPins );
			
            base._VCL_RegisterPins();
        }

        public override void _VCL_UnRegisterPins()
        {
            Pin.OWPinDeleted( InputPins );
			
            base._VCL_UnRegisterPins();
        }

        #region Properties

        /// <summary>
        /// Replaced rather than mutated: both the Parameters setter and _VCL_InitializeDefaults
        /// detach the old object with Remove_VCL_Child before creating a new one.
        /// </summary>
        private FreeFrameParameters __m_VCL_Parameters;
        [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Allows access to the parameters of the loaded FreeFrame Plug-In.")]
        public Ixvotix.VideoLab.FreeFrameParameters Parameters
        {
            get
            {
                return __m_VCL_Parameters;
            }

            set
            {
                Remove_VCL_Child( __m_VCL_Parameters );
                __m_VCL_Parameters = new Ixvotix.VideoLab.FreeFrameParameters( this, "Parameters", value );
            }
        }
	
        /// <summary>
        /// Routes the plug-in file name to pending storage or to the native object. Example: a path
        /// set before a handle exists goes into newly created storage, and the getter returns it
        /// from there; after a handle exists and VCL_PopulateFromStorage has run, storage is null
        /// and both accessors use VCL_SetStringProperty and VCL_GetStringProperty.
        /// </summary>
        [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("File Name of the FreeFrame Plug-In.")]
        [DefaultValue("")]
	public string FilterFileName
	{
			set
			{
				// Without a handle there is no native object to write to, so storage is created on
				// demand.
				if( Get_Own_Handle() == 0 )
				{
					if( __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				// Storage wins whenever it exists, even with a handle, so values set between
				// VCL_PopulateStorage and VCL_PopulateFromStorage stay pending.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.FilterFileName.Set( value );
				}
				else
					Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FilterFileName", value );


			}
			get
			{
				// A pending assigned value takes precedence over the native one.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FilterFileName.IsAssigned() )
				{
					return __VCL_TMP_Storage__.FilterFileName.Get();
				}

				if( Get_Own_Handle() != 0 )
				{
					string RetValue = Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "FilterFileName" );
					return RetValue;
				}

				// With no handle and nothing pending, the result is the empty string, which
				// matches DefaultValue.
				return "";
			}

	}

        /// <summary>
        /// These read-only plug-in details are read from the native object through the component's
        /// own handle on every access; they are hidden from the designer and not serialized.
        /// </summary>
        [Description("The loaded Plug-In supports extended info.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasExtendedInfo
        {
            get
            {
                return TVLFreeFrame.GetHasExtendedInfo( Get_Own_Handle() );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Returns the major version of the loaded FreeFrame Plug-In.")]
        [Browsable(false)]
        public uint MajorVertion
        {
            get
            {
                return TVLFreeFrame.GetMajorVertion( Get_Own_Handle() );
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Returns the minor version of the loaded FreeFrame Plug-In.")]
        public uint MinorVertion
        {
            get
            {
                return TVLFreeFrame.GetMinorVertion( Get_Own_Handle() );
            }
        }

        [Description("Returns About string from the FreeFrame Plug-In.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string About
        {
            get
            {
                return TVLFreeFrame.GetAbout( Get_Own_Handle() );
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [System.ComponentModel.Description("Returns Description string from the FreeFrame Plug-In.")]
        public string Description
        {
            get
            {
                return TVLFreeFrame.GetDescription( Get_Own_Handle() );
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Drops pending values without writing them to the native object, then does the same for
        /// the Parameters child and for the base class.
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


            __m_VCL_Parameters.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Creates the native instance only when m_InUpdate is zero, which the constructors use to
        /// suppress it. Afterwards, pending storage is discarded unless FromAddRange is true, in
        /// which case it is kept.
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
        /// Shared setup for every constructor and for MakeVCLInstance. It loads the native library,
        /// opens the TVLFreeFrame class unless Opened is true, builds new Parameters and InputPins
        /// children, registers the pins, and lets the base finish with Opened set to true.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened  )
        {
            TVLFreeFrame._LoagVCLLibrary_();
            if( !Opened )
            {
                // The last argument works out to m_FromDesignMode or m_InUpdate equal to zero.
                // Inside constructors that raise m_InUpdate it is false outside design mode; from
                // MakeVCLInstance, where m_InUpdate is zero, it is true.
                base.OpenVcl( "TVLFreeFrame", FormInitSection, !(!m_FromDesignMode && (m_InUpdate != 0 )) );
            }

            Remove_VCL_Child( __m_VCL_Parameters );
            __m_VCL_Parameters = new Ixvotix.VideoLab.FreeFrameParameters( this, "Parameters" );


            // Created after Parameters and registered immediately, before the base initialization
            // runs.
            __m_VCL_InputPins = new PinListOwner( this, "InputPins" );
                    
            Pin.OWPinRegister( InputPins );
			
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        #endregion

        /// <summary>
        /// Passes Opened as true, so no TVLFreeFrame instance is opened here; m_InUpdate is raised
        /// around the setup, and a non-null root becomes FormInitSection.
        /// </summary>
        public FreeFrame
            (
                IComponent root,
                bool FormInitSection,
                [MarshalAs(UnmanagedType.U1)]bool __unnamed002
            ) : base( root, FormInitSection, false )
        {
            // Set only after setup succeeds; if _VCL_InitializeDefaults throws, the finally block
            // disposes the partly built component and the exception propagates.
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
        /// Opens the native object with m_InUpdate raised, passing root != null on to setup rather
        /// than the FormInitSection argument.
        /// </summary>
        public FreeFrame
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
        /// Unlike the other constructors, passes FormInitSection straight through and leaves
        /// m_InUpdate unchanged while opening the native object.
        /// </summary>
        public FreeFrame( bool FormInitSection ) : base( FormInitSection )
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
        /// Container-hosted variant: a non-null container is reported to setup as FormInitSection.
        /// </summary>
        public FreeFrame( IContainer container ) : base( container )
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

        public FreeFrame( IComponent root ) : base( root )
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
        /// Calls base(100) and skips opening the native object; x is not used.
        /// </summary>
        public FreeFrame( int x ) : base( 100 )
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
        public FreeFrame()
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
        /// Returns early when m_IsDisposed is already set. Pin registrations are deleted before the
        /// children are disposed, and each child is disposed only if it exists.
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

            Pin.OWPinDeleted( InputPins );
            if(__m_VCL_Parameters != null )
            {
                __m_VCL_Parameters.Dispose();
            }

            if(__m_VCL_InputPins != null )
            {
                __m_VCL_InputPins.Dispose();
            }
        }

		/// <summary>
		/// When disposing, children are torn down first, and the finally ensures base.Dispose(true)
		/// runs even if that throws; the finalizer path only calls base.Dispose(false).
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
