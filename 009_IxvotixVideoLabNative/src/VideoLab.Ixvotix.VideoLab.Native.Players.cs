/*
 * Static wrappers for the AVI player, the image display and the generic filter, each taking the
 * native handle as Instance; pausing is a write to the player's Paused property.
 */
using System;

namespace Ixvotix.VideoLab.Native
{
    public class TVLAVIPlayer
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Pause writes 1 and Resume writes 0 to Paused, so repeating either call changes nothing.
        /// </summary>
        static public void Pause( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Paused", 1 );
        }

        static public void Resume( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Paused", 0 );
        }

		public TVLAVIPlayer()
		{
		}
    }

    public class TVLImageDisplay
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLImageDisplay()
		{
		}
    }
}

namespace Ixvotix.VideoLab.Native
{
    public class TVLGenericFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLGenericFilter()
		{
		}
    }
}
