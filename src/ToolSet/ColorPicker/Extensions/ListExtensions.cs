/*
 * Swaps two entries of a List in place; it returns false and leaves the list unchanged when either
 * index falls outside 0..Count-1, while equal valid indexes succeed.
 */
using System.Collections.Generic;

namespace ToolSet.ColorPicker.Extensions
{
    public static class ListExtensions
    {
        public static bool SwapItems<T>(this List<T> list, int index1, int index2)
        {
            if (index1 < 0 || index1 >= list.Count || index2 < 0 || index2 >= list.Count)
                return false;

            T item = list[index1];
            list[index1] = list[index2];
            list[index2] = item;
            return true;
        }
    }
}
