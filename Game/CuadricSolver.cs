/*
 * Solves the quartic equation a·x⁴ + b·x³ + c·x² + d·x + e = 0 with the closed-form general
 * formula, producing four complex roots. It then picks the smallest non-negative root that is
 * effectively real. Solve stores the coefficients and runs calcTempConstants before calcSolutions,
 * because calcSolutions reads S, p and q. getBestSolutionRealPart returns that root's real part,
 * or -1 when no root qualifies.
 */
using UnityEngine;
using System;

[Serializable]
public class CuadricSolver {
	public float a, b, c, d, e, D0, D1, p, q;
	public Complex Q, S;
	public float discriminante;
	public Complex[] SOL;
	/// <summary>
	/// Index into SOL of the chosen root; -1 means no root passed the filter.
	/// </summary>
	protected int best_solution;
	
	public CuadricSolver(){
		best_solution = -1;
		init();
	}
	
	public CuadricSolver(float A, float B, float C, float D, float E){
		best_solution = -1;
		init();
		this.Solve(A,B,C,D,E);
	}
	
	public virtual void init(){
		SOL = new Complex[4];
	}
	
	public virtual void Solve(float A, float B, float C, float D, float E){
		a=A; b=B; c=C; d=D; e=E;
		calcTempConstants();
		calcSolutions();
	}
	
	public virtual void calcTempConstants(){
		float aa, bb, tmp;
		
		// Primero guardamos los coeficientes que se utilizarán en esta ecuación
		// y las constantes temporales pertinente
		// Guardamos en temporales
		aa = a * a;
		bb = b * b;
		// Guardamos los valores D0 y D1 usados en
		// la anterior ecuación
		D0 = c * c - 3 * b * d + 12 * a * e;
		D1 = 2 * c * c * c - 9 * b * c * d + 27 * bb * e + 27 * a * d * d - 72 * a * c * e;
		// Coefficients of the depressed quartic; these divide by a, so a must be nonzero.
		p = ( 8 * a * c - 3 * bb ) / ( 8 * aa );
		q = (bb*b - 4*a*b*c + 8*aa*d)/(8*aa*a);

		// Q is the cube root of (D1 + sqrt(D1² - 4·D0³)) / 2.
		Q = new Complex( D1*D1 - 4*D0*D0*D0, 0);
		Q.self_sqrt();
		Q.self_add(D1, 0f);
		Q.self_multiply(0.5f);
		Q.self_pow(1f/3f);
		
		// S is half of sqrt(-2p/3 + (Q + D0/Q) / (3a)).
		S = new Complex(Q);
		S.self_divideOtherByThis(D0);
		S.self_add(Q);
		S.self_multiply(1/(3*a));
		S.self_add(-2*p/3, 0F);
		S.self_sqrt();
		S.self_multiply(0.5f);

		// Equals (4·D0³ - D1²) / 27; it is stored but not used to choose roots.
		discriminante = (D1*D1 - 4*D0*D0*D0)/(-27);
	}

	public virtual void calcSolutions(){
		float tmp;
		Complex gfirst=null, glast=null, Stmp=null;
		
		tmp = b/(4*a);
		
		S.self_multiply(-1f);
		Stmp = new Complex(S);
		Stmp.self_multiply(S);
		Stmp.self_multiply(-4f);
		Stmp.self_add(-2*p,0f);
		gfirst = (Stmp.add(S.divideOtherByThis(-q)));
		gfirst.self_sqrt();
		gfirst.self_multiply(0.5f);
		
		// The roots are -b/(4a) ± S ± half-root terms, with the q/S term taking opposite signs in
		// gfirst and glast.
		SOL[0] = new Complex(-tmp, 0);
		SOL[0].self_add(S);
		SOL[0].self_add(gfirst);
		SOL[1] = new Complex(-tmp, 0);
		SOL[1].self_add(S);
		SOL[1].self_add(gfirst.multiply(-1f));
		
		glast = (Stmp.add(S.divideOtherByThis(q)));
		glast.self_sqrt();
		glast.self_multiply(0.5f);
		SOL[2] = new Complex(-tmp, 0);
		SOL[2].self_add(S.multiply(-1f));
		SOL[2].self_add(glast);
		SOL[3] = new Complex(-tmp, 0);
		SOL[3].self_add(S.multiply(-1f));
		SOL[3].self_add(glast.multiply(-1f));	
		
		best_solution = -1;
		// Example: roots 3, -1, 0.5 and 2+1i give best_solution = the index of 0.5.
		for (int w = 0; w < SOL.Length; w++) {
			if( (Mathf.Abs(SOL[w].y) < NumericSolver.MAX_ERROR) && SOL[w].x>=0){
				 if(best_solution== -1 || SOL[w].x < SOL[best_solution].x) best_solution = w;
			}
		}
	}
	public virtual float getBestSolutionRealPart(){
		 return best_solution!=-1 ? SOL[best_solution].x : -1;	
	}
	
}
