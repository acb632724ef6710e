/*
 * A designer collection editor for VideoMixerChannels, built on the generic VCL editor.
 */
using System;

namespace Ixvotix.VideoLab
{
  internal class VideoMixerChannelsCollectionEditor : Vcl.VCLCustomCollectionEditor<VideoMixerChannels,VideoMixerChannelItem>
  {
    public VideoMixerChannelsCollectionEditor(Type type) : base(type) {}
    }
}
