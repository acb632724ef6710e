/*
 * Wraps the native "TVLColorTwist" filter as a designable component and owns one ColorTwists child
 * that carries its per-channel settings. Every constructor goes through _VCL_InitializeDefaults,
 * which loads the native library, opens the native object unless told it is already open, and
 * rebuilds the child. Most constructors raise m_InUpdate around that call, and a failed
 * initialization disposes the base before the exception continues.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Vcl;
using Ixvotix.VideoLab;
using Ixvotix.Design.VideoLab;

namespace Ixvotix
{
namespace VideoLab
{
	[Description("Twists the colors of the image.")]
	[TypeConverter(typeof( VCLCopmonentConverter ))]
	[Designer(typeof(LocalComponentDesigner))]
	[ToolboxItem(true), ToolboxBitmap(typeof(ColorTwist))]
	public class  ColorTwist : CommonFilter
	{
		private ColorTwists __m_VCL_ColorTwists;
		[Description("Parameters of the color twist operation."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ColorTwists ColorTwists
		{
			get { return __m_VCL_ColorTwists; } 
			// Assigning replaces the child instead of changing it: the old child is detached and a
			// new one bound to this component copies the given value's settings, so the caller's
			// object is not linked to this component.
			set 
			{
				Remove_VCL_Child( __m_VCL_ColorTwists );
				__m_VCL_ColorTwists = new ColorTwists( this, "ColorTwists", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// The child discards its storage before the base does.
			__m_VCL_ColorTwists.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		public  override void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while m_InUpdate is nonzero. When the call does not come from AddRange, the
			// pending temporary values are dropped after initialization.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );

				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected  void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Ixvotix.VideoLab.Native.TVLColorTwist._LoagVCLLibrary_();

			if( !Opened )
				OpenVcl( "TVLColorTwist", FormInitSection, !( ( !m_FromDesignMode ) && ( m_InUpdate != 0 ) ));

			// The child is rebuilt after the native object is opened, so the new child is created
			// against the freshly opened component; any earlier child is detached first.
			Remove_VCL_Child( __m_VCL_ColorTwists );
			__m_VCL_ColorTwists = new ColorTwists( this, "ColorTwists" );
			
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public ColorTwist( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) : base( root, FormInitSection, false )
		{
			// __Temp becomes true only after initialization succeeds, so the finally disposes the
			// base only on failure and lets the exception continue.
			bool __Temp = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null ? true : false, true );
				--m_InUpdate;
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		public  ColorTwist(  System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool __Temp = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				--m_InUpdate;
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		public  ColorTwist( bool FormInitSection ) : base( FormInitSection )
		{
			bool __Temp = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		public  ColorTwist( System.ComponentModel.IContainer container ) : base( container )
		{
			bool __Temp = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null ? true : false, false );
				--m_InUpdate;
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		public  ColorTwist(  System.ComponentModel.IComponent root ) : base( root )
		{
			bool __Temp = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				--m_InUpdate;
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Passes Opened as true, so OpenVcl is not called here, unlike in the parameterless
		/// constructor.
		/// </summary>
		public  ColorTwist( int x ) : base( 100 )
		{
			bool __Temp = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		public  ColorTwist() : base( 100 )
		{
			bool __Temp = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__Temp = true;
			}
			finally
			{
				if( !__Temp )
					base.Dispose( true );
			}
		}

		private void __ReleaseObjectPointers()
		{
			// Disposal is skipped once m_IsDisposed is set.
			if( m_IsDisposed )
				return;

			if( __m_VCL_ColorTwists != null ) __m_VCL_ColorTwists.Dispose();
		}

		protected override void Dispose( bool Value )
		{
			if( Value )
			{
				try
				{
					__ReleaseObjectPointers();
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
}
