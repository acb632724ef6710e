// Stand-in for the native engine's switch nodes (TVLSwitch, TVLQueuedSwitch): a switch sends on
// the frames of its selected input only, unchanged. No image is processed.
using System;

namespace Vcl.Native
{
	internal class SwitchObject : NativeObject
	{
		public SwitchObject()
		{
			// Enabled is true unless set.
			SetProperty( "Enabled", true );
		}

		/// <summary>
		/// The input whose frames go on: a Switch's InputPin while it is enabled, a queued switch's
		/// input pin at ActiveChannelIndex.
		/// </summary>
		string SelectedInput()
		{
			if( ClassName == "TVLQueuedSwitch" )
				return "InputPins[" + Access.VCL_GetIntegerProperty( Handle, "ActiveChannelIndex" ) + "]";

			return Convert.ToBoolean( GetProperty( "Enabled" ) ) ? "InputPin" : null;
		}

		public override void Receive( string aPinName, Frame aFrame )
		{
			if( aPinName == SelectedInput() )
				base.Receive( aPinName, aFrame );
		}
	}
}
