/*
 * Abstract read-only contract: derived types supply an element count and indexed element access.
 */
namespace Apex.DataStructures
{
	public abstract class IIndexable<T>
	{
		public abstract int count { get; }
		public abstract T this[int index] { get; }
	}
}
