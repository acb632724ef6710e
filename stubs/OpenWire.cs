// Stand-in for the OpenWire pin runtime: the pin proxies the wrappers register, and
// PinConnections, the list of the pins a pin is linked to, kept as text
// ("component.PinName", several joined by ';') so resx entries stay readable.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace OpenWire
{
	[Serializable]
	[TypeConverter( typeof( PinConnectionsConverter ) )]
	public class PinConnections
	{
		readonly string[] m_Names;

		public PinConnections( string aText )
		{
			m_Names = ( aText ?? "" ).Split( new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
			for( int i = 0; i < m_Names.Length; ++i )
				m_Names[ i ] = m_Names[ i ].Trim();
		}

		/// <summary>
		/// The linked pins, each as "component.PinName".
		/// </summary>
		public string[] Names
		{
			get { return (string[])m_Names.Clone(); }
		}

		public override string ToString()
		{
			return string.Join( ";", m_Names );
		}
	}

	public class PinConnectionsConverter : TypeConverter
	{
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
		{
			return sourceType == typeof( string ) || base.CanConvertFrom( context, sourceType );
		}

		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			return destinationType == typeof( string ) || base.CanConvertTo( context, destinationType );
		}

		public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
		{
			string Text = value as string;
			return Text != null ? new PinConnections( Text ) : base.ConvertFrom( context, culture, value );
		}

		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if( destinationType == typeof( string ) && value is PinConnections )
				return value.ToString();

			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
}

namespace OpenWire.Proxy
{
	/// <summary>
	/// A pin of a component: its owner, its name on the owner and the pins it is linked to.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Pin : IDisposable
	{
		static readonly Dictionary<object, Dictionary<string, Pin>> Registered = new Dictionary<object, Dictionary<string, Pin>>();

		/// <summary>
		/// Counts every change of the registered pins, so that links worked out before can be
		/// known to be stale.
		/// </summary>
		public static int Version;

		public Pin()
		{
		}

		public Pin( object aOwner, string aName )
		{
			Owner = aOwner;
			Name = aName;
		}

		public Pin( object aOwner, string aName, Pin aOther ) : this( aOwner, aName )
		{
			if( aOther != null )
				ConnectionData = aOther.ConnectionData;
		}

		[Browsable( false )]
		public object Owner { get; private set; }

		[Browsable( false )]
		public string Name { get; private set; }

		public PinConnections ConnectionData { get; set; }

		/// <summary>
		/// Each link of this pin: the name of the pin of this owner it starts from, and the
		/// "component.PinName" it goes to.
		/// </summary>
		public virtual IEnumerable<KeyValuePair<string, string>> Connections()
		{
			if( ConnectionData != null )
				foreach( string Other in ConnectionData.Names )
					yield return new KeyValuePair<string, string>( Name, Other );
		}

		public static void OWPinRegister( Pin aPin )
		{
			if( aPin == null || aPin.Owner == null )
				return;

			lock( Registered )
			{
				Dictionary<string, Pin> Pins;
				if( !Registered.TryGetValue( aPin.Owner, out Pins ) )
					Registered[ aPin.Owner ] = Pins = new Dictionary<string, Pin>();

				Pins[ aPin.Name ] = aPin;
				++Version;
			}
		}

		public static void OWPinDeleted( Pin aPin )
		{
			if( aPin == null || aPin.Owner == null )
				return;

			lock( Registered )
			{
				Dictionary<string, Pin> Pins;
				if( Registered.TryGetValue( aPin.Owner, out Pins ) && Pins.ContainsKey( aPin.Name ) && Pins[ aPin.Name ] == aPin )
				{
					Pins.Remove( aPin.Name );
					if( Pins.Count == 0 )
						Registered.Remove( aPin.Owner );

					++Version;
				}
			}
		}

		/// <summary>
		/// The registered pin of that owner and name, or null.
		/// </summary>
		public static Pin Find( object aOwner, string aName )
		{
			lock( Registered )
			{
				Dictionary<string, Pin> Pins;
				Pin Result = null;
				if( aOwner != null && Registered.TryGetValue( aOwner, out Pins ) )
					Pins.TryGetValue( aName, out Result );

				return Result;
			}
		}

		/// <summary>
		/// Every registered pin.
		/// </summary>
		public static Pin[] All()
		{
			lock( Registered )
			{
				List<Pin> Result = new List<Pin>();
				foreach( Dictionary<string, Pin> Pins in Registered.Values )
					Result.AddRange( Pins.Values );

				return Result.ToArray();
			}
		}

		public void Dispose()
		{
			OWPinDeleted( this );
		}
	}

	public class SourcePin : Pin
	{
		public SourcePin()
		{
		}

		public SourcePin( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public SourcePin( object aOwner, string aName, Pin aOther ) : base( aOwner, aName, aOther )
		{
		}
	}

	public class SinkPin : Pin
	{
		public SinkPin()
		{
		}

		public SinkPin( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public SinkPin( object aOwner, string aName, Pin aOther ) : base( aOwner, aName, aOther )
		{
		}
	}

	/// <summary>
	/// A pin that both takes and gives a state.
	/// </summary>
	public class StatePin : Pin
	{
		public StatePin()
		{
		}

		public StatePin( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public StatePin( object aOwner, string aName, Pin aOther ) : base( aOwner, aName, aOther )
		{
		}
	}

	/// <summary>
	/// A sink pin that takes several sources at once.
	/// </summary>
	public class MultiSinkPin : SinkPin
	{
		public MultiSinkPin()
		{
		}

		public MultiSinkPin( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public MultiSinkPin( object aOwner, string aName, Pin aOther ) : base( aOwner, aName, aOther )
		{
		}
	}

	/// <summary>
	/// A numbered list of pins under one name: pin i is "Name[i]". Each entry of its
	/// connections says which of its pins it links: "[i]component.PinName".
	/// </summary>
	public class PinList : Pin
	{
		public PinList()
		{
		}

		public PinList( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public PinList( object aOwner, string aName, PinList aOther ) : base( aOwner, aName, aOther )
		{
			if( aOther != null )
				Count = aOther.Count;
		}

		/// <summary>
		/// How many pins the list has.
		/// </summary>
		public int Count { get; set; }

		public override IEnumerable<KeyValuePair<string, string>> Connections()
		{
			foreach( KeyValuePair<string, string> Link in base.Connections() )
			{
				int Close = Link.Value.IndexOf( ']' );
				if( Link.Value.StartsWith( "[" ) && Close > 1 )
					yield return new KeyValuePair<string, string>( Name + Link.Value.Substring( 0, Close + 1 ), Link.Value.Substring( Close + 1 ) );
			}
		}
	}

	/// <summary>
	/// A pin list whose owner decides how many pins it has.
	/// </summary>
	public class PinListOwner : PinList
	{
		public PinListOwner()
		{
		}

		public PinListOwner( object aOwner, string aName ) : base( aOwner, aName )
		{
		}

		public PinListOwner( object aOwner, string aName, PinList aOther ) : base( aOwner, aName, aOther )
		{
		}
	}
}
