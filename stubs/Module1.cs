// Stand-in for the native engine's entry points that 009 calls (Module1), under the names 009
// uses. Each answers from the engine's stored properties, under the name of the 009 member that
// calls it: no device, dialog, codec or plug-in is driven.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Vcl.Native;

/// <summary>
/// A native event dispatcher.
/// </summary>
public struct _CALLBACK_EventHandler_
{
	public int Target;
}

public static unsafe class Module1
{
	static readonly Dictionary<int, IntPtr> Strings = new Dictionary<int, IntPtr>();
	static int LastString;

	static int Int( int aInstance, string aName )
	{
		return Access.VCL_GetIntegerProperty( aInstance, aName );
	}

	static void SetInt( int aInstance, string aName, int aValue )
	{
		Access.VCL_SetIntegerProperty( aInstance, aName, aValue );
	}

	/// <summary>
	/// A native string: zero for an empty one, otherwise a handle that VCL_GetCString reads and
	/// VCL_DestroyAnsiString frees.
	/// </summary>
	static int NewString( string aValue )
	{
		if( string.IsNullOrEmpty( aValue ) )
			return 0;

		lock( Strings )
		{
			Strings[ ++LastString ] = Marshal.StringToHGlobalAnsi( aValue );
			return LastString;
		}
	}

	public static sbyte* VCL_GetCString( int aString )
	{
		lock( Strings )
			return (sbyte*)Strings[ aString ].ToPointer();
	}

	public static void VCL_DestroyAnsiString( int aString )
	{
		lock( Strings )
		{
			Marshal.FreeHGlobal( Strings[ aString ] );
			Strings.Remove( aString );
		}
	}

	/// <summary>
	/// The engine stand-in is part of this process, so there is no library to load.
	/// </summary>
	public static void VCL_LoadLibrary()
	{
	}

	// Dispatchers.
	public static void xa( _CALLBACK_EventHandler_* aDispatcher )
	{
		aDispatcher->Target = 0;
	}

	public static void delete( _CALLBACK_EventHandler_* aDispatcher )
	{
		Marshal.FreeHGlobal( new IntPtr( aDispatcher ) );
	}

	// TVLChangeFormat
	public static int ym( int i ) { return Int( i, "Format" ); }
	public static void yn( int i, int v ) { SetInt( i, "Format", v ); }

	// TVLDMOEffect: no DirectX media object is installed, so there are no names and no dialog.
	public static void yq( int i, int aNames ) { }
	public static bool yr( int i ) { return false; }

	// TVLDVFormat
	public static int ys( int i ) { return Int( i, "Resolution" ); }
	public static void yt( int i, int v ) { SetInt( i, "Resolution", v ); }
	public static int yu( int i ) { return Int( i, "Encoding" ); }
	public static void yv( int i, int v ) { SetInt( i, "Encoding", v ); }
	public static int yw( int i ) { return Int( i, "Format" ); }
	public static void yx( int i, int v ) { SetInt( i, "Format", v ); }

	// TVLDSVideoOut
	public static void yy( int i ) { SetInt( i, "Running", 0 ); SetInt( i, "Paused", 0 ); }
	public static void yz( int i ) { SetInt( i, "Paused", 1 ); }
	public static void za( int i ) { SetInt( i, "Paused", 0 ); }
	public static void zb( int i, int v ) { SetInt( i, "DigitalVideo", v ); }
	public static int zc( int i ) { return Int( i, "DigitalVideo" ); }

	// TVLFreeFrameParameter: one value, read back in the form asked for.
	public static int wc( int i ) { return NewString( Access.VCL_GetStringProperty( i, "Value" ) ); }
	public static bool zf( int i ) { return Access.VCL_GetDoubleProperty( i, "Value" ) != 0; }
	public static void zg( int i, bool v ) { Access.VCL_SetIntegerProperty( i, "Value", v ? 1 : 0 ); }
	public static int zh( int i ) { return (int)Access.VCL_GetDoubleProperty( i, "Value" ); }
	public static void zi( int i, int v ) { Access.VCL_SetIntegerProperty( i, "Value", v ); }
	public static float zj( int i ) { return (float)Access.VCL_GetDoubleProperty( i, "Value" ); }
	public static void zk( int i, float v ) { Access.VCL_SetFloatProperty( i, "Value", v ); }
	public static int wd( int i ) { return NewString( Access.VCL_GetStringProperty( i, "Value" ) ); }
	public static void zl( int i, sbyte* v ) { Access.VCL_SetStringProperty( i, "Value", new string( v ) ); }
	public static int we( int i ) { return NewString( Access.VCL_GetStringProperty( i, "Name" ) ); }

	// TVLFreeFrameParameters: a list of item handles.
	public static void zm( int i ) { Items( i ).Clear(); }
	public static void zn( int i, int aItem ) { Items( i ).Add( aItem ); }
	public static int zo( int i ) { return Items( i ).Count; }
	public static int zp( int i, int aIndex ) { return Items( i )[ aIndex ]; }

	// TVLFreeFrame: no plug-in is loaded, so it reports what is stored.
	public static bool zq( int i ) { return Int( i, "HasExtendedInfo" ) != 0; }
	public static uint zr( int i ) { return Access.VCL_GetCardinalProperty( i, "MajorVertion" ); }
	public static uint zs( int i ) { return Access.VCL_GetCardinalProperty( i, "MinorVertion" ); }
	public static int zt( int i ) { return Int( i, "OptimizedFor" ); }

	// TVLMorphShape
	public static bool zv( int i ) { return false; }
	public static bool zw( int i, uint x, uint y ) { return Int( i, "Item[" + x + "," + y + "]" ) != 0; }
	public static void zx( int i, uint x, uint y, bool v ) { SetInt( i, "Item[" + x + "," + y + "]", v ? 1 : 0 ); }

	// TVLQueuedInputItem
	public static void zy( int i ) { SetInt( i, "VideoQueueDepth", 0 ); }
	public static bool zz( int i ) { return Int( i, "Active" ) != 0; }
	public static void aaa( int i, bool v ) { SetInt( i, "Active", v ? 1 : 0 ); }
	public static uint aab( int i ) { return Access.VCL_GetCardinalProperty( i, "VideoQueueDepth" ); }

	// TVLSnapshot
	public static bool aad( int i ) { return Access.VCL_TakeSnapshot( i ); }

	// TVLCombineFrameSize
	public static int aae( int i ) { return Int( i, "SizeMode" ); }
	public static void aaf( int i, int v ) { SetInt( i, "SizeMode", v ); }

	static List<int> Items( int aInstance )
	{
		NativeObject Object = Engine.Find( aInstance );
		return Object == null ? new List<int>() : Object.Items;
	}
}
