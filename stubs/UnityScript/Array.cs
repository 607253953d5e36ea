// Stand-in for the UnityScript runtime (UnityScript.Lang.Array): the growable untyped list of converted
// UnityScript code. Written from the game's calls, not UnityScript's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		private readonly List<object> m_Items = new List<object>();

		public Array()
		{
		}

		/// <summary>An array holding the items of the collection.</summary>
		public Array(IEnumerable items)
		{
			if (items == null) return;
			foreach (object item in items) m_Items.Add(item);
		}

		public void Add(object value)
		{
			m_Items.Add(value);
		}

		/// <summary>UnityScript's length: the number of items.</summary>
		public int length { get { return m_Items.Count; } }

		public int Count { get { return m_Items.Count; } }

		public object this[int index]
		{
			get { return m_Items[index]; }
			set { m_Items[index] = value; }
		}

		public void Clear()
		{
			m_Items.Clear();
		}

		public void RemoveAt(int index)
		{
			m_Items.RemoveAt(index);
		}

		/// <summary>A typed array (e.g. int[] for typeof(int)) holding the items, returned as System.Array;
		/// numbers are converted to the element type.</summary>
		public System.Array ToBuiltin(Type type)
		{
			if (type == null) throw new ArgumentNullException("type");
			System.Array result = System.Array.CreateInstance(type, m_Items.Count);
			for (int i = 0; i < m_Items.Count; i++)
			{
				object item = m_Items[i];
				if (item != null && !type.IsInstanceOfType(item) && item is IConvertible && (type.IsPrimitive || type.IsEnum || type == typeof(decimal)))
				{
					item = type.IsEnum ? Enum.ToObject(type, item) : Convert.ChangeType(item, type, System.Globalization.CultureInfo.InvariantCulture);
				}
				result.SetValue(item, i);
			}
			return result;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}

	/// <summary>The global functions of UnityScript.</summary>
	public static class UnityBuiltins
	{
		/// <summary>JavaScript's parseFloat: the leading number of the text, NaN when there is none.</summary>
		public static float parseFloat(string value)
		{
			if (value == null) return float.NaN;
			string s = value.TrimStart();
			int end = 0;
			bool digits = false, dot = false;
			if (end < s.Length && (s[end] == '+' || s[end] == '-')) end++;
			while (end < s.Length && (char.IsDigit(s[end]) || (s[end] == '.' && !dot)))
			{
				if (s[end] == '.') dot = true;
				else digits = true;
				end++;
			}
			if (digits && end < s.Length && (s[end] == 'e' || s[end] == 'E'))
			{
				int exp = end + 1;
				if (exp < s.Length && (s[exp] == '+' || s[exp] == '-')) exp++;
				int expDigits = exp;
				while (expDigits < s.Length && char.IsDigit(s[expDigits])) expDigits++;
				if (expDigits > exp) end = expDigits;
			}
			if (!digits) return float.NaN;
			return float.Parse(s.Substring(0, end), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static float parseFloat(int value) { return value; }
		public static float parseFloat(float value) { return value; }
		public static float parseFloat(double value) { return (float)value; }

		public static float parseFloat(object value)
		{
			if (value == null) return float.NaN;
			if (value is string s) return parseFloat(s);
			if (value is IConvertible) return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
			return parseFloat(value.ToString());
		}

		/// <summary>JavaScript's parseInt: the leading integer of the text (0 when there is none).</summary>
		public static int parseInt(string value)
		{
			float f = parseFloat(value);
			return float.IsNaN(f) ? 0 : (int)f;
		}

		public static int parseInt(float value) { return (int)value; }
		public static int parseInt(int value) { return value; }
	}
}
