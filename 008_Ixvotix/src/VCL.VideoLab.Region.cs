/*
 * Exposes capture-region settings (mode, width and height) whose values live either in a private
 * temporary storage object or in a native object reached through a handle. Each getter tries
 * storage first, then the native property, then a fixed default. Each setter writes to storage
 * whenever it exists, creating it when there is no handle, and otherwise writes the native
 * property. VCL_PopulateStorage snapshots native values into new storage, and
 * VCL_PopulateFromStorage pushes stored values back once a handle exists, so the two bracket any
 * period without a native object. Constructors decide from the container whether to start with
 * storage, and can copy another region's values.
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
[ToolboxItem( false )]
[Description( "Capture region properties class."  )]

public class CaptureRegion : RectRegion
{
	            /// <summary>
	            /// Holds values set while no native handle exists; each slot records whether it was
	            /// assigned, so only assigned values are replayed later.
	            /// </summary>
	            private class __T_VCL_TMP_STORAGE__
	            {
	                public VclTmpStorage<CaptureRegionMode> Mode;
	                public VclTmpStorage<ushort> Width;
	                public VclTmpStorage<ushort> Height;

	            }
	            
	            /// <summary>
	            /// Non-null means properties are buffered here rather than read from or written to
	            /// the native object; Get_Has_Storage reports exactly this.
	            /// </summary>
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
	         	 // The snapshot is filled before it is stored in the field, so the getters still
	         	 // see null storage and read native values; with no handle the slots stay
	         	 // unassigned.
	         	 var TempStorage = new __T_VCL_TMP_STORAGE__();
	             if( Get_Own_Handle() != 0 )
	             {
			        TempStorage.Mode.Set( Mode );
			        TempStorage.Width.Set( Width );
			        TempStorage.Height.Set( Height );
	             }
	
	             __VCL_TMP_Storage__ = TempStorage;
	         }
	
	         // Base storage is populated after this class's own, whether or not storage already
	         // existed.
	         base.VCL_PopulateStorage( InvalidateHandle );    
	    }
	    
	    public override void VCL_PopulateFromStorage()
	    {
	         if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
	         {
	             __T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
	             // Storage is detached before the assignments so each setter finds null storage
	             // and a handle, and writes through to the native property instead of back into
	             // storage.
	             __VCL_TMP_Storage__ = null;
	
			        // Only slots set while buffered are written; an unassigned Width keeps
			        // whatever the native object already holds.
			        if( TempStorage.Mode.IsAssigned() )
			            Mode = TempStorage.Mode.Get();
			        if( TempStorage.Width.IsAssigned() )
			            Width = TempStorage.Width.Get();
			        if( TempStorage.Height.IsAssigned() )
			            Height = TempStorage.Height.Get();

	
	              if( TempStorage is IDisposable )
	                ( TempStorage as IDisposable ).Dispose();
	         }   
	
	         // The base class replays its own storage after this class has finished.
	         base.VCL_PopulateFromStorage();
	    }

        
        
		[Description( "Specifies the capture region mode." )]
		
		[ Browsable( true )]
		[DefaultValue( CaptureRegionMode.Size ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]

		public CaptureRegionMode Mode
		{
			get
			{
				CaptureRegionMode x;

	                // Mode is returned from storage whenever storage exists, without an IsAssigned
	                // check.
	                if( __VCL_TMP_Storage__ != null )
	                {
				        x =  __VCL_TMP_Storage__.Mode.Get();
	                    return x;
	                }

				if( Get_Own_Handle() != 0 )
				{
					x = (CaptureRegionMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
					return x;
				}

				// Fallback when there is neither storage nor a handle, matching the DefaultValue
				// attribute.
				return CaptureRegionMode.Size;
			}
			set 
			{
                

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
	            // Existing storage takes the value even if a handle is also present, so a value
	            // set between VCL_PopulateStorage and VCL_PopulateFromStorage stays buffered until
	            // the latter replays it.
	            if( __VCL_TMP_Storage__ != null )
	            {
	                __VCL_TMP_Storage__.Mode.Set( value );
	                    return;
	            }

                
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)(value) );
			}
		}
		
		[Description( "Specifies the Width of the capture region." )]
		
		[DefaultValue( 240 ) ]
		[Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]

		public ushort Width
		{
			get
			{
                
				ushort x;


	                // An unassigned slot falls through to the native property or the default, so a
	                // new CaptureRegion() with no Width set reads 240.
	                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
	                {
				        x =  (ushort)__VCL_TMP_Storage__.Width.Get();
	                    return x;
	                }

                

				if( Get_Own_Handle() != 0 )
				{
					x = (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );
					return x;
				}

				return 240;
			}
			set
			{
                

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
	            if( __VCL_TMP_Storage__ != null )
	            {
	                __VCL_TMP_Storage__.Width.Set( value );
	                    return;
	            }

                
				// Reached only with a handle and no storage; the ushort widens to the int the
				// native setter takes.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
			}
		}
		
		[Description( "Specifies the Height of the capture region." )]
[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( 180 ) ]
		[Browsable( true )]
		[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]

		public ushort Height
		{
			get
			{
                
				ushort x;


	                // Same lookup order as Width: assigned storage, then native Height, then 180.
	                if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
	                {
				        x =  (ushort)__VCL_TMP_Storage__.Height.Get();
	                    return x;
	                }

                

				if( Get_Own_Handle() != 0 )
				{
					x = (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );
					return x;
				}

				return 180;
			}
			set
			{
                

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	
	            if( __VCL_TMP_Storage__ != null )
	            {
	                __VCL_TMP_Storage__.Height.Set( value );
	                    return;
	            }

                
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", value );
			}
		}
		
        /// <summary>
        /// Discards buffered values without replaying them, then lets the base class discard its
        /// own.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
          	if( __VCL_TMP_Storage__ != null )
          	{
                if( __VCL_TMP_Storage__ is IDisposable )
                    ( __VCL_TMP_Storage__ as IDisposable ).Dispose();

           		__VCL_TMP_Storage__ = null;
          	}

		    base.VCL_DestroyIntStorge();
        }
        

		            
		    
        	        
		/// <summary>
		/// Wraps an existing handle without creating storage here.
		/// </summary>
		public CaptureRegion( int handle  ) :
			base( handle )
		{
		}
			
        
	    	                                  	            
		    public CaptureRegion( Vcl.IVclContainer container, int handle, CaptureRegion other ) :     
		    	base( container, handle, other )
		    {
		    	try
				{
		            // Storage is created before copying so that, when the container buffers, the
		            // copied values land in storage through the setters.
		            if( container.Get_Has_Storage() )
		            	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        	if( other == null )
		        		return;

	                // Copies only the slots the other region assigned: an other with only
	                // Width=320 buffered gives this region Width 320 and leaves Mode and Height
	                // unassigned.
	                if( other.__VCL_TMP_Storage__ != null )
	                {
				
				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
				    Mode = other.__VCL_TMP_Storage__.Mode.Get();
				if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
				    Width = other.__VCL_TMP_Storage__.Width.Get();
				if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
				    Height = other.__VCL_TMP_Storage__.Height.Get();

	                    return;
	                }

                	// An other with neither storage nor a handle only has defaults, so nothing is
                	// copied.
                	if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                		return;
              

	            	// Otherwise the other's getters supply its live native values.
	            	Mode = other.Mode;
	            	Width = other.Width;
	            	Height = other.Height;

				}
				catch( Exception )
				{
					// A failed construction releases base resources before the exception
					// propagates.
					base.Dispose( true );
					throw;
				}
		    }

		    public CaptureRegion( Vcl.IVclContainer container, int handle ) :
		    	base( container, handle )
		    {
		    	try
				{
		            if( ! container.Get_Has_Storage() )
		           		return;

					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				}
				catch( Exception )
				{
					base.Dispose( true );
					throw;
				}
		    }

		    /// <summary>
		    /// Same copy rules as the handle-based overload, with the region identified by property
		    /// name instead.
		    /// </summary>
		    public CaptureRegion( Vcl.IVclContainer container, string property_name, CaptureRegion other ) :     
		    	base( container, property_name, other )
		    {
		    	try
				{
		            if( container.Get_Has_Storage() )
		            	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        	if( other == null )
		        		return;

	                if( other.__VCL_TMP_Storage__ != null )
	                {
				
				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
				    Mode = other.__VCL_TMP_Storage__.Mode.Get();
				if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
				    Width = other.__VCL_TMP_Storage__.Width.Get();
				if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
				    Height = other.__VCL_TMP_Storage__.Height.Get();

	                    return;
	                }

                	if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                		return;
              

	            	Mode = other.Mode;
	            	Width = other.Width;
	            	Height = other.Height;

				}
				catch( Exception )
				{
					base.Dispose( true );
					throw;
				}
		    }

		           	                        
		    public CaptureRegion( Vcl.IVclContainer container, string property_name ) :     
		    	base( container, property_name )
		    {
		    	try
				{
		            if( ! container.Get_Has_Storage() )
		           		return;

					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				}
				catch( Exception )
				{
					base.Dispose( true );
					throw;
				}
		    }

		           	                        
		    /// <summary>
		    /// Starts buffered only when the container itself buffers.
		    /// </summary>
		    public CaptureRegion( Vcl.IVclContainer container ) :     
		    	base( container )
		    {
		    	try
				{
		            if( ! container.Get_Has_Storage() )
		           		return;

					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				}
				catch( Exception )
				{
					base.Dispose( true );
					throw;
				}
		    }
		    
		    
		    /// <summary>
		    /// With no container or handle, the region always starts buffered.
		    /// </summary>
		    public CaptureRegion() 
		    {
		    	try
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				}
				catch( Exception )
				{
					base.Dispose( true );
					throw;
				}
		    }
		    
		    
	    private void _Destroy_()
	    {
				// Guards against a second teardown when Dispose runs twice.
				if( m_IsDisposed )
					return;

				if( __VCL_TMP_Storage__ != null )
				{			
                	if( __VCL_TMP_Storage__ is IDisposable )
                	    ( __VCL_TMP_Storage__ as IDisposable ).Dispose();
				}
				
        
		    
		}	// Destroy()
	    
	    protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Manual )
		{
			// On the finalizer path only base cleanup runs; the storage object is left alone.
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
				// Runs even if _Destroy_ throws, so base resources are released on manual
				// disposal.
				base.Dispose( true );
			}
		}// Dispose()
	
	
}


}
}
