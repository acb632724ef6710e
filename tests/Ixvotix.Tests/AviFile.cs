/*
 * Builds a complete uncompressed AVI clip in memory and writes it to a temporary file with a new
 * GUID name, returning that path. Write first encodes every frame into the movi data, then wraps
 * it with the avih, strh and strf headers. Chunk gives each piece its four-character id and
 * length, List wraps a body in a typed LIST chunk, and Concat joins the pieces.
 */
using System;
using System.IO;
using System.Text;

namespace Ixvotix.Tests
{
	/// <summary>
	/// Writes a small uncompressed AVI clip (24-bit BI_RGB) for the players to read.
	/// </summary>
	static class AviFile
	{
		/// <summary>
		/// aPixel( frame, x, y ) gives each pixel as 0xRRGGBB.
		/// </summary>
		public static string Write( int aWidth, int aHeight, int aFrames, int aFramesPerSecond, Func<int, int, int, int> aPixel )
		{
			// Each row is padded to a multiple of 4 bytes: a width of 8 gives 24 bytes, and a
			// width of 10 gives 30 rounded up to 32.
			int Stride = ( aWidth * 3 + 3 ) & ~3;
			MemoryStream Movi = new MemoryStream();
			BinaryWriter Out = new BinaryWriter( Movi );
			Out.Write( Encoding.ASCII.GetBytes( "movi" ) );
			for( int Frame = 0; Frame < aFrames; ++Frame )
			{
				Out.Write( Encoding.ASCII.GetBytes( "00db" ) );
				Out.Write( Stride * aHeight );
				// Rows are written bottom to top, because a positive height in the strf header
				// marks a bottom-up bitmap.
				for( int y = aHeight - 1; y >= 0; --y )
				{
					for( int x = 0; x < aWidth; ++x )
					{
						int Pixel = aPixel( Frame, x, y );
						// The pixel's bytes go out as blue, green, red, so 0xFF0000 is written as
						// 00 00 FF.
						Out.Write( (byte)Pixel );
						Out.Write( (byte)( Pixel >> 8 ) );
						Out.Write( (byte)( Pixel >> 16 ) );
					}

					Out.Write( new byte[ Stride - aWidth * 3 ] );
				}
			}

			// The first field is microseconds per frame: 50 fps gives 20000. An aFramesPerSecond
			// of zero throws DivideByZeroException here.
			byte[] Avih = Chunk( "avih", w => { w.Write( 1000000 / aFramesPerSecond ); w.Write( new byte[ 12 ] ); w.Write( aFrames ); w.Write( 0 ); w.Write( 1 ); w.Write( 0 ); w.Write( aWidth ); w.Write( aHeight ); w.Write( new byte[ 16 ] ); } );
			byte[] Strh = Chunk( "strh", w => { w.Write( Encoding.ASCII.GetBytes( "vidsDIB " ) ); w.Write( new byte[ 12 ] ); w.Write( 1 ); w.Write( aFramesPerSecond ); w.Write( 0 ); w.Write( aFrames ); w.Write( new byte[ 20 ] ); } );
			byte[] Strf = Chunk( "strf", w => { w.Write( 40 ); w.Write( aWidth ); w.Write( aHeight ); w.Write( (short)1 ); w.Write( (short)24 ); w.Write( new byte[ 24 ] ); } );
			byte[] Hdrl = List( "hdrl", Concat( Avih, List( "strl", Concat( Strh, Strf ) ) ) );
			// The frame data becomes a LIST chunk whose data already begins with the "movi" type
			// written above.
			byte[] Body = Concat( Encoding.ASCII.GetBytes( "AVI " ), Hdrl, Chunk( "LIST", w => w.Write( Movi.ToArray() ) ) );

			string Path = System.IO.Path.Combine( System.IO.Path.GetTempPath(), Guid.NewGuid() + ".avi" );
			File.WriteAllBytes( Path, Concat( Encoding.ASCII.GetBytes( "RIFF" ), BitConverter.GetBytes( Body.Length ), Body ) );
			return Path;
		}

		static byte[] Chunk( string aId, Action<BinaryWriter> aBody )
		{
			MemoryStream Data = new MemoryStream();
			aBody( new BinaryWriter( Data ) );
			// The length field counts only the data, not the id or the length field itself, and is
			// written little-endian.
			return Concat( Encoding.ASCII.GetBytes( aId ), BitConverter.GetBytes( (int)Data.Length ), Data.ToArray() );
		}

		static byte[] List( string aType, byte[] aBody )
		{
			return Chunk( "LIST", w => { w.Write( Encoding.ASCII.GetBytes( aType ) ); w.Write( aBody ); } );
		}

		static byte[] Concat( params byte[][] aParts )
		{
			MemoryStream Result = new MemoryStream();
			foreach( byte[] Part in aParts )
				Result.Write( Part, 0, Part.Length );

			return Result.ToArray();
		}
	}
}
