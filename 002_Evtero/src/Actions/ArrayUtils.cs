/*
 * Turns a read-only list into an array by returning it as is when it already is an array, copying
 * through ICollection<T>.CopyTo when it can, and otherwise copying index by index.
 */
using System.Collections.Generic;

namespace Evtero.Actions
{
    public static class ArrayUtils
    {
        public static T[] GetArray<T>(this IReadOnlyList<T> list)
        {
            var array = list as T[];
            // Here the caller gets the list itself, so writing to the result changes the list.
            if (array != null) return array;
            var col = list as ICollection<T>;
            if (col != null)
            {
                var arr = new T[col.Count];
                col.CopyTo(arr, 0);
                return arr;
            }
            {
                var arr = new T[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    arr[i] = list[i];
                }
                return arr;
            }
        }
    }
}
