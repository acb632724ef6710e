// Stand-in for the Vcl bridge's string list property (VclStringListProperty): a property object
// over a native string list. Only the constructors the wrappers call.
namespace Vcl
{
	public class VclStringListProperty : VclProperty
	{
		public VclStringListProperty()
		{
		}

		public VclStringListProperty( int handle ) : base( handle )
		{
		}

		public VclStringListProperty( IVclContainer container ) : base( container )
		{
		}

		public VclStringListProperty( IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public VclStringListProperty( IVclContainer container, int handle, VclStringListProperty other ) : base( container, handle, other )
		{
		}

		public VclStringListProperty( IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public VclStringListProperty( IVclContainer container, string property_name, VclStringListProperty other ) : base( container, property_name, other )
		{
		}
	}
}
