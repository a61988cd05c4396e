/*
 * Reads the wall clock through the Win32 GetSystemTimePreciseAsFileTime call and returns it either
 * as a TimeStamp holding the raw FILETIME count or as a DateTime. TimeStamp keeps the
 * 100-nanosecond count since 1601 unchanged, so subtracting two stamps gives a TimeSpan directly
 * and conversion to DateTime happens only when asked for.
 */
using System.Runtime.InteropServices;

namespace GalraTec.Core;

public static class HiResClock
{
    /// <summary>
    /// Wraps one FILETIME reading; equality and hashing use only FileTime, so two stamps read in
    /// the same tick compare equal.
    /// </summary>
    public readonly struct TimeStamp : IEquatable<TimeStamp>
    {
        // Data.

        /// <summary>
        /// Ticks between 0001/01/01 00:00:00 and 1601/01/01 00:00:00.
        /// </summary>
        public const long FILETIME_TO_DATETIME_OFFSET = 504911232000000000;

        public readonly long FileTime;


        // Initialization.

        internal TimeStamp(long ts)
        {
            this.FileTime = ts;
        }

        public static TimeStamp MinValue => new TimeStamp(0);

        // Methods.

        public DateTime ToUtcTime() => DateTime.FromFileTimeUtc(this.FileTime);
        public DateTime ToLocalTime() => this.ToUtcTime().ToLocalTime();

        /// <summary>
        /// Takes a fresh reading and subtracts this one; for MinValue, whose FileTime is 0, the
        /// result is the whole time since 1601.
        /// </summary>
        public TimeSpan Elapsed() => (GetTimeStamp() - this);

        // Equatable.

        public override bool Equals(object? obj)
        {
            if (obj is TimeStamp)
            {
                var x = (TimeStamp)obj;
                return Equals(x);
            }

            return false;
        }

        // Equatable.

        public bool Equals(TimeStamp other)
        {
            return FileTime == other.FileTime;
        }

        // Hashable.

        public override int GetHashCode()
        {
            return FileTime.GetHashCode();
        }

        // Operators.

        public static bool operator ==(TimeStamp a, TimeStamp b) => a.Equals(b);
        public static bool operator !=(TimeStamp a, TimeStamp b) => !a.Equals(b);

        /// <summary>
        /// FILETIME ticks and TimeSpan ticks are both 100 ns, so the raw difference is used as is;
        /// a later stamp minus an earlier one is positive.
        /// </summary>
        public static TimeSpan operator -(TimeStamp a, TimeStamp b) => new TimeSpan(a.FileTime - b.FileTime);
    }

    [DllImport("Kernel32.dll",
        EntryPoint = "GetSystemTimePreciseAsFileTime")]
    private static extern void GetSystemTimePreciseAsFileTime(out long filetime);

    public static TimeStamp GetTimeStamp()
    {
        GetSystemTimePreciseAsFileTime(out long filetime);
        return new TimeStamp(filetime);
    }

    public static DateTime UtcDateTimeNow
    {
        get
        {
            GetSystemTimePreciseAsFileTime(out long filetime);
            // Adding the offset moves the 1601-based count onto the DateTime epoch, so a reading
            // of 0 becomes 1601-01-01. The result has Kind Unspecified, and DateTime.ToLocalTime
            // in LocalTimeNow treats such a value as UTC.
            return new DateTime(filetime + TimeStamp.FILETIME_TO_DATETIME_OFFSET);
        }
    }

    public static DateTime LocalTimeNow
    {
        get
        {
            return UtcDateTimeNow.ToLocalTime();
        }
    }
}
