/*
 * Returns the last element, or default(T) for an empty list instead of throwing.
 */
using System.Collections.Generic;

public static class ListExtensions
{
    public static T Last<T>(this List<T> list) {
        return list.Count > 0 ? list[list.Count - 1] : default(T);
    }
}
