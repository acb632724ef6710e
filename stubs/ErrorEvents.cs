// Stand-in for the native engine's error event dispatcher: the base of the callback classes that
// carry a native error (its message, its code and whether it is handled) to a managed handler.
using System;

namespace Vcl.Native
{
	/// <summary>
	/// The native object, the error's message and code, and the handled flag the handler may set.
	/// </summary>
	public abstract class _ErrorEventBase_ : _CallbackBase_
	{
		protected _ErrorEventBase_( object aOwner ) : base( aOwner )
		{
		}

		public abstract void Delegate( int P1, String P2, int P3, ref bool P4 );
	}
}
