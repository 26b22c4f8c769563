// Stand-in for System.Extensions, an outside library that no registry here serves:
// only the members this library calls, written from its callers.
namespace System.Extensions;

public static class NumberExtensions
{
    public static T EnsureDownTo<T>(this T value, T min) where T : IComparable<T> => value.CompareTo(min) < 0 ? min : value;

    public static T EnsureUpTo<T>(this T value, T max) where T : IComparable<T> => value.CompareTo(max) > 0 ? max : value;

    public static decimal Division(this decimal dividend, decimal divisor, decimal fallback) =>
        divisor == 0 ? fallback : dividend / divisor;
}
