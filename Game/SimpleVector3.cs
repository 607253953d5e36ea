/*
 * A mutable 3D float vector with x, y and a height h, changed in place like SimpleVector. The XYH
 * and XHY conversions place h on Unity's z or y axis, and toSimpleVector drops h.
 */
using UnityEngine;
using System;

[Serializable]
public class SimpleVector3{
	public float x,y,h;
	
	/* CONSTRUCTORS */
	public SimpleVector3(){
		this.x=0;
		this.y=0;
		this.h=0;	
	}
	public SimpleVector3(float _x, float _y, float _h){
		Set(_x, _y, _h);
	}
	public virtual void Set(float _x, float _y, float _h){
		this.x = _x;
		this.y= _y;
		this.h = _h;
	}
	
	public virtual void add(SimpleVector3 _other){
		this.add(_other.x, _other.y, _other.h);
	}
	public virtual void add(float _x, float _y, float _h){
		this.x+=_x;
		this.y+=_y;
		this.h+=_h;
	}
	
	public virtual SimpleVector3 clone(){
		return new SimpleVector3(this.x, this.y, this.h);
	}
	
	public virtual Vector3 toVector3XYH(){
		return new Vector3(x, y, h);
	}
	
	/// <summary>
	/// Swaps y and h, so h becomes Unity's y axis.
	/// </summary>
	public virtual Vector3 toVector3XHY(){
		return new Vector3(x, h, y);
	}
	
	public virtual SimpleVector toSimpleVector(){
		return new SimpleVector(x,y);
	}
}
