using System;
using System.Collections.Generic;
using System.Linq;

static class RandomIntArrayShuffle
{
    private static Random _random = new Random();
    /// <summary>
    /// Returns a new array holding the same values in random order; the input array is left
    /// untouched, and an empty input gives an empty result.
    /// </summary>
    public static int[] RandomizeInts(int[] arr)
    {
        List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
        // Add all ints from array
        // Add new random int each time
        foreach (int i in arr)
        {
            // Each value is paired with a random sort key, so ties in keys just keep an arbitrary
            // order among equal keys.
            list.Add(new KeyValuePair<int, int>(_random.Next(), i));
        }
        // Sort the list by the random number
        var sorted = from item in list orderby item.Key select item;
        // Allocate new array
        int[] result = new int[arr.Length];
        // Copy values to array
        int index = 0;
        foreach (KeyValuePair<int, int> pair in sorted)
        {
            result[index] = pair.Value;
            index++;
        }
        // Return copied array
        return result;
    }
}
