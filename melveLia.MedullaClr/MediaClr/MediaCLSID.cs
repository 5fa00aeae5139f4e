/*
 * Holds the fixed class identifiers the engine uses to name its media components. These include
 * the settings object, bin and media factories and collections, the CPU frame factory, a
 * split-screen frame operator, and the FFmpeg-based media, stream, reader, decoder, frame and
 * import-service objects. Every identifier is a public static Guid. They are filled in once by the
 * static constructor, which runs before any of them is first used.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
	#region MediaCLSID class

	public class MediaCLSID
	{
		public static Guid MediaSettingsObject;
		public static Guid CommonBinFactory;
		public static Guid CommonBin;
		public static Guid CommonBinCollection;
		public static Guid CommonMediaFactory;
		public static Guid CommonMediaCollection;
		public static Guid CommonMediaStreamCollection;
		public static Guid CommonMediaFrameCollection;
		public static Guid CpuMediaFrameFactory;
		public static Guid SplitscreenRenderVideoCpuFrameOperator;
		public static Guid FFmpegSingleton;
		public static Guid FFmpegRandomReader;
		public static Guid FFmpegMedia;
		public static Guid FFmpegMediaVideoStream;
		public static Guid FFmpegMediaVideoCpuRandomFrameDecoder;
		public static Guid FFmpegMediaVideoCpuFrame;
		public static Guid FFmpegMediaFileImportService;

		/// <summary>
		/// The private constructor stops instances from being created. The class is used only
		/// through its static fields.
		/// </summary>
		private MediaCLSID()
		{
		}

		/// <summary>
		/// Each Guid is built from its integer parts in the Guid(int, short, short, byte×8) order.
		/// The values must stay constant, because they are the identifiers the media components are
		/// known by.
		/// </summary>
		static MediaCLSID()
		{
			MediaSettingsObject = new Guid(0x711856fc, 0xa810, 0x44f1, 0xbc, 0xfb, 0x62, 0x62, 0xf3, 0x13, 0xfe, 0xaf);
			CommonBinFactory = new Guid(0xaef4f380, 0x6341, 0x4d95, 0xae, 0x00, 0xc9, 0x11, 0xcb, 0x7c, 0x89, 0x36);
			CommonBin = new Guid(0xcffabf11, 0xea1e, 0x410b, 0x8b, 0xe1, 0x2f, 0x40, 0x3a, 0x31, 0xc9, 0x6a);
			CommonBinCollection = new Guid(0x63f17bb9, 0x327c, 0x4988, 0x85, 0x1f, 0x7e, 0x0f, 0x2a, 0xb5, 0x9e, 0x47);
			CommonMediaFactory = new Guid(0xff9b03e0, 0x6118, 0x438a, 0x9b, 0x80, 0xfc, 0xb9, 0x44, 0xbb, 0xd9, 0xf5);
			CommonMediaCollection = new Guid(0x30aebaeb, 0xd90c, 0x4ca5, 0x82, 0x5e, 0x52, 0x3e, 0x1d, 0x9b, 0xcd, 0xbb);
			CommonMediaStreamCollection = new Guid(0x62f54a5a, 0xf64d, 0x4fe1, 0x82, 0xca, 0xa4, 0x9c, 0xc7, 0x70, 0x18, 0x11);
			CommonMediaFrameCollection = new Guid(0x307a3ab4, 0x5dc6, 0x4a86, 0x93, 0x13, 0xb9, 0x15, 0xb2, 0x91, 0x10, 0xda);
			CpuMediaFrameFactory = new Guid(0xba346d25, 0x71af, 0x41ce, 0xb5, 0xea, 0x06, 0xe5, 0x87, 0xed, 0x33, 0x2c);
			SplitscreenRenderVideoCpuFrameOperator = new Guid(0x476088fa, 0x9e63, 0x4627, 0xa6, 0x0b, 0x93, 0x42, 0x6a, 0xac, 0x4b, 0x95);
			FFmpegSingleton = new Guid(0x6569f435, 0xed6e, 0x46be, 0xa6, 0xed, 0xa4, 0xfd, 0x42, 0xc5, 0x43, 0x65);
			FFmpegRandomReader = new Guid(0xdff5a140, 0x1db4, 0x407e, 0xa8, 0x22, 0x73, 0x77, 0x7a, 0x94, 0xa0, 0x5b);
			FFmpegMedia = new Guid(0x2da50897, 0x6b05, 0x40db, 0xa9, 0x9e, 0xa7, 0x31, 0xb5, 0xe3, 0xa2, 0x55);
			FFmpegMediaVideoStream = new Guid(0x8d8a1d03, 0x3ebd, 0x468a, 0x80, 0x36, 0x57, 0xb0, 0x82, 0xc8, 0x99, 0x07);
			FFmpegMediaVideoCpuRandomFrameDecoder = new Guid(0x399a5b8e, 0x0612, 0x49d9, 0x84, 0x3d, 0x8d, 0x33, 0x3f, 0xeb, 0xda, 0x4c);
			FFmpegMediaVideoCpuFrame = new Guid(0x35b1722c, 0x8e35, 0x4554, 0xbf, 0xee, 0x67, 0xd4, 0x2e, 0x69, 0x6d, 0x58);
			FFmpegMediaFileImportService = new Guid(0x3e3d482e, 0x5760, 0x4a02, 0x8c, 0x37, 0x41, 0x4f, 0x03, 0x0b, 0xdc, 0xed);
		}
	}
	#endregion
}
