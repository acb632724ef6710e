/*
 * Static wrappers over native filter objects: each method takes an integer handle and reads or
 * writes properties by name through Vcl.Native.Access. Indexed properties are reached by building
 * the name as a string, such as "Levels[3]" or "Items[2,5]", so that format is what the native
 * side must parse. TVLLookupTable treats items 0 to Count-1 as pairs of a level and a value, and
 * its Add and Clear keep both in step with Count. TVLLookupTables hands out per-channel table
 * handles that are then used with TVLLookupTable.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab.Native
{
    public class TVLApplyAlpha
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLApplyAlpha()
		{
		}
    }

    public class TVLColorLookup
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLColorLookup()
		{
		}
    }

    public class TVLFrameQueue
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetCount( int Instance )
        {
            // Count is read as an unsigned native value, unlike the signed Count of
            // TVLLookupTable.
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Count" );
        }

		public TVLFrameQueue()
		{
		}
    }

    public class TVLHueVector
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLHueVector()
		{
		}
    }

    /// <summary>
    /// A table of items, each a level and the value it maps to.
    /// </summary>
    public class TVLLookupTable
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetCount( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Count" );
        }

        static public void SetCount( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Count", Value );
        }

        static public int GetLevel( int Instance, int Index )
        {
            // The index is written into the property name, so index 3 reads "Levels[3]", and
            // Values works the same way.
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Levels[" + Index + "]" );
        }

        static public void SetLevel( int Instance, int Index, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Levels[" + Index + "]", Value );
        }

        static public int GetValue( int Instance, int Index )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Values[" + Index + "]" );
        }

        static public void SetValue( int Instance, int Index, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Values[" + Index + "]", Value );
        }

        static public void Clear( int Instance )
        {
            // Walks from the last item down to 0, zeroing the level and the value of each, then
            // sets Count to 0; with Count 3 it writes indexes 2, 1 and 0.
            for( int Index = GetCount( Instance ) - 1; Index >= 0; --Index )
            {
                SetLevel( Instance, Index, 0 );
                SetValue( Instance, Index, 0 );
            }

            SetCount( Instance, 0 );
        }

        /// <summary>
        /// Appends an item after the last one.
        /// </summary>
        static public void Add( int Instance, int ALevel, int AValue )
        {
            // The new item goes at the current Count, so with Count 4 it is written at index 4 and
            // Count becomes 5 only after both of its fields are set.
            int Index = GetCount( Instance );
            SetLevel( Instance, Index, ALevel );
            SetValue( Instance, Index, AValue );
            SetCount( Instance, Index + 1 );
        }

        static public void BeginUpdate( int Instance )
        {
            // Read-modify-write of UpdateCount, raised by 1 here and lowered by 1 in EndUpdate, so
            // the two calls are meant to be paired.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "UpdateCount", Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "UpdateCount" ) + 1 );
        }

        static public void EndUpdate( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "UpdateCount", Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "UpdateCount" ) - 1 );
        }

		public TVLLookupTable()
		{
		}
    }

    public class TVLLookupTables
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// The handle of the table of the colour channel of that index.
        /// </summary>
        static public int GetColorChannel( int Instance, int Index )
        {
            // Index 2 reads the object property "ColorChannels[2]" and returns its handle.
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "ColorChannels[" + Index + "]" );
        }

		public TVLLookupTables()
		{
		}
    }

    public class TVLRectKernel
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// The engine shows no dialog, so nothing is chosen.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool ShowDialog( int Instance )
        {
            return false;
        }

        static public float GetItem( int Instance, uint X, uint Y )
        {
            // X and Y are written into the name, so X 1 and Y 2 read "Items[1,2]" as a float, and
            // SetItem uses the same name.
            return Vcl.Native.Access.VCL_GetFloatProperty( Instance, "Items[" + X + "," + Y + "]" );
        }

        static public void SetItem( int Instance, uint X, uint Y, float Value )
        {
            Vcl.Native.Access.VCL_SetFloatProperty( Instance, "Items[" + X + "," + Y + "]", Value );
        }

		public TVLRectKernel()
		{
		}
    }

    public class TVLRectKernelFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLRectKernelFilter()
		{
		}
    }
}
