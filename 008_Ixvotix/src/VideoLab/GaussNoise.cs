/*
 * Wraps a native Gaussian noise filter and exposes its Mean, StDev and Seed as designer-editable
 * properties. When a handle exists, each property is read and written on the native object by
 * property name; otherwise the value is held in a private buffer. VCL_PopulateFromStorage pushes
 * buffered values to the native side, VCL_PopulateStorage copies native values back into a buffer,
 * and VCL_DestroyIntStorge drops the buffer. Every constructor runs _VCL_InitializeDefaults, which
 * loads the native library, opens the native instance unless Opened is true, and then hands on to
 * the base initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Native;
using static Vcl.Native.Access;
using Ixvotix.VideoLab.Native;
using OpenWire;
namespace Ixvotix.VideoLab
{
	[Description("Adds Gaussian distribution noise to the image.")]
	[ToolboxBitmap(typeof(Ixvotix.VideoLab.GaussNoise))]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[ToolboxItem(true)]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class GaussNoise :
		BasicNoise
	{
		/// <summary>
		/// Holds property values while no native handle is available. Each slot tracks whether it
		/// was set, so only assigned values are later pushed to the native object.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public
				VclTmpStorage<byte>
				Mean;
			public
				VclTmpStorage<byte>
				StDev;
			public
				VclTmpStorage<ushort>
				Seed;
		}
		
		/// <summary>
		/// Null while the native object holds the live values. When it is non-null, the getters and
		/// setters use this buffer first.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}
		/// <summary>
		/// The buffer field is assigned only after the reads, so the getters still fetch from the
		/// native handle and not from the empty new buffer. Without a handle, the buffer starts
		/// with no slot assigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
if( __VCL_TMP_Storage__ == null )
{
	__T_VCL_TMP_STORAGE__ newStorage = new __T_VCL_TMP_STORAGE__();

	if( Get_Own_Handle() != 0 )
	{
		newStorage.Mean.Set( this.Mean );
		newStorage.StDev.Set( this.StDev );
		newStorage.Seed.Set( this.Seed );
	}

	__VCL_TMP_Storage__ = newStorage;
}


			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
{
	__T_VCL_TMP_STORAGE__ storage  = __VCL_TMP_Storage__;
	// The buffer is detached before it is applied, so each setter below sees no storage and writes
	// to the native property instead of back into the buffer. For example, StDev set to 50 before
	// a handle existed is written here as native StDev 50.
	__VCL_TMP_Storage__ = null;

	if( storage.Mean.IsAssigned() )
		this.Mean  = storage.Mean.Get();

	if( storage.StDev.IsAssigned() )
		this.StDev  = storage.StDev.Get();

	if( storage.Seed.IsAssigned() )
		this.Seed  = storage.Seed.Get();

		(storage as IDisposable)?.Dispose();
}


			base.VCL_PopulateFromStorage();
		}
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(0)]
		[Description("The Mean of the Gaussian distribution.")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public byte Mean
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mean.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					// The cast to byte is unchecked, so an out-of-range native value wraps: 300
					// becomes 44.
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "Mean" );
					return (byte)result;
				}
				else
					return (byte)0;
			}
			set
			{
				// Setting a value before a handle exists creates the buffer, and the value is kept
				// until VCL_PopulateFromStorage applies it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Mean.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "Mean", value );
			}
		}
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(100)]
		[Description("The Standard deviation of the Gaussian distribution.")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public byte StDev
		{
			get
			{
				// When the buffer exists but StDev was never set in it, this falls through to the
				// handle or to the default 100.
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.StDev.IsAssigned() )
					return __VCL_TMP_Storage__.StDev.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "StDev" );
					return (byte)result;
				}
				else
					return (byte)100;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.StDev.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "StDev", value );
			}
		}
		[DefaultValue((ushort)31192)]
		[Description("Initial seed value for the pseudo-random number generation.")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public ushort Seed
		{
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Seed.IsAssigned() )
					return __VCL_TMP_Storage__.Seed.Get();
				else
				if( Get_Own_Handle() != 0 )
				{
					int result = VCL_GetIntegerProperty( Get_VCL_Handle(), "Seed" );
					return (ushort)result;
				}
				else
					return (ushort)31192;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Seed.Set( value );
				else
					VCL_SetIntegerProperty( Get_VCL_Handle(), "Seed", value );
			}
		}
		
		public override void VCL_DestroyIntStorge()
		{
if( __VCL_TMP_Storage__ != null )
{
	(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
	__VCL_TMP_Storage__ = null;
}


			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Does nothing while a constructor has m_InUpdate raised. It also keeps the buffer when
		/// FromAddRange is true.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
TVLGaussNoise._LoagVCLLibrary_();
if( !Opened )
{
	if( !m_FromDesignMode ) 
	{
		OpenVcl( "TVLGaussNoise", FormInitSection, m_InUpdate == 0 );
	}
	else
		OpenVcl( "TVLGaussNoise", FormInitSection, true );
}


			// The base always receives Opened as true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		public GaussNoise( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
			base( root, FormInitSection, false )
		{
			// m_InUpdate is raised here, so MakeVCLInstance returns early during initialization.
			// Passing Opened as true skips OpenVcl.
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, true );
				
				m_InUpdate--;
			}
			catch
			{
				// On failure, the base disposal releases the partly built object before the
				// exception is rethrown. This class's Dispose override is not run.
				base.Dispose( true );
				
				throw;
			}
		}
		public GaussNoise( System.ComponentModel.IComponent root, bool FormInitSection ) : 
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public GaussNoise( bool FormInitSection ) : 
			base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public GaussNoise( System.ComponentModel.IContainer container ) : 
			base( container )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( container != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public GaussNoise( System.ComponentModel.IComponent root ) : 
			base( root )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// Opened is true, so OpenVcl is skipped and only the library load and the base
		/// initialization run.
		/// </summary>
		public GaussNoise( int dummy ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public GaussNoise() : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		
		
		void ReleaseStorage()
		{
			if( m_IsDisposed ) return;
			
if( __VCL_TMP_Storage__ != null )
{
	(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
}


		}
		protected override void Dispose( bool disposing )
		{
			// The base disposal sits in finally, so it runs even if ReleaseStorage throws. The
			// non-disposing path leaves the buffer alone.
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
	}
}
