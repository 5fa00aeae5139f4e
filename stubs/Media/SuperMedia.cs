/*
 * STAND-IN for the maker's media decoder (the FFmpeg-based media, reader and decoder objects named
 * in MediaCLSID), which this machine does not have. Still images are opened through System.Drawing
 * and give a one-frame video stream of their size, whose frame is the picture scaled to the size
 * asked for; any other file opens as no media (null).
 */
using System;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{
	public interface ISuperMedia
	{
		VideoStreamInfo VideoStreamInf { get; }
		ISuperVidFrame GetVideoFrame(Size size, TimeCode timeCode, Guid mediaFormat);
		void Close();
	}

	public interface ISuperVidFrame
	{
		Bitmap CreateBitmap(medml.MedullaMedia.DeinterlaceModeType mode);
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

			/// <summary>
			/// The one picture, scaled to size, whatever the time code.
			/// </summary>
			public ISuperVidFrame GetVideoFrame(Size size, TimeCode timeCode, Guid mediaFormat)
			{
				Bitmap frame = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				using (Graphics g = Graphics.FromImage(frame))
				{
					g.DrawImage(mImage, new Rectangle(Point.Empty, size));
				}
				return new PrvFrame(frame);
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

		class PrvFrame : ISuperVidFrame
		{
			Bitmap mFrame;

			public PrvFrame(Bitmap frame)
			{
				mFrame = frame;
			}

			/// <summary>
			/// A copy of the frame; a still picture has no fields to deinterlace.
			/// </summary>
			public Bitmap CreateBitmap(medml.MedullaMedia.DeinterlaceModeType mode)
			{
				return new Bitmap(mFrame);
			}

			public void Close()
			{
				mFrame.Dispose();
			}
		}
	}
}
