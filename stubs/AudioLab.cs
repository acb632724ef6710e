// Stand-in for the types of another product's runtime (Ixvotix.AudioLab) that the wrappers derive
// from or hold: the DirectShow graph, filter and device bases and the Windows Media player,
// broadcast and logger bases. Only the members the wrappers call. The component bases do what the
// Vcl bridge's VclComponent does for them (the wrapper deriving from one opens the native object);
// no DirectShow graph or Windows Media stream is driven.
using System;
using System.ComponentModel;

namespace Ixvotix.AudioLab
{
	/// <summary>
	/// Base of the components that take data from or give data to a DirectShow filter.
	/// </summary>
	[ToolboxItem( false )]
	public class DSBasicFilter : Vcl.VclComponent
	{
		public DSBasicFilter( IComponent root, bool FormInitSection, bool Reserved ) : base( root, FormInitSection, Reserved )
		{
		}

		public DSBasicFilter( bool FormInitSection ) : base( FormInitSection )
		{
		}

		public DSBasicFilter( IContainer container ) : base( container )
		{
		}

		public DSBasicFilter( IComponent root ) : base( root )
		{
		}

		public DSBasicFilter( int x ) : base( x )
		{
		}
	}

	/// <summary>
	/// Base of the components that pass data through a DirectShow filter.
	/// </summary>
	[ToolboxItem( false )]
	public class DSCommonFilter : Vcl.VclComponent
	{
		public DSCommonFilter( IComponent root, bool FormInitSection, bool Reserved ) : base( root, FormInitSection, Reserved )
		{
		}

		public DSCommonFilter( bool FormInitSection ) : base( FormInitSection )
		{
		}

		public DSCommonFilter( IContainer container ) : base( container )
		{
		}

		public DSCommonFilter( IComponent root ) : base( root )
		{
		}

		public DSCommonFilter( int x ) : base( x )
		{
		}
	}

	/// <summary>
	/// Base of the Windows Media (ASF/WMV) players.
	/// </summary>
	[ToolboxItem( false )]
	public class ASFBasicPlayer : Vcl.VclComponent
	{
		public ASFBasicPlayer( bool FormInitSection ) : base( FormInitSection )
		{
		}

		public ASFBasicPlayer( IComponent root ) : base( root )
		{
		}

		public ASFBasicPlayer()
		{
		}
	}

	/// <summary>
	/// Base of the Windows Media (ASF/WMV) broadcasters.
	/// </summary>
	[ToolboxItem( false )]
	public class ASFBaseBroadcast : Vcl.VclComponent
	{
		public ASFBaseBroadcast( IComponent root, bool FormInitSection, bool Reserved ) : base( root, FormInitSection, Reserved )
		{
		}

		public ASFBaseBroadcast( bool FormInitSection ) : base( FormInitSection )
		{
		}

		public ASFBaseBroadcast( IContainer container ) : base( container )
		{
		}

		public ASFBaseBroadcast( IComponent root ) : base( root )
		{
		}

		public ASFBaseBroadcast( int x ) : base( x )
		{
		}
	}

	/// <summary>
	/// Base of the Windows Media (ASF/WMV) file writers.
	/// </summary>
	[ToolboxItem( false )]
	public class WMFBaseLogger : Vcl.VclComponent
	{
		public WMFBaseLogger( IComponent root, bool FormInitSection, bool Reserved ) : base( root, FormInitSection, Reserved )
		{
		}

		public WMFBaseLogger( bool FormInitSection ) : base( FormInitSection )
		{
		}

		public WMFBaseLogger( IContainer container ) : base( container )
		{
		}

		public WMFBaseLogger( IComponent root ) : base( root )
		{
		}

		public WMFBaseLogger( int x ) : base( x )
		{
		}
	}

	/// <summary>
	/// The DirectShow graph settings of a component: the sub-object "Graph" of its native object.
	/// </summary>
	[ToolboxItem( false )]
	public class DSGraph : Vcl.VclProperty
	{
		public DSGraph()
		{
		}

		public DSGraph( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public DSGraph( Vcl.IVclContainer container, string property_name, DSGraph other ) : base( container, property_name, other )
		{
		}
	}

	/// <summary>
	/// A DirectShow device setting: the sub-object of its name of the owner's native object.
	/// </summary>
	[ToolboxItem( false )]
	public class DSDevice : Vcl.VclProperty
	{
		public DSDevice()
		{
		}

		public DSDevice( int handle ) : base( handle )
		{
		}

		public DSDevice( Vcl.IVclContainer container ) : base( container )
		{
		}

		public DSDevice( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public DSDevice( Vcl.IVclContainer container, int handle, DSDevice other ) : base( container, handle, other )
		{
		}

		public DSDevice( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public DSDevice( Vcl.IVclContainer container, string property_name, DSDevice other ) : base( container, property_name, other )
		{
		}
	}

	/// <summary>
	/// An item of a list of DirectShow devices.
	/// </summary>
	[ToolboxItem( false )]
	public class DSDeviceItem : Vcl.VclCollectionItem
	{
		public DSDeviceItem()
		{
		}

		public DSDeviceItem( int handle ) : base( handle )
		{
		}

		public DSDeviceItem( Vcl.IVclContainer container ) : base( container )
		{
		}

		public DSDeviceItem( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}

		public DSDeviceItem( Vcl.IVclContainer container, int handle, DSDeviceItem other ) : base( container, handle, other )
		{
		}

		public DSDeviceItem( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public DSDeviceItem( Vcl.IVclContainer container, string property_name, DSDeviceItem other ) : base( container, property_name, other )
		{
		}
	}
}
