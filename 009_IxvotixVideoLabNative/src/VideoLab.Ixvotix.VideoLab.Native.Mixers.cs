/*
 * Handle-based static wrappers for the video mixer and its channel items; a channel's Enabled flag
 * is kept natively as the integer 1 or 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab.Native
{
    public class TVLVideoMixer
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLVideoMixer()
		{
		}
    }

    public class TVLVideoMixerChannelItem
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public bool GetEnabled( int Instance )
        {
            // Any nonzero native value reads as enabled.
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Enabled" ) != 0;
        }

        /// <summary>
        /// Writes 1 for true and 0 for false, so GetEnabled returns exactly what was set.
        /// </summary>
        static public void SetEnabled( int Instance, [MarshalAs(UnmanagedType.U1)] bool Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Enabled", Value ? 1 : 0 );
        }

		public TVLVideoMixerChannelItem()
		{
		}
    }
}
