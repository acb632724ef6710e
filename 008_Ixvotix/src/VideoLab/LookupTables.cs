using Vcl;
using System;

namespace Ixvotix.VideoLab
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Color lookup tables.")]
    public class LookupTables : VclProperty
    {
        class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<ColorLookupMode> LookupMode = new VclTmpStorage<ColorLookupMode>();
        }
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        public override bool Get_Has_Storage()
        {
            return ( __VCL_TMP_Storage__ != null );
        }

        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ ss = new __T_VCL_TMP_STORAGE__();
                int h = Get_Own_Handle();
                if( h != 0 )
                    ss.LookupMode.Set( this.LookupMode );
                __VCL_TMP_Storage__ = ss;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }
        public override void VCL_PopulateFromStorage()
        {
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
            {
                __T_VCL_TMP_STORAGE__ st = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;
                if( st.LookupMode.IsAssigned() )
                    this.LookupMode = st.LookupMode.Get();
                 
                (st as System.IDisposable)?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }


        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
#if !VCL7_COMPATIBLE
        [System.ComponentModel.Description("Allows access to the color channel tables.")]
#endif
        [System.Runtime.CompilerServices.IndexerName("ColorChannels")]
        public LookupTable this[ int Index ]
        {
            get
            {
                LookupTable ptr = new LookupTable( Native.TVLLookupTables.GetColorChannel( Get_Own_Handle(), Index ) );
                return ptr;
            }
        }

        [System.ComponentModel.DefaultValue( ColorLookupMode.ByteValue )]
        [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor) )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
#if !VCL7_COMPATIBLE
        [System.ComponentModel.Description("Specifies the color lookup mode.")]
#endif
        public ColorLookupMode LookupMode
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.LookupMode.Get();

                if( Get_Own_Handle() != 0 )
                    return (ColorLookupMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "LookupMode" );

                return ColorLookupMode.ByteValue;
            }
            set
            {
                if( ( Get_Own_Handle() == 0 )
                    && ( __VCL_TMP_Storage__ == null ))
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                
                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.LookupMode.Set( value );
                    return;
                }

                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "LookupMode",  (int)( value ) );
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public override VclBinaryData InternalData
        {
            get
            {
                VclBinaryData ret = fBinaryData;
                return ret;
            }
            set
            {
                fBinaryData = value;
                if( fBinaryData != null )
                    fBinaryData.SetOwner( this );
            }
        }

        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;
            }

            base.VCL_DestroyIntStorge();
        }

        public LookupTables( int handle ) : 
            base( handle )
        {
        }

        public LookupTables( IVclContainer container, int handle, LookupTables other ) :
            base( container, handle, other )
        {
            bool flag = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other == null )
                {
                    flag = true;
                    return;
                }

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.LookupMode.IsAssigned() )
                        this.LookupMode = other.__VCL_TMP_Storage__.LookupMode.Get();        
                }
                else if( ( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ) )
                    this.LookupMode = other.LookupMode;

                this.InternalData = other.InternalData;
                flag = true;
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTables( IVclContainer container, int handle ) : 
            base( container, handle )
        {
            bool flag = false;
            try
            {
                if( container.Get_Has_Storage() )
                {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                    flag = true;
                    return;
                }
                else
                {
                    flag = true;
                    return;
                }
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTables( IVclContainer container, string property_name, LookupTables other ) : 
            base( container, property_name, other )
        {
            bool flag = false;
            try
            {
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other == null )
                {
                    flag = true;
                    return;
                }

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.LookupMode.IsAssigned() )
                        this.LookupMode = other.__VCL_TMP_Storage__.LookupMode.Get();        
                }
                else if( ( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ) )
                    this.LookupMode = other.LookupMode;

                this.InternalData = other.InternalData;
                flag = true;
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTables( IVclContainer container, string property_name ) : 
            base( container, property_name )
        {
            bool flag = false;
            try
            {
                if( container.Get_Has_Storage() )
                {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                    flag = true;
                    return;
                }
                else
                {
                    flag = true;
                    return;
                }
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTables( IVclContainer container ) : 
            base( container )
        {
            bool flag = false;
            try
            {
                if( container.Get_Has_Storage() )
                {
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                    flag = true;
                    return;
                }
                else
                {
                    flag = true;
                    return;
                }
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTables()
        {
            bool flag = false;
            try
            {
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                flag = true;
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        void destructor()
        {
            if( m_IsDisposed )
                return;
            
            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
        }

        protected override void Dispose( bool x )
        {
            if( x )
            {
                try
                {
                    destructor();

                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }
            else
            {
                base.Dispose( false );
                return;
            }
        }
    }
}
