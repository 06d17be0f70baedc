/*
 * Five values of independent types that only the constructor sets and that are read-only from
 * outside. As a class it is shared by reference, not copied.
 */
namespace Utils
{
	public class Cortege5<T1, T2, T3, T4, T5>
	{
		public Cortege5(T1 first, T2 second, T3 third, T4 fourth, T5 fifth)
		{
			First = first;
			Second = second;
			Third = third;
			Fourth = fourth;
			Fifth = fifth;
		}

		public T1 First { get; private set; }
		public T2 Second { get; private set; }
		public T3 Third { get; private set; }
		public T4 Fourth { get; private set; }
		public T5 Fifth { get; private set; }
	}
}
