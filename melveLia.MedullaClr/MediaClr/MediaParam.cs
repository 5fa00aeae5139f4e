/*
 * Fixed ids of media parameters: the keys under which stream values are stored, the value types
 * of clip properties with their values (camera type, frame packing), the clip object type of
 * drag data and pixel formats.
 */
using System;

namespace melveLia.MedullaClr.MediaClr
{
	/// <summary>
	/// Fixed Guids: the ID_ keys name values stored in a ValueSetObject, the ValueType_ ids name a
	/// kind of property, and the CameraType_ and FramePacking_ ids are values such a property
	/// holds. As static readonly fields, each is set once before the class is first used and cannot
	/// be reassigned afterwards.
	/// </summary>
	public static class MediaParam
	{
		public static readonly Guid ID_Duration = new Guid("abc2ece7-4897-4db8-bce1-4bb7e083d3cf");
		public static readonly Guid ID_FrameRate = new Guid("f954c4be-1135-46d8-90ca-6d2e476abeb6");
		public static readonly Guid ID_PixelAspectRatio = new Guid("874900b8-8642-4d04-805a-6929b65a87af");
		public static readonly Guid ID_FrameSize = new Guid("d267d92c-561b-43a6-890e-94e4b2a0718b");
		public static readonly Guid ID_MediaFormat = new Guid("7649cace-0bd8-47e7-bf50-96ac63a62f63");
		public static readonly Guid ValueType_Orientation3D = new Guid("0387d244-1bee-4fbe-b4f0-9fc181b367ee");
		public static readonly Guid ValueType_CameraTypeProperty = new Guid("5e1d7e28-2285-4bea-8435-fef7654beb6a");
		/// <summary>
		/// GuidReadFrom gives Guid.Empty for an absent key, which matches neither camera type, so a
		/// missing value is never read as Standard or Spherical.
		/// </summary>
		public static readonly Guid CameraType_Standard = new Guid("ee218573-52e0-4344-ae43-f98443ce6184");
		public static readonly Guid CameraType_Spherical = new Guid("1b87dc3c-5893-422a-9e1d-4c33ee0c30e7");
		public static readonly Guid ValueType_FramePackingProperty = new Guid("7b7fd887-2104-450c-a2f8-1ae9e4bf50ab");
		public static readonly Guid FramePacking_Standard = new Guid("6ebe50da-fe8c-4cd0-a301-302e20d823ca");
		public static readonly Guid FramePacking_S3D_SideBySide = new Guid("3e5635f1-111f-4830-a94f-518a1fc152ca");
		public static readonly Guid FramePacking_S3D_TopBottom = new Guid("b8ac330f-751d-4c87-9268-ba1ab3af33b2");
		public static readonly Guid ValueType_SphericalVideoCaptureMetricProperty = new Guid("a3e1c010-1f08-41fd-a1d4-f44b9cf060cb");
		public static readonly Guid ValueType_InterpupillaryDistanceProperty = new Guid("83695dbb-be16-4881-b7eb-9caef0971a8e");
		/// <summary>
		/// CreateClipboardValueSetData tags every clip it puts on the clipboard with this type, one
		/// type entry per key.
		/// </summary>
		public static readonly Guid MediaObjectValue_Clip = new Guid("e5ae7da5-ad6c-4355-8808-ad07ac82fda6");
		public static readonly Guid MediaFormat_BGR_UNIT8 = new Guid("dcb32ef6-6b63-41c8-9d82-c1dada8270c4");
	}
}
