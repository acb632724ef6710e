// Stand-in for two types of the Vcl component bridge: VCLHandle (Vcl.Drawing), the handle
// value of no native object, and Vcl.Strings, a native string list, handed to native calls as
// its handle.
namespace Vcl.Drawing
{
	public static class VCLHandle
	{
		public const int Null = 0;
	}
}

namespace Vcl
{
	public class Strings
	{
		readonly int m_Handle;

		public Strings()
		{
			m_Handle = Native.Access.VCL_CreateObject( "TStrings", this, null );
		}

		public static implicit operator int( Strings aStrings )
		{
			return aStrings == null ? 0 : aStrings.m_Handle;
		}
	}
}
