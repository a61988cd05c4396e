// .NET Framework 4.8 has no IReadOnlySet<T>, and its HashSet<T> implements none: this read-only
// view over a set (taken from a HashSet<T> by an implicit conversion) stands in for it with the
// members the callers use.
using System.Collections;

namespace System.Collections.Generic;

public sealed class IReadOnlySet<T> : IReadOnlyCollection<T>
{
    private readonly ISet<T> _set;

    private IReadOnlySet(ISet<T> set)
    {
        _set = set;
    }

    public static implicit operator IReadOnlySet<T>(HashSet<T> set) => set == null ? null : new IReadOnlySet<T>(set);

    public int Count => _set.Count;

    public bool Contains(T item) => _set.Contains(item);

    public IEnumerator<T> GetEnumerator() => _set.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => _set.GetEnumerator();
}
