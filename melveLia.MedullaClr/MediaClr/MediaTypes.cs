/*
 * Shared value types for media handling: a 3D transform, display frame geometry, spherical capture
 * angles, options for opening a file, and descriptions of files, video and audio streams, and
 * single video frames. Most types are plain field holders with value-by-value equality.
 * VideoStreamInfo and MediaFileInfo also convert to and from a ValueSetObject element set. Their
 * MedullaSerialization overloads get that set from ObtainElements and pass it to the element-based
 * overload. VideoStreamInfo's default constructor fills its SVCM field from
 * SphericalVideoCaptureMetric.Default.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
	#region Uxp 3dTransform struct

	/// <summary>
	/// UXP 3d transform value.
	///	
	/// |-----------------------|
	/// |	X	Translation		|
	/// |	Y	Translation		|
	/// |	Z	Translation		|
	/// |-----------------------|
	/// |	X	Scale			|
	/// |	Y	Scale			|
	/// |	Z	Scale			|
	/// |-----------------------|
	/// |	X	Angle			|
	/// |	Y	Angle			|
	/// |	Z	Angle			|
	/// |-----------------------|
	/// |	X	Center			|
	/// |	Y	Center			|
	/// |	Z	Center			|
	/// |-----------------------|
	/// </summary>
	public struct	Orientation3D
	{
		public Vector3D32f	Translate
		{
			get { return m_translate; }
			set { m_translate = value; }
		}
	
		public Vector3D32f	Scale
		{
			get { return m_scale; }
			set { m_scale = value; }
		}

		public Vector3D32f	Angle
		{
			get { return m_angle; }
			set { m_angle = value; }
		}

		public Vector3D32f	Center
		{
			get { return m_center; }
			set { m_center = value; }
		}

		/// <summary>
		/// Builds the identity transform: Scale is Vector3D32f.One, and Translate, Angle and Center
		/// are Vector3D32f.Null. The float argument does not affect the result.
		/// </summary>
		public Orientation3D(float all) : this()
		{
			Translate	= Vector3D32f.Null;
			Scale		= Vector3D32f.One;
			Angle		= Vector3D32f.Null;
			Center		= Vector3D32f.Null;
		}

		/// <summary>
		/// Returns false for a null service, and true only when the service reports the
		/// ValueType_Orientation3D parameter.
		/// </summary>
		public static bool Contains(IValueEditorService s)
		{
			if (	s == null)	return false;
			if (	s.Contains(MediaParam.ValueType_Orientation3D))	return true;
			return false;
		}

		/// <summary>
		/// Two transforms are equal only when all four vectors match.
		/// </summary>
		public static bool operator== (Orientation3D x, Orientation3D y)
		{
			return	x.Translate == y.Translate &&
					x.Scale		== y.Scale &&
					x.Angle		== y.Angle &&
					x.Center	== y.Center;
		}

		/// <summary>
		/// The exact negation of ==: any single differing vector makes the transforms unequal.
		/// </summary>
		public static bool operator!= (Orientation3D x, Orientation3D y)
		{
			return	x.Translate != y.Translate ||
					x.Scale		!= y.Scale ||
					x.Angle		!= y.Angle ||
					x.Center	!= y.Center;
		}

		/// <summary>
		/// Built through the float constructor, so Default is the identity transform, not an
		/// all-zero struct.
		/// </summary>
		public static readonly	Orientation3D	Default = new Orientation3D(0.0f);

		private Vector3D32f	m_translate;
		private Vector3D32f	m_scale;
		private Vector3D32f	m_angle;
		private Vector3D32f	m_center;
	}

	#endregion
	
	#region MediaProperty

	public partial class	MediaProperty
	{
		public MediaProperty()
		{
		}
	}

	#endregion
		
	#region OnscreenTextStyle

	public class	OnscreenTextStyle
	{
		public int		Layout;
		public float	FontSize;
	}

	#endregion

	#region DisplayFrameParams

	public struct	DisplayFrameParams
	{
		public Size		PixelSize;
		public SizeF	VirtualSize;
		public Rectangle	Bounds;
		public float	FrameScale;

		/// <summary>
		/// Only the pixel size and scale are given here. VirtualSize and Bounds start empty.
		/// </summary>
		public DisplayFrameParams(Size pixSize, float frameScale)
		{
			PixelSize	= pixSize;
			VirtualSize = (SizeF)Size.Empty;
			Bounds		= Rectangle.Empty;
			FrameScale	= frameScale;
		}

		/// <summary>
		/// Chaining this() zeroes FrameScale first. PixelSize is copied from the bounds, so bounds
		/// (10, 20, 640, 480) give a PixelSize of 640x480.
		/// </summary>
		public DisplayFrameParams(SizeF virtSize, Rectangle bounds) : this()
		{
			PixelSize	= bounds.Size;
			VirtualSize	= virtSize;
			Bounds		= bounds;
		}

		public DisplayFrameParams(Size pixSize, SizeF virtSize, Rectangle bounds, float frameScale)
		{
			PixelSize	= pixSize;
			VirtualSize	= virtSize;
			Bounds		= bounds;
			FrameScale	= frameScale;
		}

		/// <summary>
		/// Equals the parameterless struct value, with every size, rectangle and scale at zero.
		/// </summary>
		public static DisplayFrameParams	Empty = new DisplayFrameParams();
	}

	#endregion
	
	#region SphericalVideoCaptureMetric struct

	public struct	SphericalVideoCaptureMetric
	{
		public float	Longitude;
		public float	Latitude;

		/// <summary>
		/// Returns a new value on each call, with Longitude 2π and Latitude π. In radians this is
		/// the full 360° by 180° sphere.
		/// </summary>
		public static SphericalVideoCaptureMetric Default
		{ get { return new SphericalVideoCaptureMetric() { Longitude = (float)(2.0 * Math.PI), Latitude = (float)Math.PI }; } }
		
		public static bool operator== (SphericalVideoCaptureMetric a, SphericalVideoCaptureMetric b)
		{
			return	a.Latitude == b.Latitude &&
					a.Longitude == b.Longitude;
		}

		public static bool operator!= (SphericalVideoCaptureMetric a, SphericalVideoCaptureMetric b)
		{
			// Negation of ==, so one differing angle is enough to make the values unequal.
			return	a.Latitude != b.Latitude ||
					a.Longitude != b.Longitude;
		}
	}

	#endregion


	#region OpenMediaParam struct

	[DebuggerDisplay("FileName:{FileName}")]
	public struct	OpenMediaParam
	{
		public string FileName;

		public Guid		CryptType;
		public string	CryptKey;
		public ValueItem[]	Properties;

		/// <summary>
		/// Chaining this() leaves CryptType as Guid.Empty, and CryptKey and Properties as null.
		/// </summary>
		public OpenMediaParam(string path) : this()
		{
			FileName	= path;
		}

		public OpenMediaParam(string path, Guid cryptType, string cryptKey) : this()
		{
			FileName	= path;
			CryptType	= cryptType;
			CryptKey	= cryptKey;
		}

		/// <summary>
		/// Every field is assigned here, so this struct constructor needs no this() call.
		/// </summary>
		public OpenMediaParam(string path, Guid cryptType, string cryptKey, ValueItem[] props)
		{
			FileName	= path;
			CryptType	= cryptType;
			CryptKey	= cryptKey;
			Properties	= props;
		}
	}

	#endregion

	#region MediaFileInfo class

	public partial class MediaFileInfo
	{
		public MedullaDateTime	CaptureDateTime;

		public MediaFileInfo()
		{
		}

		/// <summary>
		/// Always returns an empty string, whatever the field values are.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Identity is the capture time alone: two infos with equal CaptureDateTime ticks are
		/// equal. A null argument gives false.
		/// </summary>
		public bool Equals(MediaFileInfo r)
		{
			if (r == null)
			{
				return false;
			}

			if (CaptureDateTime.Ticks != r.CaptureDateTime.Ticks)
			{
				return false;
			}

			return true;
		}

		public void SerializeValue(MedullaSerialization writer)
		{
			SerializeValue(writer.ObtainElements());
		}
		
		public void DeserializeValue(MedullaSerialization reader)
		{
			DeserializeValue(reader.ObtainElements());
		}
	}
		
	#endregion

	#region VideoStreamInfo class

	[DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} Duration:{Duration.Time} PAR: {PixelAspectRatio.Rate}")]
	public  class	VideoStreamInfo
	{
		public Size				Size;
		public TimeCode			TimeCodeOrigin;
		public	TimeCode		Duration;
		public	Rational		FrameRate;
		public	Rational		PixelAspectRatio;
		public	Guid			MediaFormat;
		public	Guid			FramePacking;
		public	Guid			CameraType;
		
		public string			CodecName;

		public SphericalVideoCaptureMetric	SVCM;
		public float		IPD;

		public bool			VariableRate;
		public bool			Interlaced;
		public bool			TopFieldFirst;

		/// <summary>
		/// Size starts at 0x0 and the time-code origin at Ntsc2997Frame0. SVCM takes the
		/// full-sphere default, so a freshly made stream already has a spherical capture metric.
		/// </summary>
		public VideoStreamInfo()
		{
			Size.Height	= 0;
			Size.Width	= 0;

			IPD	= 0.07f;
			TimeCodeOrigin	= TimeCode.Ntsc2997Frame0;

			this.SVCM = SphericalVideoCaptureMetric.Default;
		}

		/// <summary>
		/// Example output: "Size: 1920x1080 Duration: 10.00 FrameRate: 29.97", with Duration.Time
		/// and FrameRate.Rate each rounded to two decimals.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Size: {0}x{1} Duration: {2:0.00} FrameRate: {3:0.00}", Size.Width, Size.Height, Duration.Time, FrameRate.Rate);
		}

		/// <summary>
		/// Compares only the core picture properties. TimeCodeOrigin, FramePacking, CameraType,
		/// CodecName, SVCM and IPD are ignored, so this can return true where the static Equal
		/// returns false.
		/// </summary>
		public bool Equals(VideoStreamInfo r)
		{
			if (r == null)					return false;
			if (Size			!= r.Size)				return false;
			if (Duration		!= r.Duration)			return false;
			if (FrameRate		!= r.FrameRate)			return false;
			if (VariableRate		!= r.VariableRate)			return false;
			if (PixelAspectRatio != r.PixelAspectRatio)		return false;
			if (MediaFormat		!= r.MediaFormat)		return false;
			if (Interlaced		!= r.Interlaced)		return false;
			if (TopFieldFirst	!= r.TopFieldFirst)		return false;
			return true;
		}

		#region conversion to/from ValueSetObject

		/// <summary>
		/// Writes only Duration, FrameRate, PixelAspectRatio, Size and MediaFormat. Each value is
		/// stored under its own MediaParam ID.
		/// </summary>
		public void SerializeValue(ValueSetObject elements)
		{
			Duration.WriteTo(elements, MediaParam.ID_Duration);
			FrameRate.WriteTo(elements, MediaParam.ID_FrameRate);
			PixelAspectRatio.WriteTo(elements, MediaParam.ID_PixelAspectRatio);
			MediaProperty.SizeWriteTo(Size, elements, MediaParam.ID_FrameSize);
			MediaProperty.GuidWriteTo(MediaFormat, elements, MediaParam.ID_MediaFormat);
		}

		public void SerializeValue(MedullaSerialization writer)
		{
			SerializeValue(writer.ObtainElements());
		}

		/// <summary>
		/// Reads back the same five IDs that SerializeValue writes. Fields not in that set keep
		/// whatever value this object already had.
		/// </summary>
		public void DeserializeValue(ValueSetObject elements)
		{
			Duration.ReadFrom(elements, MediaParam.ID_Duration);
			FrameRate.ReadFrom(elements, MediaParam.ID_FrameRate);
			PixelAspectRatio.ReadFrom(elements, MediaParam.ID_PixelAspectRatio);
			MediaProperty.SizeReadFrom(out Size, elements, MediaParam.ID_FrameSize);
			MediaProperty.GuidReadFrom(out MediaFormat, elements, MediaParam.ID_MediaFormat);
		}

		public void DeserializeValue(MedullaSerialization reader)
		{
			DeserializeValue(reader.ObtainElements());
		}

		#endregion

		/// <summary>
		/// Full field-by-field comparison, unlike the instance Equals.
		/// </summary>
		public static bool Equal(VideoStreamInfo a, VideoStreamInfo b)
		{
			// Also covers the case where both are null, which counts as equal.
			if (System.Object.ReferenceEquals(a, b))
            {
				return true;
            }

			// Only one side can be null here, so the two cannot be equal.
			if ((a == null) || (b == null))
			{
				return false;
			}

			if (a.Size != b.Size)
            {
                return false;
            }

			if (a.TimeCodeOrigin != b.TimeCodeOrigin)
            {
                return false;
            }

			if (a.Duration != b.Duration)  
            {
                return false;
            }
                

			if (a.FrameRate != b.FrameRate)  
            {
                return false;
            }

			if (a.PixelAspectRatio != b.PixelAspectRatio)  
            {
                return false;
            }
                

			if (a.MediaFormat != b.MediaFormat)  
            {
                return false;
            }

			if (a.FramePacking != b.FramePacking)  
            {
                return false;
            }

			if (a.CameraType != b.CameraType)  
            {
                return false;
            }

			// String == compares contents, so two separate copies of the same codec name match.
			if (a.CodecName != b.CodecName)  
            {
                return false;
            }

			if (a.SVCM != b.SVCM)  
            {
                return false;
            }

			// IPD is compared exactly as a float, with no tolerance.
			if (a.IPD != b.IPD)  
            {
                return false;
            }

			if (a.VariableRate != b.VariableRate)  
            {
                return false;
            }

			if (a.Interlaced != b.Interlaced)  
            {
                return false;
            }

			if (a.TopFieldFirst != b.TopFieldFirst)  
            {
                return false;
            }

			return true;
		}
	}

	#endregion

	#region AudioStreamInfo class

	public class	AudioStreamInfo
	{
		public TimeCode			TimeCodeOrigin;
		public TimeCode			Duration;
		public Rational			SampleRate;
		public Guid				MediaFormat;
		public string			CodecName;

		public AudioStreamInfo()
		{
			TimeCodeOrigin	= TimeCode.Ntsc2997Frame0;
		}

		/// <summary>
		/// Only Duration, SampleRate and MediaFormat take part; TimeCodeOrigin and CodecName are
		/// ignored.
		/// </summary>
		public bool Equals(AudioStreamInfo r)
		{
			if (r == null)							return false;
			if (Duration		!= r.Duration)		return false;
			if (SampleRate		!= r.SampleRate)	return false;
			if (MediaFormat		!= r.MediaFormat)	return false;
			return true;
		}
	}

	#endregion

	#region VideoFrameInfo class

	[DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} PAR: {PixelAspectRatio.Rate} ROI: {ROI}")]
	public class	VideoFrameInfo
	{
		public Size				Size;
		public TimeCode			TimeCode;
		public Rational			FrameRate;
		public Rational			PixelAspectRatio;
		public SizeF			VirtualSize;
		public Guid				MediaFormat;
		public bool				Interlaced;
		public bool				TopFieldFirst;
		public Rectangle		ROI;

		/// <summary>
		/// Size and ROI start empty; the other fields keep their default values.
		/// </summary>
		public VideoFrameInfo()
		{
			Size	= Size.Empty;
			ROI		= Rectangle.Empty;
		}

		public override string ToString()
		{
			return string.Format("Size: {0}x{1} TimeCode: {2}  FrameRate: {3:0.00}", Size.Width, Size.Height, this.TimeCode, FrameRate.Rate);
		}
	}

	#endregion
}
