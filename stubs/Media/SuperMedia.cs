/*
 * STAND-IN for the maker's media decoder (the FFmpeg-based media, reader and decoder objects named
 * in MediaCLSID), which this machine does not have. Still images are opened through System.Drawing
 * and give a one-frame video stream of their size; any other file opens as no media (null).
 */
using System;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{
	public interface ISuperMedia
	{
		VideoStreamInfo VideoStreamInf { get; }
		void Close();
	}

	public static class SuperMedia
	{
		/// <summary>
		/// Null for a file that is no still image, and for an encrypted one (no decryption here).
		/// </summary>
		public static ISuperMedia FromPath(String path, Guid cryptType, String cryptKey)
		{
			if (cryptType != Guid.Empty)
			{
				return null;
			}
			try
			{
				return new PrvImageMedia(new Bitmap(path));
			}
			catch (Exception)
			{
				return null;
			}
		}

		class PrvImageMedia : ISuperMedia
		{
			Bitmap mImage;
			VideoStreamInfo mInfo = new VideoStreamInfo();

			public PrvImageMedia(Bitmap image)
			{
				mImage = image;
				mInfo.Size = image.Size;
				mInfo.PixelAspectRatio = new Rational(1, 1);
				mInfo.MediaFormat = MediaParam.MediaFormat_BGR_UNIT8;
				mInfo.CodecName = new System.Drawing.ImageFormatConverter().ConvertToString(image.RawFormat);
			}

			public VideoStreamInfo VideoStreamInf
			{
				get { return mInfo; }
			}

			public void Close()
			{
				if (mImage != null)
				{
					mImage.Dispose();
					mImage = null;
				}
			}
		}
	}
}
