/*
 * Wraps DVD data as VCL property objects: a base item type with list-item and list subtypes, a
 * string-list type, and a list of text languages whose count and entries come from native calls on
 * the object's own handle. Every constructor only forwards a handle, container, property name or
 * another instance to its base class. DVDTextLanguages builds a fresh DVDTextLanguage wrapper
 * around whatever handle the native GetItem returns on each index read. The two Dispose overrides
 * call ReleaseResources before base disposal only on the disposing path.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix;
namespace Ixvotix.VideoLab
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Basic DVD item class.")]
    public class DVDBasicItem : Vcl.VclProperty
    {
        /// <summary>
        /// Adds no teardown of its own; the override only hands storage teardown to the base class,
        /// and the same holds for each subclass below.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base . VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Wraps an existing handle without a container or property name.
        /// </summary>
        public DVDBasicItem(int handle) : base(handle)
        {
        }

        /// <summary>
        /// The cast to VclProperty picks the base constructor that takes another property, rather
        /// than leaving the overload to inference.
        /// </summary>
        public DVDBasicItem(IVclContainer container, int handle, DVDBasicItem other) : base(container, handle, (VclProperty) other)
        {
        }

        public DVDBasicItem(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDBasicItem(IVclContainer container, string property_name, DVDBasicItem other) : base(container, property_name, (VclProperty) other)
        {
        }

        public DVDBasicItem(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDBasicItem(IVclContainer container) : base(container)
        {
        }

        /// <summary>
        /// Leaves all setup to the base parameterless constructor.
        /// </summary>
        public DVDBasicItem()
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Basic DVD list item class.")]
    public class DVDBasicListItem : DVDBasicItem
    {
        public override void VCL_DestroyIntStorge()
        {
            base . VCL_DestroyIntStorge();
        }

        public DVDBasicListItem(int handle) : base(handle)
        {
        }

        /// <summary>
        /// The cast to DVDBasicItem selects the base copy-style constructor.
        /// </summary>
        public DVDBasicListItem(IVclContainer container, int handle, DVDBasicListItem other) : base(container, handle, (DVDBasicItem) other)
        {
        }

        public DVDBasicListItem(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDBasicListItem(IVclContainer container, string property_name, DVDBasicListItem other) : base(container, property_name, (DVDBasicItem) other)
        {
        }

        public DVDBasicListItem(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDBasicListItem(IVclContainer container) : base(container)
        {
        }

        public DVDBasicListItem()
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Basic list of DVD items class.")]
    public class DVDBasicList : DVDBasicItem
    {
        public override void VCL_DestroyIntStorge()
        {
            base . VCL_DestroyIntStorge();
        }

        public DVDBasicList(int handle) : base(handle)
        {
        }

        public DVDBasicList(IVclContainer container, int handle, DVDBasicList other) : base(container, handle, (DVDBasicItem) other)
        {
        }

        public DVDBasicList(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDBasicList(IVclContainer container, string property_name, DVDBasicList other) : base(container, property_name, (DVDBasicItem) other)
        {
        }

        public DVDBasicList(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDBasicList(IVclContainer container) : base(container)
        {
        }

        public DVDBasicList()
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("DVD strings class.")]
    public class DVDStrings : Vcl.VclStringListProperty
    {
        public override void VCL_DestroyIntStorge()
        {
            base . VCL_DestroyIntStorge();
        }

        public DVDStrings(int handle) : base(handle)
        {
        }

        public DVDStrings(IVclContainer container, int handle, DVDStrings other) : base(container, handle, (Vcl.VclStringListProperty) other)
        {
        }

        public DVDStrings(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDStrings(IVclContainer container, string property_name, DVDStrings other) : base(container, property_name, (Vcl.VclStringListProperty) other)
        {
        }

        public DVDStrings(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDStrings(IVclContainer container) : base(container)
        {
        }

        public DVDStrings()
        {
        }

        void ReleaseResources()
        {
        }

        /// <summary>
        /// MarshalAs U1 sets how the bool is marshalled as a one-byte value.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally makes base.Dispose(true) run even if ReleaseResources throws, so
                // base disposal is never skipped on the disposing path.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips ReleaseResources and only lets the base class clean up,
                // as managed objects may already be finalized.
                base.Dispose(false);
            }
        }

    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("List of DVD text languages class.")]
    public class DVDTextLanguages : DVDBasicList
    {
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Description("Returns individual text language information.")]
        public DVDTextLanguage this[uint Index]
        {
            get
            {
                // Each read allocates a new wrapper, so reading index 0 twice yields two distinct
                // DVDTextLanguage objects around whatever handles GetItem returns.
                var item = new DVDTextLanguage(Ixvotix.VideoLab.Native.TVLDVDTextLanguages . GetItem(Get_Own_Handle(), Index));
                return item;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Returns the count of DVD text languages.")]
        public uint Count
        {
            // The count is not cached; every read asks the native side again, so a loop that reads
            // Count on each pass makes one native call per pass.
            get
            {
                var count = Ixvotix.VideoLab.Native.TVLDVDTextLanguages . GetCount(Get_Own_Handle());
                return count;
            }
        }

        public override void VCL_DestroyIntStorge()
        {
            base . VCL_DestroyIntStorge();
        }

        public DVDTextLanguages(int handle) : base(handle)
        {
        }

        public DVDTextLanguages(IVclContainer container, int handle, DVDTextLanguages other) : base(container, handle, (DVDBasicList) other)
        {
        }

        public DVDTextLanguages(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDTextLanguages(IVclContainer container, string property_name, DVDTextLanguages other) : base(container, property_name, (DVDBasicList) other)
        {
        }

        public DVDTextLanguages(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDTextLanguages(IVclContainer container) : base(container)
        {
        }

        public DVDTextLanguages()
        {
        }

        void ReleaseResources()
        {
        }

        /// <summary>
        /// Follows the same pattern as DVDStrings: ReleaseResources runs first when disposing, and
        /// the finally makes sure base.Dispose(true) still runs if it throws.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class cleans up.
                base.Dispose(false);
            }
        }

    }

}
