// Stand-in for the DirectShow interop interfaces of another product's runtime (Ixvotix.DirectShow)
// that the DVD player hands out. No DirectShow graph is driven, so nothing implements them.
namespace Ixvotix.DirectShow
{
	public interface IDvdControl2
	{
	}

	public interface IDvdInfo2
	{
	}
}
