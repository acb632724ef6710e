// Stand-in for the Vcl bridge's PumpType: whether a component's data is pulled by the component
// it feeds or pushed by a thread of its own. Only the member the wrappers name.
namespace Vcl
{
	public enum PumpType
	{
		Pull,
	}
}
