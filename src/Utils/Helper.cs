using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
	/// <summary>
	/// Small helpers on numbers and lists. Interpolate, Traverse and Digit2 are called both as
	/// Helper.X(value) and as value.X().
	/// </summary>
	public static class Helper
	{
		/// <summary>Linear a + (b - a) * t, not clamped.</summary>
		public static float Interpolate(this float t, float a, float b)
		{
			return a + (b - a) * t;
		}

		/// <summary>0, 1, ..., count - 1.</summary>
		public static IEnumerable<int> Traverse(this int count)
		{
			return Enumerable.Range(0, Math.Max(count, 0));
		}

		/// <summary>start, start + 1, ... without end.</summary>
		public static IEnumerable<int> TraverseInteger(int start)
		{
			for (var i = start; ; i++)
				yield return i;
		}

		public static IEnumerable<Cortege2<T1, T2>> Zip<T1, T2>(IEnumerable<T1> first, IEnumerable<T2> second)
		{
			return Enumerable.Zip(first, second, (a, b) => new Cortege2<T1, T2>(a, b));
		}

		public static string Digit2(this int value)
		{
			return value.ToString("00");
		}

		public static string Envelope(string text)
		{
			return "\"" + text + "\"";
		}

		public static void LimitUp(ref int value, int max)
		{
			if (value > max) value = max;
		}

		public static void LimitDown(ref int value, int min)
		{
			if (value < min) value = min;
		}

		public static void LimitDownUp(ref float value, float min, float max)
		{
			value = Math.Min(Math.Max(value, min), max);
		}

		/// <summary>Easing that starts fast and slows down towards 1.</summary>
		public static float Slow(float t)
		{
			return 1f - (1f - t) * (1f - t);
		}

		/// <summary>Easing that starts slowly and speeds up towards 1.</summary>
		public static float Square(float t)
		{
			return t * t;
		}

		public static void Shuffle<T>(this List<T> list, Random random)
		{
			for (var i = list.Count - 1; i > 0; i--)
			{
				var j = random.Next(i + 1);
				var item = list[i];
				list[i] = list[j];
				list[j] = item;
			}
		}

		/// <summary>A random element, left in the list.</summary>
		public static T PeekRandom<T>(this List<T> list, Random random)
		{
			return list[random.Next(list.Count)];
		}

		/// <summary>A random element, left in the list.</summary>
		public static T GetRandom<T>(this List<T> list, Random random)
		{
			return list.PeekRandom(random);
		}

		public static IEnumerable<T> ReversedList<T>(this List<T> list)
		{
			for (var i = list.Count - 1; i >= 0; i--)
				yield return list[i];
		}

		public static IEnumerable<IndexedObject<T>> TraverseWithIndex<T>(this IEnumerable<T> list)
		{
			var index = 0;
			foreach (var item in list)
				yield return new IndexedObject<T>(item, index++);
		}

		/// <summary>Removes every element that matches, calling onRemove on each first.</summary>
		public static void RemoveAll<T>(this List<T> list, Func<T, bool> predicate, Action<T> onRemove)
		{
			foreach (var item in list.Where(predicate).ToList())
			{
				onRemove(item);
				list.Remove(item);
			}
		}
	}
}
