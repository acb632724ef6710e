/*
 * Static wrappers over native player and filter objects, each addressed by an integer handle. The
 * video player and the source filter record Open, Close, Start and Stop as Opened and Running
 * flags on the native object. The sink, video filter and ASF broadcast classes expose only the
 * library loader.
 */
using System;

namespace Ixvotix.VideoLab.Native
{
    public class TVLDSVideoPlayer
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public void Open( int Instance )
        {
            // Unlike TVLDSFromSourceFilter.Open, this only writes Opened = 1 and returns nothing.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Opened", 1 );
        }

		public TVLDSVideoPlayer()
		{
		}
    }

    public class TVLDSFromSourceFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool Open( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Opened", 1 );
            // Reading Opened back after writing 1 makes the result report whether the native
            // object kept the flag.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Opened" ) != 0 );
        }

        static public void Close( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Opened", 0 );
        }

        static public void Start( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Running", 1 );
        }

        static public void Stop( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Running", 0 );
        }

		public TVLDSFromSourceFilter()
		{
		}
    }

    public class TVLDSToSinkFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLDSToSinkFilter()
		{
		}
    }

    public class TVLDSVideoFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLDSVideoFilter()
		{
		}
    }

    public class TVLASFBroadcast
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLASFBroadcast()
		{
		}
    }
}
