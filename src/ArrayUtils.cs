/*
 * Provides an in-place random shuffle over one shared Random and a search for the first item
 * matching a predicate.
 */
using System;
using System.Collections.Generic;

public static class ArrayUtils
{
    private static readonly System.Random Rng = new System.Random();
    
    /**
     * Перемешивает оригинальную коллекцию
     */
    public static void Shuffle<T>(this IList<T> list)
    {
        var n = list.Count;
        while (n > 1)
        {
            n--;
            // k may equal n, so an item can keep its place.
            var k = Rng.Next(n + 1);
            var value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

    public static int FindIndex<T>(IEnumerable<T> items, Func<T, bool> predicate)
    {
        var count = 0;
        foreach (var item in items)
        {
            if (predicate(item))
            {
                return count;
            }
            count++;
        }
        // Reached only when no item matched.
        return -1;
    }
}
