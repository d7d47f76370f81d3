namespace Apex.DataStructures
{
	/// <summary>
	/// Contract for a growable array. Remove reports through its bool whether a matching element
	/// was found, while RemoveAt takes a position instead of a value.
	/// </summary>
	public abstract class IDynamicArray<T>
	{
		public abstract void Add(T value);
		public abstract bool Remove(T value);
		public abstract void RemoveAt(int index);
		public abstract void Clear();

		/// <summary>
		/// Attempts to ensure capacity of the array to allow at least the given capacity. Capacity won't be changed if array
		/// already have enough capacity.
		/// </summary>
		/// <param name="minimumCapacity">The minimum capacity to ensure.</param>
		public abstract void EnsureCapacity(int minimumCapacity);
	}

}
