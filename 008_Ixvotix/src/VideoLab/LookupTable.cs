using Vcl;
using System;

namespace Ixvotix.VideoLab
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Color component lookup table.")]
    public class LookupTable : VclProperty
    {
        class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<int> Count = new VclTmpStorage<int>();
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
                    ss.Count.Set( this.Count );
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
                if( st.Count.IsAssigned() )
                    Native.TVLLookupTable.SetCount( Get_Own_Handle(), st.Count.Get() );
                 
                (st as System.IDisposable)?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }


        public int get_Values( int Index )
        {
            int value = Native.TVLLookupTable.GetValue( Get_Own_Handle(), Index );
            return value;
        }

        public void set_Values( int Index, int value )
        {
            Native.TVLLookupTable.SetValue( Get_Own_Handle(), Index, value );
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
#if !VCL7_COMPATIBLE
        [System.ComponentModel.Description("The Levels of the color component table.")]
#endif
        [System.Runtime.CompilerServices.IndexerName("Levels")]
        public int this[ int Index ]
        {
            get
            {
                int value = Native.TVLLookupTable.GetLevel( Get_Own_Handle(), Index );
                return value;
            }
            set
            {
                Native.TVLLookupTable.SetLevel( Get_Own_Handle(), Index, value );
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
#if !VCL7_COMPATIBLE
        [System.ComponentModel.Description("Returns the number of items in the color table.")]
#endif
        public int Count
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Count.Get();

                if( Get_Own_Handle() != 0 )
                    return Native.TVLLookupTable.GetCount( Get_Own_Handle() );
                else
                    return 0;
            }
            set
            {
                if( ( Get_Own_Handle() == 0 )
                    && ( __VCL_TMP_Storage__ == null ))
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Count.Set( value );
                else
                    Native.TVLLookupTable.SetCount( Get_Own_Handle(), value );
            }
        }

        public void Clear()
        {
            Native.TVLLookupTable.Clear( Get_Own_Handle() );
        }

        public void Add( int ALevel, int AValue )
        {
            Native.TVLLookupTable.Add( Get_Own_Handle(), ALevel, AValue );
        }

        public void BeginUpdate()
        {
            Native.TVLLookupTable.BeginUpdate( Get_Own_Handle() );
        }

        public void EndUpdate()
        {
            Native.TVLLookupTable.EndUpdate( Get_Own_Handle() );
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

        public LookupTable( int handle ) : 
            base( handle )
        {
        }

        public LookupTable( IVclContainer container, int handle, LookupTable other ) :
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
                    if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
                        this.Count = other.__VCL_TMP_Storage__.Count.Get();        
                    flag = true;
                    return;
                }

                if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    flag = true;
                    return;
                }

                this.Count = other.Count;
                flag = true;
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTable( IVclContainer container, int handle ) : 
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

        public LookupTable( IVclContainer container, string property_name, LookupTable other ) : 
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
                    if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
                        this.Count = other.__VCL_TMP_Storage__.Count.Get();        
                    flag = true;
                    return;
                }

                if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                {
                    flag = true;
                    return;
                }

                this.Count = other.Count;
                flag = true;
            }
            finally
            {
                if( !flag )
                    base.Dispose( true );
            }
        }

        public LookupTable( IVclContainer container, string property_name ) : 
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

        public LookupTable( IVclContainer container ) : 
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

        public LookupTable()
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
