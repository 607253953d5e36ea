// Stand-in for the Boo runtime (Boo.Lang.Runtime.RuntimeServices): the helpers that converted UnityScript
// code calls for `==` and `+` on untyped values and for unboxing. Written from the game's calls, not Boo's code.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's == on untyped values: numbers are equal by value whatever their types, engine
		/// objects compare as in Unity (a destroyed one equals null), anything else by Equals; null-safe.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if ((lhs == null || lhs is UnityEngine.Object) && (rhs == null || rhs is UnityEngine.Object))
				return (UnityEngine.Object)lhs == (UnityEngine.Object)rhs;
			if (lhs == null || rhs == null) return false;
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (IsIntegral(lhs) && IsIntegral(rhs)) return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			}
			return lhs.Equals(rhs);
		}

		/// <summary>UnityScript's + when one side is a string: the two joined as text.</summary>
		public static string op_Addition(string lhs, string rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return string.Concat(lhs, rhs);
		}

		/// <summary>UnityScript's + on untyped values: joined as text when either is a string, added as numbers
		/// (int, long, float or double, whichever is widest) when both are numbers, else the operands' own
		/// op_Addition.</summary>
		public static object op_Addition(object lhs, object rhs)
		{
			if (lhs is string || rhs is string || lhs is char || rhs is char) return string.Concat(lhs, rhs);
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (lhs is double || rhs is double || lhs is decimal || rhs is decimal)
					return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) + Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
				if (lhs is float || rhs is float)
					return Convert.ToSingle(lhs, CultureInfo.InvariantCulture) + Convert.ToSingle(rhs, CultureInfo.InvariantCulture);
				if (lhs is long || rhs is long || lhs is ulong || rhs is ulong || lhs is uint || rhs is uint)
					return Convert.ToInt64(lhs, CultureInfo.InvariantCulture) + Convert.ToInt64(rhs, CultureInfo.InvariantCulture);
				return Convert.ToInt32(lhs, CultureInfo.InvariantCulture) + Convert.ToInt32(rhs, CultureInfo.InvariantCulture);
			}
			if (lhs != null && rhs != null)
			{
				object result;
				if (TryUserAddition(lhs.GetType(), lhs, rhs, out result) || TryUserAddition(rhs.GetType(), lhs, rhs, out result)) return result;
			}
			throw new InvalidOperationException("Operator '+' cannot be used with a left hand side of type '"
				+ (lhs == null ? "null" : lhs.GetType().FullName) + "' and a right hand side of type '"
				+ (rhs == null ? "null" : rhs.GetType().FullName) + "'");
		}

		private static bool TryUserAddition(Type owner, object lhs, object rhs, out object result)
		{
			foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
			{
				if (m.Name != "op_Addition") continue;
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 2 && p[0].ParameterType.IsInstanceOfType(lhs) && p[1].ParameterType.IsInstanceOfType(rhs))
				{
					result = m.Invoke(null, new[] { lhs, rhs });
					return true;
				}
			}
			result = null;
			return false;
		}

		/// <summary>The value as an int: an int as it is, another number converted; null or a non-number throws.</summary>
		public static int UnboxInt32(object value)
		{
			if (value is int i) return i;
			if (value == null) throw new NullReferenceException("UnboxInt32: the value is null");
			if (IsNumber(value) || value is Enum || value is bool || value is char) return Convert.ToInt32(value, CultureInfo.InvariantCulture);
			throw new InvalidCastException("UnboxInt32: cannot convert a " + value.GetType().FullName + " to int");
		}

		private static bool IsNumber(object o)
		{
			return o is int || o is float || o is double || o is long || o is short || o is byte || o is sbyte
				|| o is uint || o is ulong || o is ushort || o is decimal;
		}

		private static bool IsIntegral(object o)
		{
			return o is int || o is long || o is short || o is byte || o is sbyte || o is uint || o is ulong || o is ushort;
		}
	}
}
