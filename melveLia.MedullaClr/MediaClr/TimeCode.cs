/*
 * Media time values. A Rational is an exact fraction (a frame rate, a pixel aspect ratio, a frame
 * duration); a zero numerator or denominator marks it as unset. A TimeCode counts Value units of
 * Unit seconds each, and Step units make one frame: TimeCode.From(0, rate.Inverse) is frame 0 at
 * that rate, and Value -= Step backs off one frame. Both store themselves under one key of a
 * ValueSetObject.
 */
using System;

namespace melveLia.MedullaClr.MediaClr
{
	public struct Rational
	{
		public long Num;
		public long Den;

		public Rational(long num, long den)
		{
			Num = num;
			Den = den;
		}

		public double Rate
		{
			get { return (Den == 0) ? 0.0 : (double)Num / Den; }
		}

		public Rational Inverse
		{
			get { return new Rational(Den, Num); }
		}

		public static bool IsDisabledOrInvalid(Rational r)
		{
			return (r.Num == 0) || (r.Den == 0);
		}

		/// <summary>
		/// Equal fractions are equal values: 30000/1001 == 60000/2002.
		/// </summary>
		public static bool operator ==(Rational a, Rational b)
		{
			return (decimal)a.Num * b.Den == (decimal)b.Num * a.Den && ((a.Den == 0) == (b.Den == 0));
		}

		public static bool operator !=(Rational a, Rational b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return (obj is Rational) && (this == (Rational)obj);
		}

		public override int GetHashCode()
		{
			return Rate.GetHashCode();
		}

		public void WriteTo(ValueSetObject elements, Guid id)
		{
			elements.PrvSet(id, this);
		}

		public void ReadFrom(ValueSetObject elements, Guid id)
		{
			elements.PrvRead(id, ref this);
		}
	}

	public struct TimeCode
	{
		long mValue;
		long mStep;
		Rational mUnit;

		public long Value
		{
			get { return mValue; }
			set { mValue = value; }
		}

		/// <summary>
		/// Units in one frame.
		/// </summary>
		public long Step
		{
			get { return mStep; }
		}

		/// <summary>
		/// Seconds in one unit.
		/// </summary>
		public Rational Unit
		{
			get { return mUnit; }
		}

		public double Time
		{
			get { return mValue * mUnit.Rate; }
		}

		/// <summary>
		/// Value units of step seconds each, one unit a frame.
		/// </summary>
		public static TimeCode From(long value, Rational step)
		{
			TimeCode tc = new TimeCode();
			tc.mValue = value;
			tc.mStep = 1;
			tc.mUnit = step;
			return tc;
		}

		/// <summary>
		/// The frame of the given duration that lies nearest to seconds.
		/// </summary>
		public static TimeCode FromRoundSeconds(double seconds, Rational step)
		{
			return From((long)Math.Round(seconds / step.Rate), step);
		}

		public static readonly TimeCode Ntsc2997Frame0 = From(0L, new Rational(1001, 30000));

		public static bool IsDisabledOrInvalid(TimeCode t)
		{
			return Rational.IsDisabledOrInvalid(t.mUnit) || (t.mStep <= 0);
		}

		/// <summary>
		/// b expressed in units of a, rounded to the nearest unit.
		/// </summary>
		static long PrvValueIn(TimeCode b, TimeCode a)
		{
			return (long)Math.Round((decimal)b.mValue * b.mUnit.Num * a.mUnit.Den / ((decimal)b.mUnit.Den * a.mUnit.Num));
		}

		/// <summary>
		/// The sum in the units of a.
		/// </summary>
		public static TimeCode operator +(TimeCode a, TimeCode b)
		{
			a.mValue += PrvValueIn(b, a);
			return a;
		}

		/// <summary>
		/// The difference (a duration) in the units of a.
		/// </summary>
		public static TimeCode operator -(TimeCode a, TimeCode b)
		{
			a.mValue -= PrvValueIn(b, a);
			return a;
		}

		public static bool operator ==(TimeCode a, TimeCode b)
		{
			return (a.mValue == b.mValue) && (a.mStep == b.mStep) && (a.mUnit == b.mUnit);
		}

		public static bool operator !=(TimeCode a, TimeCode b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return (obj is TimeCode) && (this == (TimeCode)obj);
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode() ^ mUnit.GetHashCode();
		}

		public override string ToString()
		{
			return Time.ToString("0.000");
		}

		public void WriteTo(ValueSetObject elements, Guid id)
		{
			elements.PrvSet(id, this);
		}

		public void ReadFrom(ValueSetObject elements, Guid id)
		{
			elements.PrvRead(id, ref this);
		}
	}
}
