/*
 * Last returns the final list element, or default(T) when the list is empty.
 */
using System.Collections.Generic;

public static class ListExtensions {

    public static T Last<T>(this List<T> list) {
        return list.Count > 0 ? list[list.Count - 1] : default(T);
    }

}
