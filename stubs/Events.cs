// Stand-in for the native engine's event dispatchers: the bases of the callback classes that
// carry native events to managed handlers. A registered callback's Delegate method is what the
// engine calls when the event happens.
using System;

namespace Vcl.Native
{
	public abstract class _CallbackBase_ : IDisposable
	{
		protected object mOwner;
		int m_Handle;
		string m_EventName;

		protected _CallbackBase_( object aOwner )
		{
			mOwner = aOwner;
		}

		/// <summary>
		/// Hooks the named event of the native object; with no native object yet there is
		/// nothing to hook.
		/// </summary>
		public void AddReffInt( int aHandle, string aEventName )
		{
			if( aHandle == 0 )
				return;

			Access.VCL_SetMethodProperty( aHandle, aEventName, this );
			m_Handle = aHandle;
			m_EventName = aEventName;
		}

		public void ClearReff( int aHandle, string aEventName )
		{
			if( aHandle != 0 )
				Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( aHandle == m_Handle && aEventName == m_EventName )
				m_Handle = 0;
		}

		protected virtual void Dispose( bool Disposing )
		{
			if( Disposing && m_Handle != 0 )
				ClearReff( m_Handle, m_EventName );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}

	/// <summary>
	/// Started: the native object and nothing else.
	/// </summary>
	public abstract class _VideoStartEventBase_ : _CallbackBase_
	{
		protected _VideoStartEventBase_( object aOwner ) : base( aOwner )
		{
		}

		public abstract void Delegate( int P1 );
	}

	/// <summary>
	/// ProcessData: the native object, its in buffer and its out buffer.
	/// </summary>
	public abstract class _VideoProcessDataEventBase_ : _CallbackBase_
	{
		protected _VideoProcessDataEventBase_( object aOwner ) : base( aOwner )
		{
		}

		public abstract void Delegate( int P1, int P2, int P3 );
	}
}
