/*
 * Inserts into an already sorted list at the first position whose element does not compare less
 * than the item, found by linear scan; inserting 3 into 1, 3, 3 lands at index 1.
 */
using System;
using System.Collections.Generic;

namespace com.garvilin.Common.Util {
public static class SortedCollectionExtension
{
    /// <summary>
    /// 比較ロジックをもとに適切なインデックス位置にオブジェクトを挿入
    /// </summary>
    public static void AddSorted<T>(this IList<T> list, T item, Comparison<T> comparer)
    {
        int i;
        for (i=0; i<list.Count && comparer(list[i], item)<0; i++);
        list.Insert(i, item);
    }
}
}
