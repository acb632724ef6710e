// Stand-in for the native engine behind Vcl.Native.Access: a table of native objects by handle,
// each with its class name, its properties by name (a value never set reads 0, 0.0, "" or
// false), its sub-objects and the managed callbacks registered on it. No image is processed.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vcl.Native
{
	public static class Access
	{
		public static int VCL_CreateObject( string aClassName, object aOwner, object aRoot )
		{
			return Engine.Create( aClassName, aOwner, aRoot, null ).Handle;
		}

		/// <summary>
		/// The object's settings are all in place: a player may start.
		/// </summary>
		public static void VCL_Loaded( int aHandle )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object != null )
				Object.Loaded();
		}

		public static void VCL_DestroyObject( int aHandle )
		{
			Engine.Destroy( aHandle );
		}

		/// <summary>
		/// The handle of the sub-object a property object stands for, made on first use.
		/// </summary>
		public static int VCL_GetObjectProperty( int aHandle, string aName )
		{
			NativeObject Object = Engine.Find( aHandle );
			return Object == null ? 0 : Object.Child( aName ).Handle;
		}

		public static string VCL_GetClassName( int aHandle )
		{
			NativeObject Object = Engine.Find( aHandle );
			return Object == null ? "" : Object.ClassName;
		}

		public static int VCL_GetIntegerProperty( int aHandle, string aName )
		{
			return Convert.ToInt32( Get( aHandle, aName, 0 ) );
		}

		public static void VCL_SetIntegerProperty( int aHandle, string aName, int aValue )
		{
			Set( aHandle, aName, aValue );
		}

		public static uint VCL_GetCardinalProperty( int aHandle, string aName )
		{
			return unchecked( (uint)Convert.ToInt64( Get( aHandle, aName, 0u ) ) );
		}

		public static void VCL_SetCardinalProperty( int aHandle, string aName, uint aValue )
		{
			Set( aHandle, aName, aValue );
		}

		public static float VCL_GetFloatProperty( int aHandle, string aName )
		{
			return Convert.ToSingle( Get( aHandle, aName, 0f ) );
		}

		public static void VCL_SetFloatProperty( int aHandle, string aName, float aValue )
		{
			Set( aHandle, aName, aValue );
		}

		public static double VCL_GetDoubleProperty( int aHandle, string aName )
		{
			return Convert.ToDouble( Get( aHandle, aName, 0.0 ) );
		}

		public static void VCL_SetDoubleProperty( int aHandle, string aName, double aValue )
		{
			Set( aHandle, aName, aValue );
		}

		public static string VCL_GetStringProperty( int aHandle, string aName )
		{
			return Convert.ToString( Get( aHandle, aName, "" ) );
		}

		public static void VCL_SetStringProperty( int aHandle, string aName, string aValue )
		{
			Set( aHandle, aName, aValue ?? "" );
		}

		/// <summary>
		/// Keeps a copy of the picture on the native object; null clears it.
		/// </summary>
		public static void VCL_AssignPictureProperty( int aHandle, string aName, Image aValue )
		{
			Set( aHandle, aName, aValue == null ? null : (Image)aValue.Clone() );
		}

		public static Image VCL_GetPictureProperty( int aHandle, string aName )
		{
			return Get( aHandle, aName, null ) as Image;
		}

		/// <summary>
		/// Loads streamed settings: one "Name=Value" a line, "Child.Name=Value" for a sub-object.
		/// </summary>
		public static void VCL_LoadBinaryData( int aHandle, string aText )
		{
			foreach( string Line in aText.Split( '\n' ) )
			{
				int Equals = Line.IndexOf( '=' );
				if( Equals <= 0 )
					continue;

				string Name = Line.Substring( 0, Equals ).Trim();
				int Handle = aHandle;
				for( int Dot = Name.IndexOf( '.' ); Dot > 0; Dot = Name.IndexOf( '.' ) )
				{
					string Part = Name.Substring( 0, Dot );
					if( Part.StartsWith( "Items[" ) && Part.EndsWith( "]" ) )
						Handle = Item( Handle, int.Parse( Part.Substring( 6, Part.Length - 7 ) ) );
					else
						Handle = VCL_GetObjectProperty( Handle, Part );

					Name = Name.Substring( Dot + 1 );
				}

				Set( Handle, Name, Line.Substring( Equals + 1 ).Trim() );
			}
		}

		/// <summary>
		/// The item of the native collection at the index, added (with those before it) if missing.
		/// </summary>
		static int Item( int aHandle, int aIndex )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object == null )
				return 0;

			while( VCL_GetCollectionItems( aHandle ).Length <= aIndex )
				Object.AddItem( -1 );

			return VCL_GetCollectionItems( aHandle )[ aIndex ];
		}

		/// <summary>
		/// Registers a managed callback for the named event; the engine calls its Delegate method.
		/// </summary>
		public static void VCL_SetMethodProperty( int aHandle, string aName, object aCallback )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object != null )
				Object.SetMethod( aName, aCallback );
		}

		/// <summary>
		/// A zero code and data unhook the named event.
		/// </summary>
		public static void VCL_SetMethodProperty( int aHandle, string aName, int aCode, int aData )
		{
			if( aCode == 0 && aData == 0 )
				VCL_SetMethodProperty( aHandle, aName, null );
		}

		/// <summary>
		/// Raises the named event of the object, as a host device does when something happens on
		/// it: the callback registered for the event is called with the object's handle and the
		/// arguments. False when no callback is registered.
		/// </summary>
		public static bool VCL_RaiseEvent( int aHandle, string aName, params object[] aArguments )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object == null )
				return false;

			object[] Arguments = new object[ aArguments.Length + 1 ];
			Arguments[ 0 ] = aHandle;
			aArguments.CopyTo( Arguments, 1 );
			return Object.Raise( aName, Arguments );
		}

		/// <summary>
		/// Sends on the last frame that reached the object; false when none has.
		/// </summary>
		public static bool VCL_TakeSnapshot( int aHandle )
		{
			NativeObject Object = Engine.Find( aHandle );
			return Object != null && Object.TakeSnapshot();
		}

		/// <summary>
		/// A node given pictures rather than frames: like a frame at one of its inputs, the first
		/// one comes out unchanged.
		/// </summary>
		public static Bitmap VCL_ProcessBitmaps( int aHandle, params Bitmap[] aBitmaps )
		{
			if( Engine.Find( aHandle ) == null || aBitmaps.Length == 0 || aBitmaps[ 0 ] == null )
				return null;

			return (Bitmap)aBitmaps[ 0 ].Clone();
		}

		/// <summary>
		/// The handles of the items of a native collection.
		/// </summary>
		public static int[] VCL_GetCollectionItems( int aHandle )
		{
			NativeObject Object = Engine.Find( aHandle );
			lock( Engine.Sync )
				return Object == null ? new int[ 0 ] : Object.Items.ToArray();
		}

		/// <summary>
		/// Adds a new item at the index (at the end when out of range); returns its handle.
		/// </summary>
		public static int VCL_AddCollectionItem( int aHandle, int aIndex )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object == null )
				return 0;

			return Object.AddItem( aIndex ).Handle;
		}

		public static void VCL_RemoveCollectionItem( int aHandle, int aItem )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object == null )
				return;

			lock( Engine.Sync )
				Object.Items.Remove( aItem );

			Engine.Destroy( aItem );
		}

		/// <summary>
		/// The pixels of a frame buffer (0xRRGGBB, row by row from the top) and its size.
		/// </summary>
		public static int[] VCL_GetBufferPixels( int aBuffer, out int aWidth, out int aHeight )
		{
			BufferObject Buffer = Engine.Find( aBuffer ) as BufferObject;
			aWidth = Buffer == null ? 0 : Buffer.Frame.Width;
			aHeight = Buffer == null ? 0 : Buffer.Frame.Height;
			return Buffer == null ? new int[ 0 ] : Buffer.Frame.Pixels;
		}

		/// <summary>
		/// Gives the buffer pixels of its own, a copy of the ones it had when aCopy is set.
		/// </summary>
		public static void VCL_UniqueBuffer( int aBuffer, bool aCopy )
		{
			BufferObject Buffer = Engine.Find( aBuffer ) as BufferObject;
			if( Buffer != null )
				Buffer.Unique( aCopy );
		}

		/// <summary>
		/// The pins linked to the named pin of the object, each as the other object's handle and its
		/// pin name.
		/// </summary>
		public static KeyValuePair<int, string>[] VCL_GetPinLinks( int aHandle, string aPinName )
		{
			NativeObject Object = Engine.Find( aHandle );
			List<KeyValuePair<int, string>> Result = new List<KeyValuePair<int, string>>();
			if( Object != null )
				foreach( KeyValuePair<NativeObject, string> Link in Object.Links( aPinName ) )
					Result.Add( new KeyValuePair<int, string>( Link.Key.Handle, Link.Value ) );

			return Result.ToArray();
		}

		/// <summary>
		/// A VCL TColor (0x00BBGGRR) from a colour.
		/// </summary>
		public static int GetVCLColor( Color aColor )
		{
			return aColor.R | ( aColor.G << 8 ) | ( aColor.B << 16 );
		}

		public static Color GetFromColorVCL( int aColor )
		{
			return Color.FromArgb( aColor & 0xFF, ( aColor >> 8 ) & 0xFF, ( aColor >> 16 ) & 0xFF );
		}

		/// <summary>
		/// A colour from its 0xAARRGGBB value.
		/// </summary>
		public static Color GetFromAlphaColorVCL( uint aColor )
		{
			return Color.FromArgb( unchecked( (int)aColor ) );
		}

		/// <summary>
		/// The stored value, ready for Convert: a bool as 1 or 0, streamed text in the invariant
		/// culture.
		/// </summary>
		static object Get( int aHandle, string aName, object aDefault )
		{
			NativeObject Object = Engine.Find( aHandle );
			object Value = Object == null ? null : Object.GetProperty( aName );
			if( Value is bool )
				return (bool)Value ? 1 : 0;

			string Text = Value as string;
			if( Text != null && aDefault != null && !( aDefault is string ) )
				return Convert.ChangeType( Text.Length == 0 ? "0" : Text, aDefault.GetType(), System.Globalization.CultureInfo.InvariantCulture );

			return Value ?? aDefault;
		}

		static void Set( int aHandle, string aName, object aValue )
		{
			NativeObject Object = Engine.Find( aHandle );
			if( Object != null )
				Object.SetProperty( aName, aValue );
		}
	}

	/// <summary>
	/// The table of native objects, and the links between their pins.
	/// </summary>
	internal static class Engine
	{
		public static readonly object Sync = new object();
		static readonly Dictionary<int, NativeObject> Objects = new Dictionary<int, NativeObject>();
		static readonly Dictionary<object, NativeObject> Owners = new Dictionary<object, NativeObject>();
		static readonly Dictionary<string, List<KeyValuePair<NativeObject, string>>> LinkCache = new Dictionary<string, List<KeyValuePair<NativeObject, string>>>();
		static Dictionary<object, object> FoundRoots;
		static int LastHandle;
		static int ObjectsVersion;
		static int CacheVersion = -1;

		public static NativeObject Create( string aClassName, object aOwner, object aRoot, NativeObject aParent )
		{
			lock( Sync )
			{
				NativeObject Object = NativeObject.Make( aClassName );
				Object.Handle = ++LastHandle;
				Object.ClassName = aClassName;
				Object.Owner = aOwner;
				Object.Root = aRoot;
				Object.Parent = aParent;
				Objects[ Object.Handle ] = Object;
				if( aOwner != null )
					Owners[ aOwner ] = Object;

				// A control placed on a form later gives the form it is on (see RootOf).
				if( aRoot == null && aOwner is System.Windows.Forms.Control )
					( (System.Windows.Forms.Control)aOwner ).ParentChanged += delegate { lock( Sync ) ++ObjectsVersion; };

				++ObjectsVersion;
				return Object;
			}
		}

		public static NativeObject Find( int aHandle )
		{
			lock( Sync )
			{
				NativeObject Object;
				Objects.TryGetValue( aHandle, out Object );
				return Object;
			}
		}

		public static void Destroy( int aHandle )
		{
			NativeObject Object;
			lock( Sync )
			{
				if( !Objects.TryGetValue( aHandle, out Object ) )
					return;

				Objects.Remove( aHandle );
				if( Object.Owner != null && Owners.ContainsKey( Object.Owner ) && Owners[ Object.Owner ] == Object )
					Owners.Remove( Object.Owner );

				++ObjectsVersion;
			}

			Object.Destroyed();
			foreach( NativeObject Child in Object.Children() )
				Destroy( Child.Handle );

			int[] Items;
			lock( Sync )
				Items = Object.Items.ToArray();

			foreach( int Item in Items )
				Destroy( Item );
		}
	
		/// <summary>
		/// Worked out again only when pins or objects have come or gone since the last time.
		/// </summary>
		public static List<KeyValuePair<NativeObject, string>> Links( NativeObject aObject, string aPinName )
		{
			lock( Sync )
			{
				int Version = OpenWire.Proxy.Pin.Version * 7919 + ObjectsVersion;
				if( Version != CacheVersion )
				{
					LinkCache.Clear();
					FoundRoots = null;
					CacheVersion = Version;
				}

				string Key = aObject.Handle + "." + aPinName;
				List<KeyValuePair<NativeObject, string>> Result;
				if( !LinkCache.TryGetValue( Key, out Result ) )
					LinkCache[ Key ] = Result = FindLinks( aObject, aPinName );

				return Result;
			}
		}

		static List<KeyValuePair<NativeObject, string>> FindLinks( NativeObject aObject, string aPinName )
		{
			List<KeyValuePair<NativeObject, string>> Result = new List<KeyValuePair<NativeObject, string>>();
			foreach( OpenWire.Proxy.Pin Pin in OpenWire.Proxy.Pin.All() )
			{
				NativeObject PinObject;
				if( !Owners.TryGetValue( Pin.Owner, out PinObject ) )
					continue;

				foreach( KeyValuePair<string, string> Connection in Pin.Connections() )
				{
					KeyValuePair<NativeObject, string> Other = Resolve( RootOf( PinObject ), Connection.Value );
					if( Other.Key == null )
						continue;

					// Linked from this pin's side, or from the other pin's side.
					KeyValuePair<NativeObject, string> Link = new KeyValuePair<NativeObject, string>( null, null );
					if( PinObject == aObject && Connection.Key == aPinName )
						Link = Other;
					else if( Other.Key == aObject && Other.Value == aPinName )
						Link = new KeyValuePair<NativeObject, string>( PinObject, Connection.Key );

					if( Link.Key != null && !Result.Contains( Link ) )
						Result.Add( Link );
				}
			}

			return Result;
		}

		/// <summary>
		/// The root the object was made with. One made without (with a container) takes the form
		/// that holds it in a field: a root other objects were made with, or the form of a control.
		/// </summary>
		static object RootOf( NativeObject aObject )
		{
			if( aObject.Root != null || aObject.Owner == null )
				return aObject.Root;

			if( FoundRoots == null )
			{
				FoundRoots = new Dictionary<object, object>();
				HashSet<object> Seen = new HashSet<object>();
				foreach( NativeObject Other in Objects.Values )
				{
					System.Windows.Forms.Control Control = Other.Owner as System.Windows.Forms.Control;
					object Root = Other.Root ?? ( Control == null ? null : Control.FindForm() );
					if( Root == null || !Seen.Add( Root ) )
						continue;

					for( Type RootType = Root.GetType(); RootType != null; RootType = RootType.BaseType )
						foreach( System.Reflection.FieldInfo Field in RootType.GetFields( System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly ) )
						{
							object Value = Field.GetValue( Root );
							if( Value != null && !Field.FieldType.IsValueType && Owners.ContainsKey( Value ) && !FoundRoots.ContainsKey( Value ) )
								FoundRoots[ Value ] = Root;
						}
				}
			}

			object Found;
			FoundRoots.TryGetValue( aObject.Owner, out Found );
			return Found;
		}

		/// <summary>
		/// "component.PinName": the component is a field of the root, or a control of that name on
		/// it.
		/// </summary>
		static KeyValuePair<NativeObject, string> Resolve( object aRoot, string aName )
		{
			int Dot = aName.IndexOf( '.' );
			object Owner = null;
			if( aRoot != null && Dot > 0 )
			{
				string Component = aName.Substring( 0, Dot );
				for( Type RootType = aRoot.GetType(); RootType != null && Owner == null; RootType = RootType.BaseType )
				{
					System.Reflection.FieldInfo Field = RootType.GetField( Component, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly );
					if( Field != null )
						Owner = Field.GetValue( aRoot );
				}

				System.Windows.Forms.Control Control = aRoot as System.Windows.Forms.Control;
				if( Owner == null && Control != null )
				{
					System.Windows.Forms.Control[] Found = Control.Controls.Find( Component, true );
					if( Found.Length > 0 )
						Owner = Found[ 0 ];
				}
			}

			NativeObject Object;
			if( Owner == null || !Owners.TryGetValue( Owner, out Object ) )
				return new KeyValuePair<NativeObject, string>( null, null );

			return new KeyValuePair<NativeObject, string>( Object, aName.Substring( Dot + 1 ) );
		}
	}
}
