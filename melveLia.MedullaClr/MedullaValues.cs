/*
 * Small value types of the framework: a date and time with the GMT offset of the place it was
 * taken at, a three-component float vector, and the host's value editor service, which tells
 * what value types it can edit.
 */
namespace melveLia.MedullaClr
{
	using System;

	/// <summary>
	/// Ticks is the universal time in DateTime ticks; GmtOffset is the offset of the local time
	/// in minutes. Zero ticks mean no date.
	/// </summary>
	public struct MedullaDateTime
	{
		public long Ticks;
		public int GmtOffset;

		public MedullaDateTime(DateTime localTime)
		{
			DateTime utc = localTime.ToUniversalTime();
			Ticks = utc.Ticks;
			GmtOffset = (int)Math.Round((localTime - utc).TotalMinutes);
			if (localTime.Kind == DateTimeKind.Utc)
			{
				GmtOffset = 0;
			}
		}

		public static bool IsDisabledOrInvalid(MedullaDateTime d)
		{
			return (d.Ticks <= 0) || (d.Ticks > DateTime.MaxValue.Ticks);
		}

		public void AddSeconds(double seconds)
		{
			Ticks += (long)Math.Round(seconds * TimeSpan.TicksPerSecond);
		}

		/// <summary>
		/// The time as it was on the clock where it was taken.
		/// </summary>
		public DateTime ToLocaleDateTime()
		{
			return new DateTime(Ticks, DateTimeKind.Unspecified).AddMinutes(GmtOffset);
		}

		/// <summary>
		/// "GMT+02:00", "GMT-05:30".
		/// </summary>
		public string GmtOffsetText()
		{
			int offset = Math.Abs(GmtOffset);
			return String.Format("GMT{0}{1:00}:{2:00}", GmtOffset < 0 ? "-" : "+", offset / 60, offset % 60);
		}
	}

	public struct Vector3D32f
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3D32f(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static readonly Vector3D32f Null = new Vector3D32f(0.0f, 0.0f, 0.0f);
		public static readonly Vector3D32f One = new Vector3D32f(1.0f, 1.0f, 1.0f);

		public static bool operator ==(Vector3D32f a, Vector3D32f b)
		{
			return (a.X == b.X) && (a.Y == b.Y) && (a.Z == b.Z);
		}

		public static bool operator !=(Vector3D32f a, Vector3D32f b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return (obj is Vector3D32f) && (this == (Vector3D32f)obj);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() << 1) ^ (Z.GetHashCode() << 2);
		}
	}

	/// <summary>
	/// A host's editor for values: Contains tells whether it edits the value type of that id.
	/// </summary>
	public interface IValueEditorService
	{
		bool Contains(Guid valueType);
	}
}
