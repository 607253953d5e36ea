/*
 * Mutable complex number with float parts. Each operation has a self_ form that overwrites x and y
 * in place, and a plain form that runs it on a new copy and returns that copy, leaving the
 * receiver unchanged. Powers are built either from log, multiply and exp or from repeated
 * multiplication.
 */
using UnityEngine;

[System.Serializable]
public class Complex{
	public float x, y;
	public Complex(float _x, float _y){x = _x; y = _y;}
	public Complex(Complex _complex){x = _complex.x; y = _complex.y;}
	
	//scalar multiplication
	public virtual Complex multiply(float _k){
		Complex result = null;
		result = new Complex(x, y);
		result.self_multiply(_k);
		return result;
	}
	public virtual void self_multiply(float _k){
		this.x = this.x * _k;
		this.y = this.y * _k;
	}
	//multiplicating two complex numbers
	public virtual Complex multiply(Complex _other){
		Complex result = null;
		result = new Complex(x, y);
		result.self_multiply(_other);
		return result;
	}
	public virtual void self_multiply(Complex _other){
		// x is saved because it is overwritten before y is computed; (1+2i)(3+4i) gives -5+10i.
		float old_x = this.x;
		this.x = old_x * _other.x - this.y * _other.y;
		this.y = old_x * _other.y + this.y * _other.x;
	}
	//multiplicating to a complex number 
	public virtual Complex multiply(float _other_x, float _other_y){
		Complex result = null;
		result = new Complex(this);
		result.self_multiply(_other_x, _other_y);
		return result;
	}
	public virtual void self_multiply(float _other_x, float _other_y){
		float old_x = this.x;
		this.x = old_x * _other_x - this.y * _other_y;
		this.y = old_x * _other_y + this.y * _other_x;
	}
	//addition
	public virtual Complex add(Complex _other){
		Complex r = null;
		r = new Complex(x, y);
		r.self_add(_other);
		return r;
	}
	public virtual void self_add(Complex _other){
		this.x = this.x + _other.x;
		this.y = this.y + _other.y;
	}
	//addition
	public virtual Complex add(float _k, float _i){
		Complex r = null;
		r = new Complex(x, y);
		r.self_add(_k, _i);
		return r;
	}
	public virtual void self_add(float _k, float _i){
		this.x = this.x + _k;
		this.y = this.y + _i;
	}
	//square root
	public virtual Complex sqrt(){
		var result = new Complex(x, y);
		result.self_sqrt();
		return result;
	}
	public virtual void self_sqrt(){
		// Principal root: for -4+0i, r is 4, x is 0 and y is 2, giving 2i; y then takes the sign
		// of the input's imaginary part.
		var r = Mathf.Sqrt(this.x * this.x + this.y * this.y);
		var x = Mathf.Sqrt(0.5f * (r + this.x));
		var y = Mathf.Sqrt(0.5f * (r - this.x));
		if (this.y < 0) y = -y;
		this.x = x;
		this.y = y;
	}
	//complex exp
	public virtual void self_exp(){
		var e_raised_to_a = Mathf.Exp(this.x);
		this.x = e_raised_to_a * Mathf.Cos(this.y);
		this.y = e_raised_to_a * Mathf.Sin(this.y);
	}
	//complex ln
	public virtual void self_log(){
		// The result is the natural log of the modulus plus i times the Atan2 angle, which lies in
		// -PI..PI; a zero input gives a real part of negative infinity.
		var r = Mathf.Sqrt(this.x * this.x + this.y * this.y);
		var theta = Mathf.Atan2(this.y, this.x);
		
		if(theta > Mathf.PI)
			theta = theta - (2.0f * Mathf.PI); //180 - 360 degrees wrap
		
		this.x = Mathf.Log(r);
		this.y = theta;
	}
	//power of an exponent
	public virtual Complex pow(float _d){
		Complex result = null;
		result = new Complex(this);
		result.self_pow(_d);
		return result;
	}
	public virtual void self_pow(float _d){
		// Computes z^d as exp(d * ln z), so the result uses the principal angle from self_log.
		self_log();
		self_multiply(_d);
		self_exp();
	}
	//Complex power of n integer, n >= 0
	public virtual Complex pow(int _d){
		Complex result = null;
		result = new Complex(this);
		result.self_pow(_d);
		return result;
	}
	//Complex power
	public virtual void self_pow(int _d){
		int i;
		float aux_x, aux_y;
		aux_x = this.x;
		aux_y = this.y;
		// Starts from 1 and multiplies by the saved original value _d times, so a _d of zero or
		// below leaves 1+0i.
		this.x = 1;
		this.y = 0;
		
		i = 0;
		for(; i < _d; i++){
			this.self_multiply(aux_x, aux_y);
		}
	}
	//other divided by a real number
	public virtual Complex divideOtherByThis(float _other){
		var result = new Complex(this);
		result.self_divideOtherByThis(_other);
		return result;
	}
	
	/// <summary>
	/// Computes _other / (x+iy) as _other(x-iy)/(x²+y²). For this = 1+1i and _other = 2, the
	/// conjugate product is 2-2i, and scaling by 1/2 gives 1-1i. A zero value makes the scale
	/// factor infinite.
	/// </summary>
	public virtual void self_divideOtherByThis(float _other){
		float x2 = this.x, y2 = this.y;
		
		this.x = this.x * _other;
		this.y = this.y * -_other;
		
		this.self_multiply(1/(x2*x2+y2*y2));
	}
}
