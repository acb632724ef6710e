/*
 * Wraps the native TVLApplyAlpha object as a designable component that takes a video stream and a
 * separate alpha channel stream through two sink pins. Frame size, offset and background settings
 * come from CommonCombine. Every constructor goes through _VCL_InitializeDefaults, which loads the
 * native library, opens the native object unless it is told the object is already open, then
 * builds and registers both pins before base initialization. Disposal reverses this order: the
 * pins are unregistered and disposed before the base releases its own state.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using Ixvotix.Design.VideoLab;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[Description("Applies an Alpha channel over the image.")]
	[ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(ApplyAlpha))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class ApplyAlpha : Ixvotix.VideoLab.CommonCombine
	{
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The Video Input Pin of the component.")]
		public  OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				OpenWire.Proxy.SinkPin Result = __m_VCL_InputPin;
				return Result;
			}
			// Assigning builds a fresh proxy named InputPin around the given pin and registers it,
			// so the getter returns that proxy and not the assigned object; AlphaInputPin works
			// the same way.
			set
			{
				__m_VCL_InputPin = new   OpenWire.Proxy.SinkPin( this, "InputPin", value );
				Pin.OWPinRegister( InputPin );
			}
		}
		
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The Alpha Channel Video Input Pin of the component.")]
		public  OpenWire.Proxy.SinkPin AlphaInputPin
		{
			get
			{
				OpenWire.Proxy.SinkPin Result = __m_VCL_AlphaInputPin;
				return Result;
			}
			set
			{
				__m_VCL_AlphaInputPin = new   OpenWire.Proxy.SinkPin( this, "AlphaInputPin", value );
				Pin.OWPinRegister( AlphaInputPin );
			}
		}
		
		/// <summary>
		/// Pin proxies are created by _VCL_InitializeDefaults or the setters and disposed in
		/// __ReleaseObjects.
		/// </summary>
		OpenWire.Proxy.SinkPin  __m_VCL_InputPin;
		OpenWire.Proxy.SinkPin  __m_VCL_AlphaInputPin;
		
		/// <summary>
		/// Registers this class's two pins before the base registers its own; _VCL_UnRegisterPins
		/// below deletes them in the same order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			Pin.OWPinRegister( InputPin );
			Pin.OWPinRegister( AlphaInputPin );
			base._VCL_RegisterPins();
		}
		
		public  override void _VCL_UnRegisterPins()
		{
			Pin.OWPinDeleted( InputPin );
			Pin.OWPinDeleted( AlphaInputPin );
			base._VCL_UnRegisterPins();
		}
		
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Does nothing while m_InUpdate is nonzero. Otherwise it reinitializes with Opened false
		/// so OpenVcl runs again, and, unless called from an add-range, discards the temporary
		/// property storage held by CommonCombine without applying it.
		/// </summary>
		public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Native.TVLApplyAlpha._LoagVCLLibrary_ ();
			if( !Opened )
			{
				// The last argument is true in design mode or when no update is in progress; for
				// example, the IContainer constructor outside design mode has raised m_InUpdate to
				// 1, so it passes false.
				OpenVcl( "TVLApplyAlpha", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 )));
			}
			__m_VCL_InputPin = new   OpenWire.Proxy.SinkPin( this, "InputPin" );
			Pin.OWPinRegister( InputPin );
			__m_VCL_AlphaInputPin = new   OpenWire.Proxy.SinkPin( this, "AlphaInputPin" );
			Pin.OWPinRegister( AlphaInputPin );
			// Opened is passed as true because the native object was opened here if it needed to
			// be.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// In every constructor, Check stays false if initialization throws, and the finally block
		/// then disposes the partly built component before the exception propagates. This overload
		/// passes Opened true, so OpenVcl is skipped.
		/// </summary>
		public ApplyAlpha( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public ApplyAlpha( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public ApplyAlpha([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false);
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public ApplyAlpha( System.ComponentModel.IContainer container ) : base( container )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public ApplyAlpha( IComponent root ) : base( root )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// The int argument is unused; the constructor chains to the base with 100 and skips
		/// OpenVcl.
		/// </summary>
		public ApplyAlpha( int x ) : base(100)
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public ApplyAlpha() : base(100)
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( false, false);
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Returns at once if already disposed; otherwise it unregisters both pins first, then
		/// disposes each proxy that is set.
		/// </summary>
		void __ReleaseObjects()
		{
		
			if( m_IsDisposed )
			 return;
			
			Pin.OWPinDeleted( InputPin );
			Pin.OWPinDeleted( AlphaInputPin );
			{
				IDisposable LocalDisposable = (IDisposable) __m_VCL_InputPin;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

			}
			{
				IDisposable LocalDisposable = (IDisposable) __m_VCL_AlphaInputPin;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

			}
		}
		
		/// <summary>
		/// base.Dispose(true) sits in finally, so the base is released even if releasing the pins
		/// throws.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
				    __ReleaseObjects();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
}
