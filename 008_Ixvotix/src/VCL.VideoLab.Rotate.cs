/*
 * Wraps a native rotation filter opened as "TVLRotate", whose Angle and SmoothEdge settings are
 * buffered in temporary storage when no native handle exists and otherwise read and written as
 * native properties. Two child objects, RotateOffset and OutputOffset, are created by
 * _VCL_InitializeDefaults and replaced whenever their properties are assigned. Every constructor
 * funnels into _VCL_InitializeDefaults, which loads the native library, optionally opens the
 * native object, rebuilds the children and hands off to the base class. MakeVCLInstance repeats
 * that step and may then drop buffered storage. Disposal tears down storage and both children.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Vcl;
using System.Drawing;

namespace Ixvotix
{
namespace VideoLab
{
[System.Drawing.ToolboxBitmap(typeof(Rotate))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description( "Rotates the image." )]
[ToolboxItem(true)]
[ Designer( typeof( Ixvotix.Design.VideoLab.LocalComponentDesigner ))]


public class Rotate : GeometricTransfromFilter
{
	            /// <summary>
	            /// Buffered values for Angle and SmoothEdge, each marked assigned only when set.
	            /// </summary>
	            private class __T_VCL_TMP_STORAGE__
	            {
	                                                 public VclTmpStorage<double> Angle;
	                public VclTmpStorage<bool> SmoothEdge;
	            }
	            
	            private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	            
	    [return: MarshalAs(UnmanagedType.U1)]
	    public override bool Get_Has_Storage()
	    {
	        bool x = __VCL_TMP_Storage__ != null ? true : false;
	        return x;
	    }
	    
	    public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	    {
	         if( __VCL_TMP_Storage__ == null )
	         {
	         	 var TempStorage = new __T_VCL_TMP_STORAGE__();
	             if( Get_Own_Handle() != 0 )
	             {
	                // Read before the field is set, so Angle and SmoothEdge fetch native values
	                // rather than reading the new empty storage.
	                TempStorage.Angle.Set( Angle );
			        TempStorage.SmoothEdge.Set( SmoothEdge );
	             }
	
	             __VCL_TMP_Storage__ = TempStorage;
	         }
	
	         base.VCL_PopulateStorage( InvalidateHandle );    
	    }
	    
	    public override void VCL_PopulateFromStorage()
	    {
	         if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
	         {
	             __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
	             // Clearing the field first routes the following setter calls to the native
	             // object.
	             __VCL_TMP_Storage__ = null;
	
			        if( TempStorage.Angle.IsAssigned() )
			            Angle = TempStorage.Angle.Get();
			        if( TempStorage.SmoothEdge.IsAssigned() )
			            SmoothEdge = TempStorage.SmoothEdge.Get();
	
	              if( TempStorage is IDisposable )
	                ( TempStorage as IDisposable ).Dispose();
	         }   
	
	         base.VCL_PopulateFromStorage();
	    }

		RotateOffset __m_VCL_RotateOffset;
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
        [ Description( "Specifies the X,Y offset of the center for the rotation." ) ]
        [Browsable(true)]

		public RotateOffset RotateOffset
		{
			get { return __m_VCL_RotateOffset; }
			set 
			{
				// The old child is detached and a new one is built, bound to this filter under the
				// name RotateOffset and seeded from the assigned value; the assigned instance
				// itself is not kept.
				Remove_VCL_Child( __m_VCL_RotateOffset );
				__m_VCL_RotateOffset = new RotateOffset( this, "RotateOffset", value );
			}
		}

		Ixvotix.SignalLab.Offset __m_VCL_OutputOffset;
		[Browsable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
        [ Description( "Specifies the output X,Y offset from the center." ) ]

		public Ixvotix.SignalLab.Offset OutputOffset
		{
			get { return __m_VCL_OutputOffset; }
			set 
			{
				Remove_VCL_Child( __m_VCL_OutputOffset );
				// Same replacement rule as RotateOffset, applied to the output offset child.
				__m_VCL_OutputOffset = new Ixvotix.SignalLab.Offset( this, "OutputOffset", value );
			}
		}
		
		[Description( "The Angle of the rotation." )]
[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public double Angle
		{
			get
			{
                
				double x;


	                // Angle comes from storage whenever storage exists, without an IsAssigned
	                // check, and falls back to 0 when there is neither storage nor a handle.
	                if( __VCL_TMP_Storage__ != null )
	                {
				        x =  __VCL_TMP_Storage__.Angle.Get();
	                    return x;
	                }

                

				if( Get_Own_Handle() != 0 )
				{
					x = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Angle" );
					return x;
				}

				return 0;
			}
			set
			{
                

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
	            // Existing storage takes the value even with a handle present, until
	            // VCL_PopulateFromStorage replays it.
	            if( __VCL_TMP_Storage__ != null )
	            {
	                __VCL_TMP_Storage__.Angle.Set( value );
	                    return;
	            }

                
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Angle", value );
			}
		}
		
		[Description( "Smooths the edges." )]
[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue(true)]

		public bool SmoothEdge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                
				bool x;


	                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.SmoothEdge.IsAssigned() )
	                {
				        x =  __VCL_TMP_Storage__.SmoothEdge.Get();
	                    return x;
	                }

                

				if( Get_Own_Handle() != 0 )
				{
					// The native side stores the flag as an integer, and any nonzero value reads
					// as true, so 2 gives true.
					x = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SmoothEdge" ) != 0 ? true : false;
					return x;
				}

				// Default when unbuffered and without a handle, matching DefaultValue(true).
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
	            if( __VCL_TMP_Storage__ != null )
	            {
	                __VCL_TMP_Storage__.SmoothEdge.Set( value );
	                    return;
	            }

                
				// Written as 1 or 0 to the integer property.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SmoothEdge", value ? (int)(1) : (int)(0) );
			}
		}
		
        public override void VCL_DestroyIntStorge()
        {
          	if( __VCL_TMP_Storage__ != null )
          	{
                if( __VCL_TMP_Storage__ is IDisposable )
                    ( __VCL_TMP_Storage__ as IDisposable ).Dispose();

           		__VCL_TMP_Storage__ = null;
          	}

            // The children drop their own buffered values too, before the base class does.
            __m_VCL_RotateOffset.VCL_DestroyIntStorge();
            __m_VCL_OutputOffset.VCL_DestroyIntStorge();
            
		    base.VCL_DestroyIntStorge();
        }
        
        public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
        {
  			// Skipped while a constructor or batch update holds m_InUpdate above zero.
  			if( m_InUpdate == 0 )
          	{
            	_VCL_InitializeDefaults( false, false  );
                
                // When FromAddRange is true the buffered storage is kept; otherwise it is
                // discarded after initialization.
                if( !FromAddRange )
                    VCL_DestroyIntStorge();
          	}
        }
        
        protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool  Opened  )
        {
          	// The native library is loaded before any native object is opened.
          	Native.TVLRotate._LoagVCLLibrary_();
          	if( ! Opened )
		        OpenVcl( "TVLRotate", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 )) ? true : false  );

 			// Each child is detached and recreated in its default state under its property name,
 			// so re-initialization discards previous offsets.
 			Remove_VCL_Child( __m_VCL_RotateOffset );
			__m_VCL_RotateOffset = new RotateOffset( this, "RotateOffset" );
 			Remove_VCL_Child( __m_VCL_OutputOffset );
			__m_VCL_OutputOffset = new Ixvotix.SignalLab.Offset( this, "OutputOffset" );
          	// The base is always called with Opened set to true, whatever this call received.
          	base._VCL_InitializeDefaults( FormInitSection, true );
        }
         
		public Rotate( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)]  bool __unnamed002  ) :
			base( root, FormInitSection, false )
		{
			try
            {
                // m_InUpdate is raised around initialization so OpenVcl's last argument depends
                // only on m_FromDesignMode, then lowered again.
                m_InUpdate ++;
				// Opened is true here, so OpenVcl is skipped; the form-init flag passed on is
				// whether root is non-null, not the FormInitSection parameter.
				_VCL_InitializeDefaults( ( root != null ) ? true : false , true );
                m_InUpdate --;
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
		        
		public Rotate( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) :
			base( root, FormInitSection, false )
		{
			try
            {
                m_InUpdate ++;
				_VCL_InitializeDefaults( ( root != null ) ? true : false , false );
                m_InUpdate --;
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
		        
		public Rotate( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) :
			base( FormInitSection )
		{
			try
            {
				// No m_InUpdate bracket here, unlike the root and container overloads.
				_VCL_InitializeDefaults( FormInitSection, false);
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
		public Rotate( System.ComponentModel.IContainer container ) :
			base( container )
		{
			try
            {
                m_InUpdate ++;
				_VCL_InitializeDefaults( ( container != null ) ? true : false , false );
                m_InUpdate --;
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
		public Rotate( System.ComponentModel.IComponent root ) :
			base( root)
		{
			try
            {
                m_InUpdate ++;
				_VCL_InitializeDefaults( ( root != null ) ? true : false , false );
                m_InUpdate --;
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
        
		public Rotate( int x ) :
			base( 100 )
		{
			try
            {
				// Opened is true, so this overload opens no native object; x is not used.
				_VCL_InitializeDefaults( false, true );
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
        
		}
		
		public Rotate() :
			base( 100 )
		{
			try
            {
				// Default construction opens the native object with no form-init section.
				_VCL_InitializeDefaults( false, false );
            }
            catch( Exception )
            {
            	base.Dispose( true );
            	throw;
            }
		}
		

		void _Destroy_()
		{
				// Prevents a second teardown after disposal.
				if( m_IsDisposed )
					return;

				if( __VCL_TMP_Storage__ != null )
				{			
                	if( __VCL_TMP_Storage__ is IDisposable )
                	    ( __VCL_TMP_Storage__ as IDisposable ).Dispose();
				}
				
        
            // Both children are released together with the filter when they exist.
            if( __m_VCL_RotateOffset != null )
            	__m_VCL_RotateOffset.Dispose();
            if( __m_VCL_OutputOffset != null )
            	__m_VCL_OutputOffset.Dispose();
            
        
		}
		
        
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Manual )
		{
			// The finalizer path skips storage and children and only runs base cleanup.
			if( !Manual )
			{
				base.Dispose( false );
				return;
			}
         	
			try
			{
				_Destroy_();
			}
			finally
			{
				// Base cleanup runs even if releasing storage or children throws.
				base.Dispose( true );
			}
		}
	    
}


}
}
