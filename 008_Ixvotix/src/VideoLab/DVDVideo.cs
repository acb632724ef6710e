/*
 * Wraps a native DVD video object and owns two child wrappers, display-mode settings and angle
 * settings. Each child is created with this object as its container under a fixed property name.
 * Stream facts such as aspect, frame size and angle count are read straight from the native object
 * through the own handle. The RateChange event keeps a combined handler list, which is forwarded
 * to a dispatcher on every change and rechecked when stored state is populated. Storage teardown
 * and disposal go to both children before the base class runs.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("DVD video parameters class.")]
	public class DVDVideo : DVDBasicItem
	{
		/// <summary>
		/// Combined RateChange handlers, always passed whole to the dispatcher.
		/// </summary>
		private DVDFloatChangeNotify __m_VCL_OnRateChange;
		private Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_ __m_VCL_OnRateChangeDispatch;
		/// <summary>
		/// Holds no buffered values of its own. Once a handle exists, it only rechecks the
		/// RateChange handlers before deferring to the base class.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			if ( Get_Own_Handle() != 0 )
			{

				__m_VCL_OnRateChangeDispatch.CheckReff( Get_Own_Handle(), "OnRateChange", __m_VCL_OnRateChange );
			}
	
			base.VCL_PopulateFromStorage();
		}

		[global::System.ComponentModel.Description("On rate change in the playback.")]
		public event DVDFloatChangeNotify RateChange
		{
			add
			{
				// Combine with a null list yields just the new handler; the full list then goes to
				// AddReff.
				__m_VCL_OnRateChange = (DVDFloatChangeNotify)global::System.Delegate.Combine( __m_VCL_OnRateChange, value );
				__m_VCL_OnRateChangeDispatch.AddReff( Get_Own_Handle(), "OnRateChange", __m_VCL_OnRateChange );
			}
			remove
			{
				// Removing the last handler leaves null, which is still passed to RemoveReff.
				__m_VCL_OnRateChange = (DVDFloatChangeNotify)global::System.Delegate.Remove( __m_VCL_OnRateChange, value );
				__m_VCL_OnRateChangeDispatch.RemoveReff( Get_Own_Handle(), "OnRateChange", __m_VCL_OnRateChange );
			}
		}
        #region "Child Variables"
        /// <summary>
        /// Both children are assigned in every constructor, so they are non-null once construction
        /// completes without error.
        /// </summary>
        private DVDPreferredDisplayModeSettings __m_VCL_PreferredDisplayMode;
		private DVDAngle __m_VCL_Angle;
        #endregion
        #region "VCL Methods"
        public override void VCL_DestroyIntStorge()
		{
			// Children go first, so their buffered values are discarded before the base class
			// tears down its own.
			__m_VCL_PreferredDisplayMode.VCL_DestroyIntStorge();
			__m_VCL_Angle.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		#endregion
		#region "Properties"
		[global::System.ComponentModel.Description("Specifies the preferred display mode settings.")]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public DVDPreferredDisplayModeSettings PreferredDisplayMode
		{
			get { return __m_VCL_PreferredDisplayMode; }
			set
			{
				// The old child is detached before a replacement is built from value.
				Remove_VCL_Child( __m_VCL_PreferredDisplayMode );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode", value );
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Description("Specifies the DVD angle settings.")]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		public DVDAngle Angle
		{
			get { return __m_VCL_Angle; }
			set
			{
				// The new DVDAngle copies from value rather than keeping it, and a null value
				// takes DVDAngle's null-source path, which copies nothing.
				Remove_VCL_Child( __m_VCL_Angle );
				__m_VCL_Angle = new DVDAngle( this, "Angle", value );
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Description("Returns the video stream's Y aspect (3 or 9).")]
		[global::System.ComponentModel.Browsable(false)]
		public int AspectY
		{
			// Like the other read-only stream properties, this queries the native object on every
			// read and is never buffered.
			get
			{
				return Ixvotix.VideoLab.Native.TVLDVDVideo.GetAspectY( Get_Own_Handle() );
			}
		}
		[global::System.ComponentModel.Description("Returns the video stream's X aspect (4 or 16).")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Browsable(false)]
		public int AspectX
		{
			get
			{
				return Ixvotix.VideoLab.Native.TVLDVDVideo.GetAspectX( Get_Own_Handle() );
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Description("Returns the Height of the video frames in pixels.")]
		[global::System.ComponentModel.Browsable(false)]
		public int Height
		{
			get
			{
				return Ixvotix.VideoLab.Native.TVLDVDVideo.GetHeight( Get_Own_Handle() );
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Returns the Width of the video frames in pixels.")]
		public int Width
		{
			get
			{
				return Ixvotix.VideoLab.Native.TVLDVDVideo.GetWidth( Get_Own_Handle() );
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Description("Returns the number of available angles in the current angle block.")]
		public int CountAngles
		{
			get
			{
				// Counts the angles in the current block, while DVDAngle.CurrentAngle reports
				// which one is active.
				return Ixvotix.VideoLab.Native.TVLDVDVideo.GetCountAngles( Get_Own_Handle() );
			}
		}
		#endregion
		#region "Constructor-Destructor"
		public DVDVideo( int handle ) : base( handle )
		{
			// Dispatcher first, then the two children. If any step throws, Dummy stays false and
			// the base part is disposed in finally.
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
				__m_VCL_Angle = new DVDAngle( this, "Angle" );
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// other supplies values for both children through its PreferredDisplayMode and Angle
		/// properties.
		/// </summary>
		public DVDVideo( Vcl.IVclContainer container, int handle, DVDVideo other ) : base( container, handle, other )
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				// With a null source, both children are created with default values.
				if( other == null )
				{
					__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
					__m_VCL_Angle = new DVDAngle( this, "Angle" );
					Dummy = true;
					return;
				}
				// Each child copies from the matching child of other. For Angle, DVDAngle's copy
				// constructor decides whether anything is copied.
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode", other.PreferredDisplayMode );
				__m_VCL_Angle = new DVDAngle( this, "Angle", other.Angle );
				
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDVideo( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
				__m_VCL_Angle = new DVDAngle( this, "Angle" );
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Same as the handle-based copy constructor, with this object identified by property name
		/// within container.
		/// </summary>
		public DVDVideo( Vcl.IVclContainer container, string property_name, DVDVideo other ) : base( container, property_name, other )
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				if( other == null )
				{
					__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
					__m_VCL_Angle = new DVDAngle( this, "Angle" );
					Dummy = true;
					return;
				}
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode", other.PreferredDisplayMode );
				__m_VCL_Angle = new DVDAngle( this, "Angle", other.Angle );
				
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDVideo( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
				__m_VCL_Angle = new DVDAngle( this, "Angle" );
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDVideo( Vcl.IVclContainer container ) : base( container )
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
				__m_VCL_Angle = new DVDAngle( this, "Angle" );
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Stand-alone construction. The children still get this object as their container, so
		/// whether they buffer depends on this object's Get_Has_Storage.
		/// </summary>
		public DVDVideo()
		{
			bool Dummy = false;
			try
			{
				__m_VCL_OnRateChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDFloatChangeNotify_( this );
				__m_VCL_PreferredDisplayMode = new DVDPreferredDisplayModeSettings( this, "PreferredDisplayMode" );
				__m_VCL_Angle = new DVDAngle( this, "Angle" );
				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		private void DisposeIt()
		{
			// Returns early if already disposed. The null-conditional calls allow for a child that
			// was never assigned.
			if( m_IsDisposed )
				return;

			__m_VCL_OnRateChangeDispatch.ClearReff( Get_Own_Handle(), "OnRateChange" );
			__m_VCL_PreferredDisplayMode?.Dispose();
			__m_VCL_Angle?.Dispose();
		}
		protected override void Dispose( bool Disposing )
		{
			// Base disposal is in finally so it runs even when DisposeIt throws; the false path
			// skips the children and the dispatcher.
			if( Disposing )
			{
				try
				{
					DisposeIt();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
        #endregion
    }
}
