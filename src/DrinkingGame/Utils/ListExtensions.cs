/*
 * Adds an in-place random shuffle to any IList, using one Random shared by all calls.
 */
using System;
using System.Collections.Generic;

namespace DrinkingGame.Utils
{
    public static class ListExtensions
    {
        static readonly Random rnd = new Random();

        // Shuffles the list in place (Fisher-Yates)
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int index = list.Count - 1; index > 0; index--)
            {
                // The range 0..index is inclusive, so an item may stay where it is; with 3 items,
                // index runs 2 then 1.
                int swap = rnd.Next(0, index + 1);
                T value = list[swap];
                list[swap] = list[index];
                list[index] = value;
            }
        }
    }
}
