/*
 * STAND-IN for the maker's playback and transcoding components, whose playback device and
 * transcoder this machine does not have: TogglePlayback has nothing to play on, and the
 * transcode service does no work.
 */
using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaPlaybackComponent : Component
	{
		public void TogglePlayback()
		{
		}
	}

	public class MediaTranscodeServiceComponent : Component
	{
	}
}
