// Plain stand-in for the scripting language's runtime array (UnityScript.Lang.Array, see README):
// only the members src/ calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public static explicit operator Array(System.Array values)
		{
			Array array = new Array();
			foreach (object value in values)
				array.Add(value);
			return array;
		}

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } }

		public void Add(object value)
		{
			items.Add(value);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
