/*
 * Three designer components, each wrapping one native filter object that is opened by a type name
 * and exposing a single setting: an integer filter mode, a video format or a double frame rate.
 * Each setting lives in one of two places: a private storage object while no native handle exists
 * or while values are being buffered, and the native object's property otherwise.
 * VCL_PopulateStorage copies the native value into storage, VCL_PopulateFromStorage pushes stored
 * values to the native object once a handle exists and drops the storage, and VCL_DestroyIntStorge
 * discards the storage without pushing. Construction loads the native library and opens the native
 * object unless told it is already open, and it disposes the component if that step throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Component whose only own setting is FilterMode; the filtering is done by the native object
	/// opened as "TVLBoxFilter".
	/// </summary>
	[ToolboxBitmap(typeof(BoxFilter))]
	[ToolboxItem(true)]
	[Description("Performs Average, Min, Max or Median filter operation.")]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class BoxFilter : Ixvotix.VideoLab.CommonROIMatrixFilterIntermidiate
	{
		/// <summary>
		/// Buffered property values. While this is non-null it wins over the native object for both
		/// reads and writes, so the native property may lag behind it.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		/// <summary>
		/// True while values are buffered here rather than held by the native object.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool AReturn = (__VCL_TMP_Storage__ != null);
			return AReturn;
		}

		/// <summary>
		/// Storage is created only when none exists, so an earlier buffer and the values it holds
		/// are not overwritten. With a handle, the getter still sees a null field at this point, so
		/// it reads the native mode and that value is copied in; without a handle the slot starts
		/// unassigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					Storage.FilterMode.Set( FilterMode );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Both a handle and a buffer are needed: without a handle there is nowhere to push
			// values, and without a buffer there is nothing to push.
			if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// The field is cleared before assigning, so the FilterMode setter below finds no
				// storage and writes to the native object instead of back into this buffer.
				__VCL_TMP_Storage__ = null;

				// Only slots that were explicitly set are pushed; an unassigned slot leaves the
				// native value as it is. Example: FilterMode set to Average before a handle exists
				// is stored, then read back here and sent through VCL_SetIntegerProperty.
				if( Storage.FilterMode.IsAssigned() )
				{
					FilterMode = Storage.FilterMode.Get();
				}

				if( Storage is System.IDisposable )
					( Storage as System.IDisposable ).Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		[DefaultValue( BoxFilterMode.Average )]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[Description("The filter type.")]
		public BoxFilterMode FilterMode
		{
			get
			{
				// Lookup order is buffer, then native property, then Average when neither exists,
				// which matches the DefaultValue attribute.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.FilterMode.Get();

				if( Get_Own_Handle() != 0 )
					return (BoxFilterMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FilterMode" );

				return BoxFilterMode.Average;
			}
			set
			{
				// With no handle there is no native object to write to, so a buffer is created on
				// the first write. Once a buffer exists, writes keep going to it even after a
				// handle appears, until VCL_PopulateFromStorage flushes it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.FilterMode.Set( value );
					return;
				}

				// The enum travels to the native side as an int and is cast back in the getter.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FilterMode", (int)value );
			}		
		}

		/// <summary>
		/// Drops buffered values without pushing them to the native object, then lets the base
		/// class clear its own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge() 
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();

				__VCL_TMP_Storage__  = null; 
			}

			base.VCL_DestroyIntStorge();
		}
		#region Construction
		/// <summary>
		/// Does nothing while m_InUpdate is nonzero, which the constructors set during their
		/// initialization. Otherwise it opens the native object and, unless called from AddRange,
		/// discards any buffer.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}

		}

		/// <summary>
		/// The library is loaded before OpenVcl creates the native "TVLBoxFilter" object. The base
		/// is passed true so it does not open a second object. OpenVcl's third argument is true
		/// only outside design mode while m_InUpdate is raised.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TVLBoxFilter._LoagVCLLibrary_();
			if( !Opened )
			  OpenVcl( "TVLBoxFilter", FormInitSection, !m_FromDesignMode && ( m_InUpdate != 0) );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// The third flag only selects this overload; Opened is passed as true, so no OpenVcl call
		/// happens here.
		/// </summary>
		public BoxFilter( System.ComponentModel.IComponent root, bool FormInitSection, bool nu ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				// Raising m_InUpdate feeds OpenVcl's third argument. If initialization throws, the
				// decrement and UpdateFinished are skipped, and the finally block disposes the
				// half-built component before the exception propagates.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public BoxFilter( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 		
		}

		/// <summary>
		/// m_InUpdate is not raised here, so OpenVcl's third argument is false.
		/// </summary>
		public BoxFilter( bool FormInitSection ) : base( FormInitSection )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public BoxFilter( IContainer container ) : base( container )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		public BoxFilter( System.ComponentModel.IComponent root ) : base( root )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 

		}
		
		/// <summary>
		/// The int argument is not read; the base gets 100, and Opened is true, so no native object
		/// is opened here.
		/// </summary>
		public BoxFilter( int x ) : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, true  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		/// <summary>
		/// Opens a fresh native object with FormInitSection false.
		/// </summary>
		public BoxFilter() : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, false  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		#endregion
		#region Native Methods
		private void ReleaseStorage()
		{
			// Once the component is disposed this returns early, so a repeated Dispose does not
			// touch the buffer again. The field itself is left set.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
			}

		  			}
		#endregion
		#region Dispose
		/// <summary>
		/// The finally makes base disposal run even if releasing storage throws; the
		/// disposing-false path skips the managed storage entirely.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					ReleaseStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		#endregion Dispose

		/// <summary>
		/// One slot per buffered property; IsAssigned tells whether the slot was ever set.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage <BoxFilterMode> FilterMode;
		};
    }
}

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Component whose only own setting is Format, the output video format applied by the native
	/// "TVLChangeFormat" object.
	/// </summary>
	[Description("Changes the video format.")]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[ToolboxBitmap(typeof(ChangeFormat))]
	[ToolboxItem(true)]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class ChangeFormat : Ixvotix.VideoLab.CommonFilter
	{
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			bool AReturn = (__VCL_TMP_Storage__ != null);
			return AReturn;
		}

		/// <summary>
		/// Same buffering as BoxFilter: storage is created only when absent, snapshotting the
		/// native Format when a handle exists.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					Storage.Format.Set( Format );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// Cleared first so the Format setter below writes through to the native object.
				__VCL_TMP_Storage__ = null;

				if( Storage.Format.IsAssigned() )
				{
					Format = Storage.Format.Get();
				}

				if( Storage is System.IDisposable )
					( Storage as System.IDisposable ).Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		[DefaultValue( VideoFormat.Undefined )]
		[Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[Description("Desired output video format.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public VideoFormat Format
		{
			get
			{
				// Unlike FilterMode, native access goes through Native.TVLChangeFormat with the
				// own handle rather than a named property on the VCL handle. With neither a buffer
				// nor a handle, the result is Undefined.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Format.Get();

				if( Get_Own_Handle() != 0 )
					return Native.TVLChangeFormat.GetFormat( Get_Own_Handle() );

				return VideoFormat.Undefined;
			}
			set
			{
				// Writes go to the buffer while no handle exists or while a buffer is already
				// present.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Format.Set( value );
					return;
				}

				// Reached only with a live handle and no buffer.
				Native.TVLChangeFormat.SetFormat(Get_Own_Handle(), value);			
			}		
		}

		public override void VCL_DestroyIntStorge() 
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();

				__VCL_TMP_Storage__  = null; 
			}

			base.VCL_DestroyIntStorge();
		}
		#region Construction
		/// <summary>
		/// Skipped during constructor initialization; otherwise it opens the native object and,
		/// unless called from AddRange, drops buffered values.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}

		}

		/// <summary>
		/// Loads the library, opens "TVLChangeFormat" unless Opened is set, and tells the base the
		/// object is already open.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TVLChangeFormat._LoagVCLLibrary_();
			if( !Opened )
			  OpenVcl( "TVLChangeFormat", FormInitSection, !m_FromDesignMode && ( m_InUpdate != 0) );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ChangeFormat( System.ComponentModel.IComponent root, bool FormInitSection, bool nu ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				// If initialization throws, the finally disposes the component and m_InUpdate
				// stays raised.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public ChangeFormat( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 		
		}

		public ChangeFormat( bool FormInitSection ) : base( FormInitSection )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public ChangeFormat( IContainer container ) : base( container )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		public ChangeFormat( System.ComponentModel.IComponent root ) : base( root )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 

		}
		
		/// <summary>
		/// The int argument is not read; Opened true skips OpenVcl.
		/// </summary>
		public ChangeFormat( int x ) : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, true  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		public ChangeFormat() : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, false  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		#endregion
		#region Native Methods
		private void ReleaseStorage()
		{
			// Repeated disposal does not touch the buffer again.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
			}

		  			}
		#endregion
		#region Dispose
		/// <summary>
		/// The finally guarantees base disposal even if ReleaseStorage throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					ReleaseStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		#endregion Dispose
		
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage <VideoFormat> Format;
		};
	}
}

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Component whose only own setting is FrameRate, applied by the native "TVLChangeRate" object.
	/// </summary>
	[Description("Changes the video frame rate.")]
	[ToolboxItem(true)]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[ToolboxBitmap(typeof(ChangeRate))]
	public class ChangeRate : Ixvotix.VideoLab.CommonFilter
	{
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			bool AReturn = (__VCL_TMP_Storage__ != null);
			return AReturn;
		}

		/// <summary>
		/// A buffer is created only if absent; with a handle it starts with the current native
		/// rate.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					Storage.FrameRate.Set( FrameRate );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// Cleared first so the FrameRate setter writes to the native object. Example:
				// FrameRate set to 25 before a handle exists sits in the slot, and this call sends
				// 25 to the native property.
				__VCL_TMP_Storage__ = null;

				if( Storage.FrameRate.IsAssigned() )
				{
					FrameRate = Storage.FrameRate.Get();
				}

				if( Storage is System.IDisposable )
					( Storage as System.IDisposable ).Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// There is no DefaultValue attribute here; with neither a buffer nor a handle the getter
		/// returns 0.
		/// </summary>
		[Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( UITypeEditor ))]
		[Description("Desired frame rate.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public double FrameRate
		{
			get
			{
				double AReturn;
				if( __VCL_TMP_Storage__ != null )
				{
					AReturn = __VCL_TMP_Storage__.FrameRate.Get();
				}
				else
				if( Get_Own_Handle() != 0 )
				{
					// Read from the native object by property name as a double, with no
					// conversion.
					double Value = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "FrameRate" );

					AReturn = Value;
				}
				else
					AReturn = 0;
				return AReturn;
			}
			set
			{
				// Without a handle, the first write creates the buffer; later writes stay buffered
				// until flushed.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				   __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.FrameRate.Set( value );
					return;
				}

				// Example: FrameRate = 25 with a handle and no buffer reaches this line and is
				// written straight to the native property.
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "FrameRate", value );
			}		
		}

		/// <summary>
		/// Discards buffered rates without pushing them.
		/// </summary>
		public override void VCL_DestroyIntStorge() 
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();

				__VCL_TMP_Storage__  = null; 
			}

			base.VCL_DestroyIntStorge();
		}
		#region Construction
		/// <summary>
		/// Skipped while m_InUpdate is nonzero; otherwise it opens the native object and, unless
		/// called from AddRange, drops the buffer.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}

		}

		/// <summary>
		/// Loads the library, opens "TVLChangeRate" unless Opened is set, and passes Opened true to
		/// the base.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TVLChangeRate._LoagVCLLibrary_();
			if( !Opened )
			  OpenVcl( "TVLChangeRate", FormInitSection, !m_FromDesignMode && ( m_InUpdate != 0) );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ChangeRate( System.ComponentModel.IComponent root, bool FormInitSection, bool nu ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				// A throw here leaves m_InUpdate raised and disposes the component in the finally.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public ChangeRate( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 		
		}

		public ChangeRate( bool FormInitSection ) : base( FormInitSection )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}

		public ChangeRate( IContainer container ) : base( container )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		public ChangeRate( System.ComponentModel.IComponent root ) : base( root )
		{
			bool UpdateFinished = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false  );
				--m_InUpdate;
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 

		}
		
		/// <summary>
		/// The int argument is not read; the base gets 100 and no native object is opened.
		/// </summary>
		public ChangeRate( int x ) : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, true  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		
		public ChangeRate() : base( 100 )
		{
			bool UpdateFinished = false;
			try
			{
				_VCL_InitializeDefaults( false, false  );
				UpdateFinished = true;
			}

			finally
			{
			  if( ! UpdateFinished )
				base.Dispose( true );
			} 
		}
		#endregion
		#region Native Methods
		private void ReleaseStorage()
		{
			// Returns early after disposal, so a repeated Dispose does not touch the buffer.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is System.IDisposable )
					( __VCL_TMP_Storage__ as System.IDisposable ).Dispose();
			}

		  			}
		#endregion
		#region Dispose
		/// <summary>
		/// Base disposal runs in a finally, so it still happens if releasing storage throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					ReleaseStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
		#endregion Dispose
		
		/// <summary>
		/// Holds the one buffered rate; IsAssigned separates "never set" from a set value of 0.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage <System.Double> FrameRate;
		};
	}
}
