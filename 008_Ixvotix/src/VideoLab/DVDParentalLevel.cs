/*
 * Holds a DVD parental level that can be set before or after a native object exists. While
 * Get_Own_Handle() returns 0, Level is kept in a private storage object. VCL_PopulateFromStorage
 * writes a stored value to the native "Level" property and drops the storage, so later reads and
 * writes go to the native object. VCL_PopulateStorage snapshots the native value back into new
 * storage. Constructors create storage depending on the container, and the copy constructors take
 * the level from another instance's storage slot or its native value.
 */
namespace Ixvotix.VideoLab
{
	/// <summary>
	/// This class represents the interface used to configure the parental level values used to enhance the control for presentation of particular program content.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("DVD parental level settings class.")]
	public class DVDParentalLevel :
			VideoLab.DVDBasicDefaultItem
	{
		/// <summary>
		/// Holder for values kept without a native object; the single Level slot reports through
		/// IsAssigned whether a value was ever set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<uint> Level;
		}

		
		/// <summary>
		/// When non-null, Level is read from and written to this object instead of the native
		/// property; Get_Has_Storage reports exactly this.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool value = ( __VCL_TMP_Storage__ != null );

			return value;
		}
		
		/// <summary>
		/// Storage is created only if none exists. With a handle, the current native Level is
		/// captured into it; without one the slot stays unassigned, so the getter still falls back
		/// to 6.
		/// </summary>
		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ tmp_x = new __T_VCL_TMP_STORAGE__();
			
				if( Get_Own_Handle() != 0 )
				{
					tmp_x.Level.Set( Level );
				}
				__VCL_TMP_Storage__ = tmp_x;
			}
			
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			// Needs both a handle and storage; otherwise there is nothing to transfer and only the
			// base runs.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ tmp_x = __VCL_TMP_Storage__;
				// The field is cleared before Level is assigned so the setter sees no storage and
				// writes to the native property; assigning first would only put the value back
				// into storage.
				__VCL_TMP_Storage__ = null;
				if( tmp_x.Level.IsAssigned() )
				{
					Level = tmp_x.Level.Get();
				}
				if( tmp_x is System.IDisposable )
					( ( System.IDisposable )tmp_x ).Dispose();
			}
			
			base.VCL_PopulateFromStorage();
		}
		
		
		/// <summary>
		/// Lets the application specify a desired parental level. The default value is 6.
		/// </summary>
		[System.ComponentModel.Description("Specifies the desired parental level.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( 6 )]
		public uint Level
		{
			get
			{
				// An assigned storage slot wins over the native value; an unassigned one yields
				// the native value or the default of 6.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Level.IsAssigned() )
					return __VCL_TMP_Storage__.Level.Get();
			
				// No assigned storage and no handle: the default 6 is returned, matching the
				// DefaultValue attribute.
				if( Get_Own_Handle() != 0 )
				{
					uint value = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Level" );
					return value;
				}
				return ( uint )( 6 );
			}
			set
			{
				// Without a handle, storage is created on demand, so a value set early is kept
				// until VCL_PopulateFromStorage applies it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
				// Storage takes precedence even when a handle exists, for example after
				// VCL_PopulateStorage, so the native property is written only when storage is
				// null.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Level.Set( value );
				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Level", value );
			}
		}

        /// <summary>Returns the current parental level value.</summary>
        /// <remarks> This is the level that is currently playing.</remarks>
        [System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Returns the current parental level.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public uint CurrentLevel
		{
			get
			{
				// Ignores storage and always asks the native side with the own handle, even when
				// that handle is 0.
				uint value = Ixvotix.VideoLab.Native.TVLDVDParentalLevel.GetCurrentParentalLevel( Get_Own_Handle() );

				return value;
			}

		}
		
		/// <summary>
		/// Discards any held value without applying it to the native object, then lets the base do
		/// the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( ( System.IDisposable )__VCL_TMP_Storage__ ).Dispose();
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		
		public	DVDParentalLevel( int handle ) :
			base( handle )
		{
		}
		
		/// <summary>
		/// Copies from other only what it actually holds: an assigned storage slot, or otherwise
		/// its live value if it has storage or a handle.
		/// </summary>
		public	DVDParentalLevel( Vcl.IVclContainer container, int handle, DVDParentalLevel other ) :
			base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if( other == null )
					return;
					
				
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Level.IsAssigned() )
					{
						Level = other.__VCL_TMP_Storage__.Level.Get();
					}
					return;
				}
				
				// A source with neither storage nor handle contributes nothing, so this instance
				// keeps its default.
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					return;
				
				// Goes through the setter, so the value lands in this instance's storage or native
				// property depending on its own state.
				Level = other.Level;
			}
			catch
			{
				// A failure during construction disposes the base part before the exception is
				// rethrown.
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDParentalLevel( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
			try
			{
				if( ! container.Get_Has_Storage() )
					return;
				
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDParentalLevel( Vcl.IVclContainer container, string property_name, DVDParentalLevel other ) :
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
					if( other.__VCL_TMP_Storage__.Level.IsAssigned() )
					{
						Level = other.__VCL_TMP_Storage__.Level.Get();
					}
					return;
				}
				
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					return;
				
				Level = other.Level;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDParentalLevel( Vcl.IVclContainer container, string property_name ) :
			base( container, property_name )
		{
			try
			{
				if( ! container.Get_Has_Storage() )
					return;
				
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDParentalLevel( Vcl.IVclContainer container ) :
			base( container )
		{
			try
			{
				if( ! container.Get_Has_Storage() )
					return;
				
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// The parameterless constructor always starts with storage, since there is no container to
		/// ask.
		/// </summary>
		public	DVDParentalLevel()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// Finalizer-path calls only reach the base; the disposing path handles storage once, and
		/// the finally block runs the base cleanup even if that throws.
		/// </summary>
		protected override void Dispose( bool x )
		{
			if( !x )
			{
				base.Dispose( false );
				return;
			}
			
			try
			{
				if( ! m_IsDisposed )
				{    
					if( __VCL_TMP_Storage__ != null )
					{
						if( __VCL_TMP_Storage__ is System.IDisposable )
							( ( System.IDisposable )__VCL_TMP_Storage__ ).Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( true );
			}
		}
	}
}
