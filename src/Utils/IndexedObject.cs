/*
 * Pairs an object with its index; IsFirst holds only for index 0.
 */
namespace Utils
{
	public struct IndexedObject<T>
	{
		public readonly T Object;
		public readonly int Index;

		public IndexedObject(T obj, int index)
		{
			Object = obj;
			Index = index;
		}

		public bool IsFirst { get { return Index == 0; } }
	}
}
