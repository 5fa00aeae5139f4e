/*
 * Settings that all media components of a process share, reached through Singleton: the format
 * time codes are shown in. PropertyChanged tells of a change.
 */
using System;
using System.ComponentModel;

using melveLia.MedullaClr.MediaClr.medml;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaSingletonComponent : Component
	{
		public static readonly MediaSingletonComponent Singleton = new MediaSingletonComponent();

		TimeCodeFormatType mTimeCodeFormat = TimeCodeFormatType.Smpte;

		public event EventHandler PropertyChanged;

		public TimeCodeFormatType TimeCodeFormat
		{
			get { return mTimeCodeFormat; }
			set
			{
				if (mTimeCodeFormat != value)
				{
					mTimeCodeFormat = value;
					if (PropertyChanged != null)
					{
						PropertyChanged(this, EventArgs.Empty);
					}
				}
			}
		}
	}
}
