/*
 * Holds a Comparison delegate in a settable property, so it can be replaced later.
 */
using System;

namespace Apex.DataStructures
{
	public class FunctionComparer<T>
	{
		public FunctionComparer(Comparison<T> comparer)
		{
			_comparer = comparer;
		}
		public Comparison<T> _comparer { get; set; }
	}
}
