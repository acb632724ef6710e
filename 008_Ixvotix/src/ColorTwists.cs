/*
 * Groups three ColorChannelTwist children, one each for the red, green and blue channels, each
 * attached to this object under its own property name. Every constructor builds all three
 * children. The copy constructors pass the source's matching child, so each channel copies only
 * what that source holds. Replacing a child, discarding storage and disposing are all passed down
 * to the three children in red, green, blue order.
 */
using System.ComponentModel;
using System.Drawing.Design;

using Vcl;

using Ixvotix.Design.VideoLab;
using Ixvotix.VideoLab;

namespace Ixvotix
{
namespace VideoLab
{
	[Description("Twist information for each of the channels ( R, G, B ) settings class."), ToolboxItem(false)]
	public class ColorTwists : VclProperty
	{
		/// <summary>
		/// At creation, a child gets temporary storage only when this object's Get_Has_Storage()
		/// returns true, because the child's constructor checks its container.
		/// </summary>
		private ColorChannelTwist __m_VCL_RedTwist;
		[Description("Twist information for the Red channel."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ColorChannelTwist RedTwist
		{
			get { return __m_VCL_RedTwist; } 
			// The setter swaps in a new child copied from value instead of keeping value itself; a
			// null value gives a child with no values copied.
			set 
			{
				Remove_VCL_Child( __m_VCL_RedTwist );
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist", value );
			}
		}

		private ColorChannelTwist __m_VCL_GreenTwist;
		[Description("Twist information for the Green channel."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ColorChannelTwist GreenTwist
		{
			get { return __m_VCL_GreenTwist; } 
			set 
			{
				Remove_VCL_Child( __m_VCL_GreenTwist );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist", value );
			}
		}

		private ColorChannelTwist __m_VCL_BlueTwist;
		[Description("Twist information for the Blue channel."), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ColorChannelTwist BlueTwist
		{
			get { return __m_VCL_BlueTwist; } 
			set 
			{
				Remove_VCL_Child( __m_VCL_BlueTwist );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist", value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Each channel drops its stored values before the base does. Every constructor creates
			// all three children, so none of them is null here.
			__m_VCL_RedTwist.VCL_DestroyIntStorge();
			__m_VCL_GreenTwist.VCL_DestroyIntStorge();
			__m_VCL_BlueTwist.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Even with only a handle, the children are created against this object by property name.
		/// </summary>
		public ColorTwists( int handle ) : base( handle )
		{
			try
			{
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}


		/// <summary>
		/// For each channel a non-null source hands over its child. For example, a source RedTwist
		/// in storage mode with only Offset assigned gives a new RedTwist with only Offset set.
		/// </summary>
		public ColorTwists( IVclContainer container, int handle, ColorTwists other ) : base( container, handle, other )
		{
			try
			{
				// With a null source the children are created with their default values.
				if( other == null )
				{
					__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
					__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
					__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
					return;
				}

				// Children are built in red, green, blue order; if one throws, the base is
				// disposed and the exception is rethrown.
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist", other.RedTwist );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist", other.GreenTwist );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist", other.BlueTwist );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorTwists( IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}


		/// <summary>
		/// Same as the handle-based copy, with this object bound to its container under
		/// property_name.
		/// </summary>
		public ColorTwists( IVclContainer container, string property_name, ColorTwists other ) : base( container, property_name, other )
		{
			try
			{
				if( other == null )
				{
					__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
					__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
					__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
					return;
				}

				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist", other.RedTwist );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist", other.GreenTwist );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist", other.BlueTwist );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorTwists( IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorTwists( IVclContainer container ) : base( container )
		{
			try
			{
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		/// <summary>
		/// No container is involved here, so whether the children get storage depends only on what
		/// this object's Get_Has_Storage() returns.
		/// </summary>
		public ColorTwists()
		{
			try
			{
				__m_VCL_RedTwist = new ColorChannelTwist( this, "RedTwist" );
				__m_VCL_GreenTwist = new ColorChannelTwist( this, "GreenTwist" );
				__m_VCL_BlueTwist = new ColorChannelTwist( this, "BlueTwist" );
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		/// <summary>
		/// Disposes each child that exists, and does nothing once m_IsDisposed is set.
		/// </summary>
		private void __ReleaseObjectPointers()
		{
			if( m_IsDisposed )
				return;

			if( __m_VCL_RedTwist != null ) __m_VCL_RedTwist.Dispose();
			if( __m_VCL_GreenTwist != null ) __m_VCL_GreenTwist.Dispose();
			if( __m_VCL_BlueTwist != null ) __m_VCL_BlueTwist.Dispose();
		}

		/// <summary>
		/// The children are disposed first, and the finally still disposes the base if a child's
		/// disposal throws.
		/// </summary>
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
