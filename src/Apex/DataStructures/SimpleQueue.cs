using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Apex.DataStructures
{
	/// <summary>
	/// Circular buffer: live items sit at _head .. _head+_used-1, wrapped by masking with Length-1,
	/// so the array length must stay a power of two for indexing to be correct.
	/// </summary>
	public class SimpleQueue<T> : IEnumerable<T>
	{
		/// <summary>
		/// Capacity must be a positive power of two; zero would make doubling in Enqueue stay at
		/// zero.
		/// </summary>
		public SimpleQueue(int capacity) {
			this._array = new T[capacity];
		}

		public int count {
			get {
				return this._used;
			}
		}

		public T this[int idx] {
			get {
				// No bounds check against count; an index of count or more wraps onto a stale slot
				// instead of throwing.
				return this._array[(this._head + idx) & (this._array.Length - 1)];
			}
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator() {
			SimpleQueue<T> simpleQueue = this;
			int i = 0;
			while(i < simpleQueue._used) {
				yield return simpleQueue._array[(simpleQueue._head + i) & (simpleQueue._array.Length - 1)];
				int num = i;
				i = num + 1;
			}
			yield break;
		}

		IEnumerator IEnumerable.GetEnumerator() {
			SimpleQueue<T> simpleQueue = this;
			int i = 0;
			while(i < simpleQueue._used) {
				yield return simpleQueue._array[(simpleQueue._head + i) & (simpleQueue._array.Length - 1)];
				int num = i;
				i = num + 1;
			}
			yield break;
		}

		public void Clear() {
			T[] array = this._array;
			int num = this._head;
			int used = this._used;
			for (int i = 0; i < used; i++) {
				array[(num + i) & (this._array.Length - 1)] = default(T);
			}
			this._head = 0;
			this._used = 0;
		}

		/// <summary>
		/// No empty check: on an empty queue this returns default(T) and drives _used negative.
		/// </summary>
		public T Dequeue() {
			int used = this._used;
			int head = this._head;
			T[] array = this._array;
			T result = array[head];
			// Cleared so the array does not keep removed items reachable.
			array[head] = default(T);
			int num = 1;
			this._head = ((head + num) & array.Length - 1);
			int num2 = used - num;
			this._used = num2;
			return result;
		}

		public void Enqueue(T obj) {
			T[] array = this._array;
			int num = this._head;
			int used = this._used;
			int num2 = array.Length;
			bool flag = used == num2;
			if (flag) {
				int num3 = num2 * 2;
				T[] array2 = new T[num3];
				for (int i = 0; i < used; i++)	{
					// Unrolls the wrapped items in order, so the oldest lands at index zero and
					// _head resets.
					array2[i] = array[(num + i) & (num2 - 1)];
				}
				array = (this._array = array2);
				num = 0;
				this._head = 0;
			}
			array[(num + used) & (array.Length - 1)] = obj;
			int num4 = used;
			int num5 = 1;
			int num6 = num4 + num5;
			this._used = num6;
		}

		public T[] _array;

		public int _used;

		public int _head;
	}
}
