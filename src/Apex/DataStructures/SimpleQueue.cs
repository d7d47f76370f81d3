/*
 * Holds items in a circular array, where _head marks the oldest item and _used the count. Every
 * index wraps by masking with length minus one, which maps slots correctly only while the array
 * length is a power of two. Enqueue writes after the newest item and doubles the array when full,
 * and Dequeue reads at _head.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Apex.DataStructures
{
	public class SimpleQueue<T> : IEnumerable<T>
	{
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
				// idx counts from the oldest item, so head 6, idx 3 and length 8 give slot 9 & 7 =
				// 1.
				return this._array[(this._head + idx) & (this._array.Length - 1)];
			}
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator() {
			int i = 0;
			while(i < this._used) {
				yield return this._array[(this._head + i) & (this._array.Length - 1)];
				i++;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			int i = 0;
			while(i < this._used) {
				yield return this._array[(this._head + i) & (this._array.Length - 1)];
				i++;
			}
		}

		public void Clear() {
			T[] array = this._array;
			int head = this._head;
			int used = this._used;
			for (int i = 0; i < used; i++) {
				array[(head + i) & (this._array.Length - 1)] = default(T);
			}
			this._head = 0;
			this._used = 0;
		}

		public T Dequeue() {
			int used = this._used;
			int head = this._head;
			T[] array = this._array;
			T result = array[head];
			// Clearing the slot drops the array's reference to the item.
			array[head] = default(T);
			this._head = ((head + 1) & array.Length - 1);
			this._used = used - 1;
			return result;
		}

		public void Enqueue(T obj) {
			T[] array = this._array;
			int head = this._head;
			int used = this._used;
			int length = array.Length;
			if (used == length) {
				T[] grown = new T[length * 2];
				for (int i = 0; i < used; i++)	{
					// Copying in queue order puts the oldest item at index 0, which is why head
					// resets to 0.
					grown[i] = array[(head + i) & (length - 1)];
				}
				array = (this._array = grown);
				head = 0;
				this._head = 0;
			}
			array[(head + used) & (array.Length - 1)] = obj;
			this._used = used + 1;
		}

		public T[] _array;

		public int _used;

		public int _head;
	}
}
