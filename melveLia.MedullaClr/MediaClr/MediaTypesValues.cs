/*
 * The other halves of MediaProperty and MediaFileInfo: MediaProperty's helpers that store a size
 * or a Guid under one key of a ValueSetObject (reading leaves the target unchanged when the key
 * is absent), and MediaFileInfo's element-set form, which holds the capture date and time.
 */
using System;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{
	public partial class MediaProperty
	{
		public static void SizeWriteTo(Size size, ValueSetObject elements, Guid id)
		{
			elements.PrvSet(id, size);
		}

		public static void SizeReadFrom(out Size size, ValueSetObject elements, Guid id)
		{
			size = Size.Empty;
			elements.PrvRead(id, ref size);
		}

		public static void GuidWriteTo(Guid value, ValueSetObject elements, Guid id)
		{
			elements.SetGuid(id, value);
		}

		public static void GuidReadFrom(out Guid value, ValueSetObject elements, Guid id)
		{
			value = Guid.Empty;
			elements.PrvRead(id, ref value);
		}
	}

	public partial class MediaFileInfo
	{
		static readonly Guid ID_CaptureDateTime = new Guid("6f0e9c52-3d7e-4c55-9b0a-2f1c8e4a7d31");

		public void SerializeValue(ValueSetObject elements)
		{
			elements.PrvSet(ID_CaptureDateTime, CaptureDateTime);
		}

		public void DeserializeValue(ValueSetObject elements)
		{
			elements.PrvRead(ID_CaptureDateTime, ref CaptureDateTime);
		}
	}
}
