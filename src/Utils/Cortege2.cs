/*
 * A pair of values that only the constructor sets and that are read-only from outside.
 */
namespace Utils
{
	public class Cortege2<T1, T2>
	{
		public Cortege2(T1 first, T2 second)
		{
			First = first;
			Second = second;
		}

		public T1 First { get; private set; }
		public T2 Second { get; private set; }
	}
}
