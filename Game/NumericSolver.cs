/*
 * Finds a non-negative root t of a*t^4 + b*t^3 + c*t^2 + d*t + e and stores it in solution. Reset
 * stores the coefficients and solves. solve tries Newton's method from t = 0 first and falls back
 * to bisection over [0, max_t]. Either method returns -1 on failure.
 */
using System;
using UnityEngine;

[Serializable]
public class NumericSolver
{
	
 	public float a;
 	public float b;
 	public float c;
 	public float d;
 	public float e;
 	public float max_t;
 	[NonSerialized]
 	public static float MAX_ERROR = 0.001f;
 	public float solution;
 	
 	
    public NumericSolver()
	{	
	}
	
    public NumericSolver(float _a, float _b, float _c, float _d, float _e, float _max_t)
	{	
		this.Reset(_a, _b, _c, _d, _e, _max_t);
		this.solve();
    }
	
	
	public virtual void  Reset (float _a, float _b, float _c, float _d, float _e, float _max_t){
		this.a = _a;
		this.b = _b;
		this.c = _c;
		this.d = _d;
		this.e = _e;
		this.max_t = _max_t;
		this.solve();
	}
	
	
	public virtual void  solve (){
		this.solution = this.solveNewton();
		// !(x >= 0) is true for NaN as well as for negative values, so both send the search to
		// bisection.
		if (!(this.solution >= 0))
		{
			this.solution = this.solveBisect(0, this.max_t);
		}
	}
	
	
	public virtual float solveBisect (float _min_t, float _max_t){
		float min;
		float half;
		float max_y;
		float min_y;
		float half_y;
		float temp;
		bool solved;
		bool is_solvable;
		int iterations;
		min = _min_t;
		iterations = 0;
		// max_y actually holds F at the low end and min_y holds F at the high end.
		max_y = this.F(_min_t);
		min_y = this.F(_max_t);
		temp = MAX_ERROR + 1;
		solved = false;
		// Mathf.Sign returns 1 for zero, so an endpoint exactly on the root counts as positive.
		is_solvable = (Mathf.Sign(max_y) != Mathf.Sign(min_y));
		while (!solved && is_solvable != false)
		{
			half = min + (0.5f * (_max_t - min));
			half_y = this.F(half);
			if (!(Mathf.Abs(half_y) >= MAX_ERROR))
			{
				solved = true;
				return half;
			}
			// Keeps whichever half still has a sign change across its ends.
			if (Mathf.Sign(max_y) != Mathf.Sign(half_y))
			{
				min_y = half_y;
				_max_t = half;
			}
			else
			{
				if (Mathf.Sign(min_y) != Mathf.Sign(half_y))
				{
					max_y = half_y;
					min = half;
				}
				else
				{
					is_solvable = false;
					return -1;
				}
			}
			if (is_solvable)
			{
				temp = Mathf.Abs(min - _max_t);
				if (!(temp > MAX_ERROR))
				{
					return 0.5f * (min + _max_t);
				}
			}
			iterations++;
			// A width check usually ends the search first; a width of 10 drops below 0.001 after
			// 14 halvings.
			if (iterations == 20)
			{
				return -1;
			}
		}
		return -1;
	}
	
	
	public virtual bool  isSolvable (float _min_t, float _max_t){
		return (Mathf.Sign(this.F(_min_t)) != Mathf.Sign(this.F(_max_t)));
	}
	
	
	public virtual float solveNewton (){
		float Divergence;
		float x1;
		float iter;
		x1 = 0;
		iter = 0;
		Divergence = MAX_ERROR + 1;
		while (!(Divergence <= MAX_ERROR) && (!(x1 < 0) && iter < 20))
		{
			float x2 = x1 - ((this.F(x1) / this.FF(x1)));
			Divergence = Mathf.Abs(x1 - x2);
			// Once the step falls to MAX_ERROR or below, x1 keeps its previous value. A negative
			// x2 is stored, which ends the loop and returns that value.
			if (Divergence > MAX_ERROR || !(x2 >= 0))
			{
				x1 = x2;
			}
			iter += 1;
			if (iter == 20)
			{
				x1 = -1;
			}
		}
		return x1;
	}
	
	
	public virtual float F (float _t){
		return this.a * _t * _t * _t * _t + this.b * _t * _t * _t + this.c * _t * _t + this.d * _t + this.e;
	}
	
	
	public virtual float FF (float _t){
		return 4 * this.a * _t * _t * _t + 3 * this.b * _t * _t + 2 * this.c * _t + this.d;
	}

}
