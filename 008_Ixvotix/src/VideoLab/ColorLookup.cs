using System;
using Vcl;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Description("Changes the pixel colors based on a lookup table.")]
    [System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
    [System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    [System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.ColorLookup))]
    public class ColorLookup : Ixvotix.VideoLab.CommonFilter
    {

        LookupTables __m_VCL_LookupTables = null;

        [System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
#if !VCL7_COMPATIBLE
        [System.ComponentModel.Description("Specifies the color lookup tables for the color components(Red, Green, Blue, Alpha).")]
#endif
        public LookupTables LookupTables
        {
            get { return __m_VCL_LookupTables; }
            set
            {
                this.Remove_VCL_Child( __m_VCL_LookupTables );
                __m_VCL_LookupTables = new Ixvotix.VideoLab.LookupTables( this, "LookupTables", value ) ;
            }
        }


        public override void VCL_DestroyIntStorge()
        {
            __m_VCL_LookupTables.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }

        public override void MakeVCLInstance( bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                
                if( ! FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
        {
            Native.TVLColorLookup._LoagVCLLibrary_();
            if( ! Opened )
             base.OpenVcl( "TVLColorLookup", FormInitSection, (( m_FromDesignMode || ( m_InUpdate == 0 ))) );

            this.Remove_VCL_Child( __m_VCL_LookupTables );

            __m_VCL_LookupTables = new Ixvotix.VideoLab.LookupTables( this, "LookupTables" );
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        public ColorLookup( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
            base( root, FormInitSection, false )
        {
            bool flag = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), true );
                --m_InUpdate;
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup( System.ComponentModel.IComponent root, bool FormInitSection ) : 
            base( root, FormInitSection, false )
        {
            bool flag = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup( bool FormInitSection ) : 
            base( FormInitSection )
        {
            bool flag = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false );
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup( System.ComponentModel.IContainer container ) : 
            base( container )
        {
            bool flag = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( container != null ), false );
                --m_InUpdate;
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup( System.ComponentModel.IComponent root ) : 
            base( root )
        {
            bool flag = false;
            try
            {
                ++m_InUpdate;
                _VCL_InitializeDefaults( ( root != null ), false );
                --m_InUpdate;
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup( int x ) : 
            base( 100 )
        {
            bool flag = false;
            try
            {
                _VCL_InitializeDefaults( false, true );
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }

        public ColorLookup() : 
            base( 100 )
        {
            bool flag = false;
            try
            {
                _VCL_InitializeDefaults( false, false );
                flag = true;
            }
            finally
            {
                if( ! flag )
                    base.Dispose( true );
            }
        }
        void destructor()
        {
            if( m_IsDisposed )
                return;
            
            System.IDisposable dispose = null;
            dispose = __m_VCL_LookupTables;
            if( dispose != null )
            {
                dispose.Dispose();
            }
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
