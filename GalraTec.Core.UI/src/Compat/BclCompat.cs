// .NET 8 BCL members the code calls that .NET Framework 4.8 (Mono) lacks and Polyfill does not
// give, each doing the net48 equivalent, as extension members so the call sites stay as written.
using System.Globalization;

namespace System.Collections.Generic
{
    /// <summary>
    /// A binary min-heap of elements by priority under the given comparer (Dequeue gives the least).
    /// </summary>
    internal sealed class PriorityQueue<TElement, TPriority>
    {
        private readonly List<(TElement Element, TPriority Priority)> _heap = new();
        private readonly IComparer<TPriority> _comparer;

        public PriorityQueue(IComparer<TPriority> comparer)
        {
            _comparer = comparer ?? Comparer<TPriority>.Default;
        }

        public int Count => _heap.Count;

        public void Enqueue(TElement element, TPriority priority)
        {
            _heap.Add((element, priority));
            int i = _heap.Count - 1;
            while (i > 0)
            {
                int parent = (i - 1) / 2;
                if (_comparer.Compare(_heap[i].Priority, _heap[parent].Priority) >= 0)
                    break;
                (_heap[i], _heap[parent]) = (_heap[parent], _heap[i]);
                i = parent;
            }
        }

        public TElement Peek()
        {
            if (_heap.Count == 0)
                throw new InvalidOperationException("The queue is empty.");
            return _heap[0].Element;
        }

        public TElement Dequeue()
        {
            var top = Peek();
            int last = _heap.Count - 1;
            _heap[0] = _heap[last];
            _heap.RemoveAt(last);
            int i = 0;
            while (true)
            {
                int left = 2 * i + 1, right = left + 1, least = i;
                if (left < _heap.Count && _comparer.Compare(_heap[left].Priority, _heap[least].Priority) < 0)
                    least = left;
                if (right < _heap.Count && _comparer.Compare(_heap[right].Priority, _heap[least].Priority) < 0)
                    least = right;
                if (least == i)
                    break;
                (_heap[i], _heap[least]) = (_heap[least], _heap[i]);
                i = least;
            }
            return top;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Thrown by a switch expression that no arm matches.</summary>
    internal sealed class SwitchExpressionException : InvalidOperationException
    {
        public SwitchExpressionException(object unmatchedValue)
            : base($"Non-exhaustive switch expression failed to match its input. Unmatched value was {unmatchedValue}.")
        {
            UnmatchedValue = unmatchedValue;
        }

        public object UnmatchedValue { get; }
    }
}

internal static class BclCompat
{
    /// <summary>
    /// Rounding toward an infinity. net48's Math.Round takes only ToEven and AwayFromZero, so
    /// MidpointRounding.ToPositiveInfinity and ToNegativeInfinity give this instead, and the Math.Round
    /// overloads below take it.
    /// </summary>
    internal readonly struct DirectedRounding
    {
        public DirectedRounding(bool up) => Up = up;

        public bool Up { get; }
    }

    extension(MidpointRounding)
    {
        internal static DirectedRounding ToPositiveInfinity => new(true);
        internal static DirectedRounding ToNegativeInfinity => new(false);
    }

    extension(Math)
    {
        internal static double Round(double value, DirectedRounding mode) => mode.Up ? Math.Ceiling(value) : Math.Floor(value);

        internal static decimal Round(decimal value, DirectedRounding mode) => mode.Up ? Math.Ceiling(value) : Math.Floor(value);

        internal static double Round(double value, int digits, DirectedRounding mode)
        {
            double scale = Math.Pow(10, digits);
            return Math.Round(value * scale, mode) / scale;
        }

        internal static decimal Round(decimal value, int digits, DirectedRounding mode)
        {
            decimal scale = (decimal)Math.Pow(10, digits);
            return Math.Round(value * scale, mode) / scale;
        }
    }

    extension(long)
    {
        internal static long Abs(long value) => Math.Abs(value);

        internal static long Min(long x, long y) => Math.Min(x, y);
    }

    extension(double)
    {
        internal static double Max(double x, double y) => Math.Max(x, y);

        internal static bool IsInteger(double value) => !double.IsInfinity(value) && value == Math.Floor(value);

        internal static double Parse(ReadOnlySpan<char> s) => double.Parse(s.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture);
    }

    extension(GCCollectionMode)
    {
        /// <summary>
        /// net48's GC.Collect takes no Aggressive mode; Forced is its strongest, and the
        /// compacting argument the callers pass compacts as Aggressive does.
        /// </summary>
        internal static GCCollectionMode Aggressive => GCCollectionMode.Forced;
    }

    /// <summary>
    /// net48's string.Split refuses TrimEntries, so StringSplitOptions.TrimEntries gives this and the
    /// Split below trims each part.
    /// </summary>
    internal readonly struct TrimEntriesOption
    {
    }

    extension(StringSplitOptions)
    {
        internal static TrimEntriesOption TrimEntries => default;
    }

    extension(string text)
    {
        internal string[] Split(char separator, TrimEntriesOption options) => text.Split(separator).Select(part => part.Trim()).ToArray();
    }

    extension(TimeSpan)
    {
        public static double operator /(TimeSpan left, TimeSpan right) => (double)left.Ticks / right.Ticks;

        public static TimeSpan operator /(TimeSpan timeSpan, double divisor) => TimeSpan.FromTicks((long)Math.Round(timeSpan.Ticks / divisor));

        public static TimeSpan operator *(TimeSpan timeSpan, double factor) => TimeSpan.FromTicks((long)Math.Round(timeSpan.Ticks * factor));
    }
}
