/*
 * Wraps a native noise generator that adds uniformly distributed random values to images, and
 * exposes its Low, High and Seed settings as designer properties. Each property reads and writes
 * the native object when it has a handle. Otherwise it uses a private temporary storage object
 * that VCL_PopulateStorage fills and VCL_PopulateFromStorage writes back. Every constructor calls
 * _VCL_InitializeDefaults to open the native object. Constructors taking a root or container raise
 * m_InUpdate around that call, so MakeVCLInstance ignores it meanwhile.
 */
using System;
using OpenWire.Proxy;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using Vcl;
using Vcl.Native;
using Ixvotix.VideoLab;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
/// <summary>
///Adds Uniform Random noise to the image.
/// </summary>
[ToolboxBitmap(typeof(UniformNoise))]
[TypeConverter(typeof(VCLCopmonentConverter))]
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[ToolboxItem(true)]
[Description( "Adds Uniform Random noise to the image.")]
public class UniformNoise : BasicNoise
{
	/// <summary>
	/// Non-null while settings are held in managed memory; Get_Has_Storage reports exactly this.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


	[return: MarshalAs(UnmanagedType.U1)]
	public override bool	Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}


	/// <summary>
	/// Snapshots all three settings from the native object when a handle exists; an existing
	/// storage object is left unchanged so earlier values are not lost.
	/// </summary>
	public override void	VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			var Storage = new __T_VCL_TMP_STORAGE__();

			if( Get_Own_Handle() != 0 )
			{
			Storage.Low.Set( Low );
			Storage.High.Set( High );
			Storage.Seed.Set( Seed );
			}

			__VCL_TMP_Storage__ = Storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}


	public override void	VCL_PopulateFromStorage()
	{
		// Writes back only when a native handle exists; otherwise the storage is kept for a later
		// call.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			// Clearing the field first makes each setter below see a handle and no storage, so it
			// writes to the native object. Unassigned slots keep their native values.
			__VCL_TMP_Storage__ = null;

			if ( Storage.Low.IsAssigned() )
				Low = Storage.Low.Get();
			if ( Storage.High.IsAssigned() )
				High = Storage.High.Get();
			if ( Storage.Seed.IsAssigned() )
				Seed = Storage.Seed.Get();

			(Storage as IDisposable)?.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}
	/// <summary>
	///Lower bound value for the generated values.
	/// </summary>
	[Browsable(true)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description( "Lower bound value for the generated values.")]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public byte Low
	{
	get
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Low.Get();
		if( Get_Own_Handle() != 0 )
		{
			int _ret = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Low" );
			// The native property is an int, and the cast keeps only its low byte, so 300 would
			// read as 44.
			return (byte)_ret;
		}
		// With neither storage nor handle the result is 0, matching the DefaultValue attribute.
		return 0;
	}
	set
	{
		// Before a handle exists, the first set creates storage so the value is kept until
		// VCL_PopulateFromStorage. With a handle and no storage, it goes straight to the native
		// property as an int.
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Low.Set( value );
		else
			Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Low", (int)( value ) );
	}
	}
	/// <summary>
	///Upper bound value for the generated values.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description( "Upper bound value for the generated values.")]
	[Browsable(true)]
	[DefaultValue(255)]
	public byte High
	{
	get
	{
		// Lookup order is an assigned storage slot, then the native property, then 255, matching
		// the DefaultValue attribute.
		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.High.IsAssigned() )
			return __VCL_TMP_Storage__.High.Get();
		if( Get_Own_Handle() != 0 )
		{
			int _ret = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "High" );
			return (byte)_ret;
		}
		return 255;
	}
	set
	{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.High.Set( value );
		else
			Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "High", (int)( value ) );
	}
	}
	/// <summary>
	///Initial seed value for the pseudo-random number generation.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description( "Initial seed value for the pseudo-random number generation.")]
	[Browsable(true)]
	[DefaultValue(31192)]
	public ushort Seed
	{
	get
	{
		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Seed.IsAssigned() )
			return __VCL_TMP_Storage__.Seed.Get();
		if( Get_Own_Handle() != 0 )
		{
			int _ret = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Seed" );
			// The cast keeps the low 16 bits of the native int.
			return (ushort)_ret;
		}
		// The fallback matches the DefaultValue attribute.
		return 31192;
	}
	set
	{
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Seed.Set( value );
		else
			Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Seed", (int)( value ) );
	}
	}


	/// <summary>
	/// Discards held settings without writing them back, then lets the base do the same for its own
	/// state.
	/// </summary>
	public override void	VCL_DestroyIntStorge()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}


	/// <summary>
	/// Skipped while m_InUpdate is non-zero. Otherwise it reinitializes and, unless called from an
	/// add-range operation, drops held settings.
	/// </summary>
	public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false /*FormInitSection*/, false );

			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}


	/// <summary>
	/// Loads the library, opens TVLUniformNoise unless Opened is true, and passes true for Opened
	/// to the base.
	/// </summary>
	protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
	{
	TVLUniformNoise._LoagVCLLibrary_();

		if( ! Opened )
			OpenVcl( "TVLUniformNoise", FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ) );


		base._VCL_InitializeDefaults( FormInitSection, true );
	}



	public UniformNoise( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
          : base( root, FormInitSection, false )
	{
		// On any failure the component is disposed through the base before the exception
		// propagates.
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate--;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public UniformNoise( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
          : base( root, FormInitSection, false )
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



  	public UniformNoise( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
          : base( FormInitSection )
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



  	public UniformNoise( IContainer container )
          : base( container )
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



  	public UniformNoise( IComponent root )
          : base( root )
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
  	/// Calls base(100) and initializes with Opened true, so OpenVcl is not called here.
  	/// </summary>
  	public UniformNoise( int x )
          : base( 100 )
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



  	public UniformNoise()
          : base( 100 )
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


	/// <summary>
	/// m_IsDisposed turns repeat calls into no-ops; the temporary storage is the only object this
	/// class releases itself.
	/// </summary>
	void	DisposeInternal()
	{
		if( m_IsDisposed ) return;
		if ( __VCL_TMP_Storage__ != null ) (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
	}



	/// <summary>
	/// The finally block runs base disposal even if DisposeInternal throws; the non-disposing path
	/// goes straight to the base.
	/// </summary>
	override protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
	{
		if( Disposing )
		{
			try
			{
				DisposeInternal();
			}
			finally
			{

				base.Dispose( true );
			}
		}
		else base.Dispose( false );
	}


	/// <summary>
	/// One VclTmpStorage slot per setting, typed like the property it backs.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<byte> Low = new Vcl.VclTmpStorage<byte> ();
		public Vcl.VclTmpStorage<byte> High = new Vcl.VclTmpStorage<byte> ();
		public Vcl.VclTmpStorage<ushort> Seed = new Vcl.VclTmpStorage<ushort> ();
	}
}
}
