// Stand-in for the Perlin noise helper of the camera-shake sample (namespace Util): Ken Perlin's improved 3D
// gradient noise, mapped to 0..1 (the callers map it back to -1..1).
using System;

namespace Util
{
	public static class Noise
	{
		static readonly int[] p = MakePermutation();

		static int[] MakePermutation()
		{
			// A shuffled permutation from a fixed seed, so the noise is the same every run.
			int[] perm = new int[256];
			for (int i = 0; i < 256; i++) perm[i] = i;
			Random r = new Random(151);
			for (int i = 255; i > 0; i--)
			{
				int j = r.Next(i + 1);
				int t = perm[i]; perm[i] = perm[j]; perm[j] = t;
			}
			int[] doubled = new int[512];
			for (int i = 0; i < 512; i++) doubled[i] = perm[i & 255];
			return doubled;
		}

		public static float GetNoise(float x, float y, float z)
		{
			return (float)(Perlin(x, y, z) + 1.0) / 2f;
		}

		static double Perlin(double x, double y, double z)
		{
			int X = (int)Math.Floor(x) & 255, Y = (int)Math.Floor(y) & 255, Z = (int)Math.Floor(z) & 255;
			x -= Math.Floor(x);
			y -= Math.Floor(y);
			z -= Math.Floor(z);
			double u = Fade(x), v = Fade(y), w = Fade(z);
			int A = p[X] + Y, AA = p[A] + Z, AB = p[A + 1] + Z;
			int B = p[X + 1] + Y, BA = p[B] + Z, BB = p[B + 1] + Z;
			return Lerp(w,
				Lerp(v, Lerp(u, Grad(p[AA], x, y, z), Grad(p[BA], x - 1, y, z)),
					Lerp(u, Grad(p[AB], x, y - 1, z), Grad(p[BB], x - 1, y - 1, z))),
				Lerp(v, Lerp(u, Grad(p[AA + 1], x, y, z - 1), Grad(p[BA + 1], x - 1, y, z - 1)),
					Lerp(u, Grad(p[AB + 1], x, y - 1, z - 1), Grad(p[BB + 1], x - 1, y - 1, z - 1))));
		}

		static double Fade(double t) { return t * t * t * (t * (t * 6 - 15) + 10); }
		static double Lerp(double t, double a, double b) { return a + t * (b - a); }

		static double Grad(int hash, double x, double y, double z)
		{
			int h = hash & 15;
			double u = h < 8 ? x : y;
			double v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
			return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
		}
	}
}
