/*
 * Static float helpers for absolute value and integer powers by repeated multiplication.
 */
using UnityEngine;
using System;

[Serializable]
public class MathUtils
{
	public static float abs(float _value)
	{
		return _value < 0 ? -_value : _value;
	}

	// _value^_exponent, integer exponent
	public static float pow(float _value, int _exponent)
	{
		float result = 1;
		int n = _exponent < 0 ? -_exponent : _exponent;

		for (int i = 0; i < n; i++) result *= _value;

		// pow(2, -3) builds 8, then returns 1/8.
		return _exponent < 0 ? 1 / result : result;
	}
}
