// Stand-in for one object of the native engine: its properties by name, its sub-objects and the
// managed callbacks registered on it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Vcl.Native
{
	internal partial class NativeObject
	{
		public int Handle;
		public string ClassName;
		public object Owner;
		public object Root;
		public NativeObject Parent;

		/// <summary>
		/// The handles of the items of a native list.
		/// </summary>
		public readonly List<int> Items = new List<int>();

		readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();
		readonly Dictionary<string, NativeObject> m_Children = new Dictionary<string, NativeObject>();
		readonly Dictionary<string, object> m_Methods = new Dictionary<string, object>();

		public static NativeObject Make( string aClassName )
		{
			switch( aClassName )
			{
				case "TVLAVIPlayer":
				case "TVLDSVideoPlayer":
					return new PlayerObject();
				case "TVLVideoBuffer":
					return new BufferObject();
				case "TVLSnapshot":
					return new SnapshotObject();
				case "TVLSwitch":
				case "TVLQueuedSwitch":
					return new SwitchObject();
				default:
					return new NativeObject();
			}
		}

		/// <summary>
		/// The pins of other objects that the named pin of this object is linked to, from either
		/// side's connections.
		/// </summary>
		public List<KeyValuePair<NativeObject, string>> Links( string aPinName )
		{
			return Engine.Links( this, aPinName );
		}

		public object GetProperty( string aName )
		{
			lock( Engine.Sync )
			{
				object Value;
				m_Properties.TryGetValue( aName, out Value );
				return Value;
			}
		}

		public void SetProperty( string aName, object aValue )
		{
			lock( Engine.Sync )
				m_Properties[ aName ] = aValue;

			PropertyChanged( aName );
		}

		public NativeObject Child( string aName )
		{
			lock( Engine.Sync )
			{
				NativeObject Result;
				if( !m_Children.TryGetValue( aName, out Result ) )
				{
					Result = Engine.Create( aName, null, Root, this );
					m_Children[ aName ] = Result;
				}

				return Result;
			}
		}

		/// <summary>
		/// A new item of this native collection, at the index or at the end.
		/// </summary>
		public NativeObject AddItem( int aIndex )
		{
			lock( Engine.Sync )
			{
				NativeObject Item = Engine.Create( ClassName + ".Item", null, Root, this );
				if( aIndex < 0 || aIndex > Items.Count )
					aIndex = Items.Count;

				Items.Insert( aIndex, Item.Handle );
				return Item;
			}
		}

		public NativeObject[] Children()
		{
			lock( Engine.Sync )
				return new List<NativeObject>( m_Children.Values ).ToArray();
		}

		public void SetMethod( string aName, object aCallback )
		{
			lock( Engine.Sync )
			{
				if( aCallback == null )
					m_Methods.Remove( aName );
				else
					m_Methods[ aName ] = aCallback;
			}
		}

		public bool HasMethod( string aName )
		{
			lock( Engine.Sync )
				return m_Methods.ContainsKey( aName );
		}

		/// <summary>
		/// Calls the Delegate method of the callback registered for the event, if any; by-reference
		/// arguments come back in aArguments.
		/// </summary>
		public bool Raise( string aName, params object[] aArguments )
		{
			object Callback;
			lock( Engine.Sync )
				m_Methods.TryGetValue( aName, out Callback );

			if( Callback == null )
				return false;

			MethodInfo Method = Callback.GetType().GetMethod( "Delegate" );
			try
			{
				Method.Invoke( Callback, aArguments );
			}
			catch( TargetInvocationException Error )
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( Error.InnerException ).Throw();
			}

			return true;
		}

		public virtual void Loaded()
		{
		}

		public virtual void PropertyChanged( string aName )
		{
		}

		public virtual void Destroyed()
		{
		}
	}
}
