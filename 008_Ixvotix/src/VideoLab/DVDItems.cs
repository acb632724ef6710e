/*
 * Declares DVD setting, list and list-item wrappers and an aspect-ratio wrapper, none with state
 * or logic of its own: every constructor only forwards to the base constructor of the same shape.
 * DVDDefaultLanguage sits under DVDBasicDefaultItem, which sits under DVDBasicItem. DVDChapters,
 * DVDAudioStream and BasicAspectRatio sit directly on DVDBasicList, DVDBasicListItem and
 * VclProperty. The constructor shapes decide how an instance can be made: from a bare handle, from
 * a container with a handle or property name, with or without another instance, or with nothing.
 * Each class offers only some shapes, so asking for one it lacks fails at compile time.
 */
using Vcl;

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Base of the DVD settings that have a default the player starts with (angle, karaoke mode,
    /// parental level, default language).
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Basic DVD default item class.")]
    public class DVDBasicDefaultItem : DVDBasicItem
    {
        /// <summary>
        /// The handle-only constructor is the one form with no container.
        /// </summary>
        public DVDBasicDefaultItem(int handle) : base(handle)
        {
        }

        /// <summary>
        /// The cast to DVDBasicItem makes the call bind to the base's own copy constructor; a null
        /// other stays null through the cast.
        /// </summary>
        public DVDBasicDefaultItem(IVclContainer container, int handle, DVDBasicDefaultItem other) : base(container, handle, (DVDBasicItem) other)
        {
        }

        public DVDBasicDefaultItem(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDBasicDefaultItem(IVclContainer container, string property_name, DVDBasicDefaultItem other) : base(container, property_name, (DVDBasicItem) other)
        {
        }

        public DVDBasicDefaultItem(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDBasicDefaultItem(IVclContainer container) : base(container)
        {
        }

        /// <summary>
        /// The parameterless form runs base construction with no container, handle or name.
        /// </summary>
        public DVDBasicDefaultItem()
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("DVD default language settings class.")]
    public class DVDDefaultLanguage : DVDBasicDefaultItem
    {
        public DVDDefaultLanguage(int handle) : base(handle)
        {
        }

        /// <summary>
        /// Casting to DVDBasicDefaultItem hands other to the copy constructor above, which passes
        /// it on down to DVDBasicItem.
        /// </summary>
        public DVDDefaultLanguage(IVclContainer container, int handle, DVDDefaultLanguage other) : base(container, handle, (DVDBasicDefaultItem) other)
        {
        }

        public DVDDefaultLanguage(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDDefaultLanguage(IVclContainer container, string property_name, DVDDefaultLanguage other) : base(container, property_name, (DVDBasicDefaultItem) other)
        {
        }

        public DVDDefaultLanguage(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public DVDDefaultLanguage(IVclContainer container) : base(container)
        {
        }

        public DVDDefaultLanguage()
        {
        }
    }

    /// <summary>
    /// Every DVDChapters constructor needs a container; there is no handle-only or parameterless
    /// way to make one.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("List of DVD title chapters class.")]
    public class DVDChapters : DVDBasicList
    {
        public DVDChapters(IVclContainer container, int handle, DVDChapters other) : base(container, handle, (DVDBasicList) other)
        {
        }

        public DVDChapters(IVclContainer container, int handle) : base(container, handle)
        {
        }

        public DVDChapters(IVclContainer container) : base(container)
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("DVD audio stream class.")]
    public class DVDAudioStream : DVDBasicListItem
    {
        /// <summary>
        /// The only constructor takes a handle, so each DVDAudioStream is made from one.
        /// </summary>
        public DVDAudioStream(int handle) : base(handle)
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("DVD subpicture settings class.")]
    public class DVDSubPicture : DVDBasicItem
    {
        /// <summary>
        /// DVDSubPicture and DVDPreferredDisplayModeSettings can each be made only from a container
        /// and a property name.
        /// </summary>
        public DVDSubPicture(IVclContainer container, string property_name, DVDSubPicture other) : base(container, property_name, (DVDBasicItem) other)
        {
        }

        public DVDSubPicture(IVclContainer container, string property_name) : base(container, property_name)
        {
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("DVD preferred display mode settings class.")]
    public class DVDPreferredDisplayModeSettings : DVDBasicItem
    {
        public DVDPreferredDisplayModeSettings(IVclContainer container, string property_name, DVDPreferredDisplayModeSettings other) : base(container, property_name, (DVDBasicItem) other)
        {
        }

        public DVDPreferredDisplayModeSettings(IVclContainer container, string property_name) : base(container, property_name)
        {
        }
    }

    /// <summary>
    /// The video aspect ratio a player reports: the native object whose handle the player gives.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("Basic aspect ratio class.")]
    public class BasicAspectRatio : VclProperty
    {
        /// <summary>
        /// No cast is needed here: other is already a BasicAspectRatio, which the VclProperty
        /// constructor accepts as it is.
        /// </summary>
        public BasicAspectRatio(IVclContainer container, int handle, BasicAspectRatio other) : base(container, handle, other)
        {
        }

        public BasicAspectRatio(IVclContainer container, int handle) : base(container, handle)
        {
        }
    }
}
