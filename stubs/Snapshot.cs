// Stand-in for the native engine's snapshot node (TVLSnapshot): it keeps the last frame that
// reached it and sends it out of its OutputPin only when a snapshot is taken, rather than
// passing every frame on as the other nodes do.
namespace Vcl.Native
{
	internal class SnapshotObject : NativeObject
	{
		public override void Receive( string aPinName, Frame aFrame )
		{
			Remember( aFrame );
		}
	}
}
