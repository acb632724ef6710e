/*
 * Holds the karaoke mixing mode and relays the native "OnAvailable" notification as the Available
 * event. Mode follows the same storage scheme as the other DVD settings: kept in a private storage
 * object while no native handle exists, applied to the native "Mode" property by
 * VCL_PopulateFromStorage, and snapshotted back by VCL_PopulateStorage. Handlers for Available
 * live in a combined delegate that a dispatch object registers against the current handle. Every
 * constructor creates that dispatch object, and VCL_PopulateFromStorage rebinds it whenever a
 * handle exists. Dispose unregisters it.
 */
namespace Ixvotix.VideoLab
{
	/// <summary>
	/// This class represents the DVD's Karaoke capabilities.
	/// Use this property set to specify the desired mode for playing karaoke mixing channels.
	/// </summary>
	[System.ComponentModel.Description("DVD karaoke mode settings class.")]
	[System.ComponentModel.ToolboxItem(false)]
	public class DVDKaraokeModeSettings :
		VideoLab.DVDBasicDefaultItem
	{
		/// <summary>
		/// Occurs when the DVD Navigator has either begun playing or finished playing karaoke data.
		/// </summary>
		[System.ComponentModel.Description("On the Navigator has either begun playing or finished playing karaoke data.")]
		public event DVDAvailableNotify Available
		{
			// The whole combined delegate, not just the new handler, is passed to the dispatcher
			// under "OnAvailable" for the current handle.
			add
			{
				__m_VCL_OnAvailable = ( DVDAvailableNotify )System.Delegate.Combine( __m_VCL_OnAvailable, value );
				__m_VCL_OnAvailableDispatch.AddReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
			remove
			{
				// After removal the remaining chain is passed on, which is null once the last
				// handler is gone.
				__m_VCL_OnAvailable = ( DVDAvailableNotify )System.Delegate.Remove( __m_VCL_OnAvailable, value );
				__m_VCL_OnAvailableDispatch.RemoveReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
		}
		private DVDAvailableNotify __m_VCL_OnAvailable;
		/// <summary>
		/// Created in every constructor before any other member can use it; add, remove,
		/// VCL_PopulateFromStorage and Dispose all call it without a null check.
		/// </summary>
		private Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_ __m_VCL_OnAvailableDispatch;
		
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> Mode;
		}

		
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool value = ( __VCL_TMP_Storage__ != null );

			return value;
		}
		
		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ tmp_x = new __T_VCL_TMP_STORAGE__();
			
				if( Get_Own_Handle() != 0 )
				{
					// The mode is stored as its integer form from AsInt and rebuilt from it later.
					tmp_x.Mode.Set( Mode.AsInt() );
				}
				__VCL_TMP_Storage__ = tmp_x;
			}
			
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			// Unlike the storage transfer, handler rebinding through CheckReff runs whenever a
			// handle exists, even if there was no storage to apply.
			if( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ tmp_x = __VCL_TMP_Storage__;
					// Clearing the field first makes the Mode getter return the handle-bound
					// object built from the native property, and FromInt is then called on that
					// object rather than on a copy of the stored value.
					__VCL_TMP_Storage__ = null;
					if( tmp_x.Mode.IsAssigned() )
					{
						Mode.FromInt( tmp_x.Mode.Get() );
					}
					if( tmp_x is System.IDisposable )
						( ( System.IDisposable )tmp_x ).Dispose();
				}
				
				__m_VCL_OnAvailableDispatch.CheckReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
			
			base.VCL_PopulateFromStorage();
		}
		
		
		/// <summary>Specifies the desired karaoke mode for playback through the DVD player.</summary>
		[System.ComponentModel.Description("Specifies the desired karaoke mode.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public VideoLab.DVDKaraokeMode Mode
		{
			get
			{
				// Any non-null storage is read directly, without checking IsAssigned.
				if( __VCL_TMP_Storage__ != null )
					return new VideoLab.DVDKaraokeMode( __VCL_TMP_Storage__.Mode.Get() );
			
				if( Get_Own_Handle() != 0 )
				{
					int value = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );
				
					// The returned mode carries the VCL handle and the property name along with
					// the value read.
					return new VideoLab.DVDKaraokeMode( Get_VCL_Handle(), "Mode", value );
				}
				
				// Without storage or handle the mode is built from 0.
				return new VideoLab.DVDKaraokeMode( 0 );
			}
			set
			{
				// Same rule as the other settings: with no handle, storage is created on demand;
				// if storage exists it takes the value, otherwise the native property is set.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Mode.Set( value.AsInt() );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", value.AsInt() );
			}
		}

        /// <summary>Indicates that the karaoke mode is available.</summary>
        [System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Description("Indicates that the karaoke mode is available.")]
		public bool CanKaraoke
		{
			get
			{
				// Always queried from the native side with the own handle; storage plays no part.
				bool value = Ixvotix.VideoLab.Native.TVLDVDKaraokeModeSettings.GetCanKaraoke( Get_Own_Handle() );

				return value;
			}

		}
		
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
		
		/// <summary>
		/// The handle-only constructor never creates storage; it only sets up the event dispatcher.
		/// </summary>
		public	DVDKaraokeModeSettings( int handle ) :
			base( handle )
		{
			try
			{
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// Storage exists only if the container has storage. The mode is then copied from other's
		/// assigned storage slot, or else from its live Mode if other has storage or a handle.
		/// </summary>
		public	DVDKaraokeModeSettings( Vcl.IVclContainer container, int handle, DVDKaraokeModeSettings other ) :
			base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				
				if( other == null )
					return;
					
				
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					{
						Mode = new VideoLab.DVDKaraokeMode( other.__VCL_TMP_Storage__.Mode.Get() );
					}
					return;
				}
				
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					return;
				
				// Reading into a local and assigning goes through this instance's setter, so the
				// value follows this instance's storage state, not other's.
				VideoLab.DVDKaraokeMode tmp_Mode = other.Mode;
				Mode = tmp_Mode;
			}
			catch
			{
				// On any failure the base part is disposed and the exception rethrown.
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDKaraokeModeSettings( Vcl.IVclContainer container, int handle ) :
			base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDKaraokeModeSettings( Vcl.IVclContainer container, string property_name, DVDKaraokeModeSettings other ) :
			base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				
				if( other == null )
					return;
					
				
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					{
						Mode = new VideoLab.DVDKaraokeMode( other.__VCL_TMP_Storage__.Mode.Get() );
					}
					return;
				}
				
				if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					return;
				
				VideoLab.DVDKaraokeMode tmp_Mode = other.Mode;
				Mode = tmp_Mode;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDKaraokeModeSettings( Vcl.IVclContainer container, string property_name ) :
			base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		public	DVDKaraokeModeSettings( Vcl.IVclContainer container ) :
			base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		/// <summary>
		/// With no container to ask, storage is always created.
		/// </summary>
		public	DVDKaraokeModeSettings()
		{
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// The disposing path releases storage and clears the "OnAvailable" registration for the
		/// current handle once; the base cleanup runs in finally regardless.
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
					// Unregisters the native notification so it no longer reaches this object
					// after disposal.
					__m_VCL_OnAvailableDispatch.ClearReff( Get_Own_Handle(), "OnAvailable" );
				}
			}
			finally
			{
				base.Dispose( true );
			}
		}
	}
}
