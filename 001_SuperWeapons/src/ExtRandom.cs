using UnityEngine;

/// <summary>
/// Random helpers on UnityEngine.Random, so a fixed Random.seed repeats them. Whole numbers are
/// drawn from min to max with both ends included (getRandomNo(1,3) gives 1, 2 or 3, and
/// getRandomNo(0,Count-1) is always a valid index); floats from min to max.
/// </summary>
public static class ExtRandom<T>
{
	public static T getRandomNo(T min, T max)
	{
		if(typeof(T) == typeof(float))
		{
			return (T)(object)Random.Range((float)(object)min, (float)(object)max);
		}
		// Random.Range on ints leaves the max out, hence the +1.
		return (T)(object)Random.Range((int)(object)min, (int)(object)max + 1);
	}

	/// <summary>
	/// Any non-negative whole number (a float between 0 and 1 when T is float).
	/// </summary>
	public static T getRandomNo()
	{
		if(typeof(T) == typeof(float))
		{
			return (T)(object)Random.value;
		}
		return (T)(object)Random.Range(0, int.MaxValue);
	}

	/// <summary>
	/// True with a chance of nProbabilityFactor in 100.
	/// </summary>
	public static bool Chance(int nProbabilityFactor)
	{
		return Chance(nProbabilityFactor, 100);
	}

	/// <summary>
	/// True with a chance of nProbabilityFactor in nProbabilitySpace; a factor as large as the
	/// space is always true, and a space of 0 is true for any positive factor.
	/// </summary>
	public static bool Chance(int nProbabilityFactor, int nProbabilitySpace)
	{
		return Random.Range(0, nProbabilitySpace) < nProbabilityFactor;
	}
}
