/*
 * Media helpers: time codes as SMPTE text (hours:minutes:seconds:frames at the nominal whole
 * frame rate; drop-frame counting for 29.97 and 59.94 drops two or four frame numbers each minute
 * but every tenth and writes ';' before the frames), and the ways a frame of interlaced video is
 * made into one picture.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.medml
{
	public enum TimeCodeFormatType
	{
		Smpte,
		SmpteDropFrame
	}

	public static class MedullaMedia
	{
		public enum DeinterlaceModeType
		{
			None,
			Blend
		}

		/// <summary>
		/// An unset time code gives an empty text. A negative one is written with a leading '-'.
		/// </summary>
		public static string SmpteTimeCodeTextFrom(TimeCode tc, TimeCodeFormatType format)
		{
			if (TimeCode.IsDisabledOrInvalid(tc))
			{
				return String.Empty;
			}
			double frameRate = 1.0 / (tc.Step * tc.Unit.Rate);
			long fps = Math.Max(1, (long)Math.Round(frameRate));
			long frame = tc.Value / tc.Step;
			string sign = (frame < 0) ? "-" : "";
			frame = Math.Abs(frame);
			char separator = ':';
			if ((format == TimeCodeFormatType.SmpteDropFrame) && (Math.Abs(frameRate * 1.001 - fps) < 0.01) && ((fps % 30) == 0))
			{
				long drop = fps / 15;
				long perMinute = fps * 60 - drop;
				long perTenMinutes = perMinute * 10 + drop;
				long tens = frame / perTenMinutes;
				long rest = frame % perTenMinutes;
				frame += drop * 9 * tens + ((rest > drop) ? drop * ((rest - drop) / perMinute) : 0);
				separator = ';';
			}
			return String.Format("{0}{1:00}:{2:00}:{3:00}{4}{5:00}", sign, frame / (fps * 3600), (frame / (fps * 60)) % 60, (frame / fps) % 60, separator, frame % fps);
		}
	}
}
