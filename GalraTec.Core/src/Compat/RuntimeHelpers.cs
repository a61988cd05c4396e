// .NET Framework 4.8 has no RuntimeHelpers.GetSubArray, which the compiler calls for a range of an
// array (array[2..8]): this gives it, copying the range into a new array.
namespace System.Runtime.CompilerServices;

internal static class RuntimeHelpers
{
    public static T[] GetSubArray<T>(T[] array, Range range)
    {
        (int offset, int length) = range.GetOffsetAndLength(array.Length);
        T[] result = new T[length];
        Array.Copy(array, offset, result, 0, length);
        return result;
    }
}
