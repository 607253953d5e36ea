/*
 * A mutable 2D float vector whose methods change x and y in place, plus grid-orientation helpers
 * that work with directions whose components are -1, 0 or 1. Orientations are handled either as
 * eight indices (SetFromOrientationIndex, orientation_GridRotate) or as direction pairs
 * (rotatePointFromDirAngles). Each orientation-space transform is built on
 * rotatePointFromDirAngles; the ToOrientationSpace forms negate the reference x to undo the
 * rotation. Conversions to and from Unity vectors choose whether y maps to Unity y (XYH) or to z
 * (XHY). Several Set-style methods return null, so the result is always read from the instance
 * itself.
 */
using UnityEngine;
using System;

[Serializable]
public class SimpleVector {
	public float x, y;
	
	public SimpleVector(){
		x = 0;
		y = 0;
	}
	
	public SimpleVector(float _x, float _y){
		this.Set(_x,_y);
	}
	
	/* SET */
	public virtual void Set(SimpleVector _other){
		this.Set(_other.x, _other.y);
	}
	public virtual void Set(float _x, float _y){
		this.x = _x;
		this.y = _y;
	}
	
	/* INIT */
	public virtual SimpleVector Set(Vector2 _vector){
		this.x = _vector.x;
		this.y = _vector.y;
		return null;
	}
	public virtual SimpleVector SetFromVector3XYH(Vector3 _vector){
		this.x = _vector.x;
		this.y = _vector.y;
		return null;
	}
	/// <summary>
	/// Reads the Unity z axis as y and drops the Unity y (height), matching toVector3XHY.
	/// </summary>
	public virtual SimpleVector SetFromVector3XHY(Vector3 _vector){
		this.x = _vector.x;
		this.y = _vector.z;
		return null;
	}
	
	/// <summary>
	/// Points from _start to _end with length _magnitude; equal points give a zero vector, which
	/// setMagnitude turns into NaN components.
	/// </summary>
	public virtual void  SetFromStartPosEndPosMagnitude(SimpleVector _start, SimpleVector _end, float _magnitude){
		this.Set(_end.x-_start.x, _end.y-_start.y);
		this.setMagnitude(_magnitude);
	}
	
	public virtual void SetFromOrientationMagnitude(SimpleVector _dir, float _magnitude){
		// Components are truncated to int, so a direction like (0.9, 1) becomes (0, 1).
		this.SetFromOrientationMagnitude((int)_dir.x,(int) _dir.y, _magnitude);
	}
	/// <summary>
	/// Axis directions are scaled by _magnitude alone, diagonals by GameUtils.COS45 times
	/// _magnitude on both axes; e.g. (1,-1) with magnitude 2 gives (2*COS45, -2*COS45).
	/// </summary>
	public virtual void SetFromOrientationMagnitude(int _dirX, int _dirY, float _magnitude){
		if(_dirX==0)
			this.Set(0f, _dirY*1.0F*_magnitude);
		else if(_dirY==0)
			this.Set((float)_dirX*1.0F*_magnitude, 0);
		else
			this.Set(_dirX*GameUtils.COS45*_magnitude, _dirY*GameUtils.COS45*_magnitude);
	}
	/// <summary>
	/// Indices run clockwise from up-left: 0, 1, 2 are (-1,1), (0,1), (1,1); 3 is (1,0); 4, 5, 6
	/// are (1,-1), (0,-1), (-1,-1); 7 and other unmatched values give (-1,0). Negative indices take
	/// the first branch, e.g. -1 gives (-2,1).
	/// </summary>
	public virtual void SetFromOrientationIndex(int _index){
		if(_index<=2)
			this.Set((float) (-1+ _index), (float) 1);
		else if(4<=_index && _index<=6)
			this.Set((float) (5-_index), (float) (-1));
		else if(_index==3)
			this.Set((float) 1, (float) 0);
		else
			this.Set((float) (-1), (float) 0);
		
	}
	
	/* ROTATION */
	public virtual void orientation_GridTranslate(SimpleVector _translation){
		this.orientation_GridTranslate(_translation.x, _translation.y);
	}
	public virtual void orientation_GridTranslate(float _translation_x, float  _translation_y){
		this.add(_translation_x, _translation_y);
		//ADHOC
		if(x<-1 || x>1 || y< -1 || y>1 ){
			x = 0;
			y = 0;
		}
			
	}
	
	public virtual void transformOrientationAnglesFromOrientationSpaceToWorldSpace(SimpleVector _ospace){
		this.transformOrientationAnglesFromOrientationSpaceToWorldSpace( _ospace.x, _ospace.y);
	}
	public virtual void transformOrientationAnglesFromOrientationSpaceToWorldSpace(float _ospace_x, float _ospace_y){
		this.rotateOrientationVectorFromDirAngles( (int) _ospace_x, (int) _ospace_y);
	}
	public virtual void transformSimpleVectorFromOrientationSpaceToWorldSpace(SimpleVector _ospace){
		this.transformSimpleVectorFromOrientationSpaceToWorldSpace(_ospace.x, _ospace.y);
	}
	public virtual void transformSimpleVectorFromOrientationSpaceToWorldSpace(float _ospace_x, float _ospace_y){
		this.rotatePointFromDirAngles( (int) _ospace_x, (int) _ospace_y);
	}
	public virtual void transformOrientationAnglesToOrientationSpace(SimpleVector _ospace){
		this.transformOrientationAnglesToOrientationSpace( _ospace.x, _ospace.y);
	}
	public virtual void transformOrientationAnglesToOrientationSpace(float _ospace_x, float _ospace_y){
		// An orientation equal to the reference is reported as (0,1) directly, without rotating or
		// binning.
		if(this.equals(_ospace_x, _ospace_y)){
			this.Set(0F, 1F);
			return;
		}		
		// Otherwise the inverse rotation is applied; e.g. this (0,-1) in the space of (1,0) is
		// rotated by (-1,0) to (1,0).
		this.transformSimpleVectorToOrientationSpace(_ospace_x, _ospace_y);
		this.Set(GameUtils.floatToBinValue(x), GameUtils.floatToBinValue(y));
	}
	
	public virtual void transformSimpleVectorToOrientationSpace(SimpleVector _ospace){
		this.transformSimpleVectorToOrientationSpace(_ospace.x, _ospace.y);
	}
	public virtual void transformSimpleVectorToOrientationSpace(float _ospace_x, float _ospace_y){
		float x, y;
		// Negating the reference x gives the rotation that undoes rotatePointFromDirAngles(ox,
		// oy): (1,0) turns (0,1) into (1,0), and (-1,0) turns (1,0) back into (0,1). These locals
		// shadow the fields.
		x = -_ospace_x;
		y = _ospace_y;
		this.rotatePointFromDirAngles((int) x, (int) y);
	}
	
	/// <summary>
	/// Same rotation as rotatePointFromDirAngles, then each component goes through
	/// GameUtils.floatToBinValue.
	/// </summary>
	public virtual void rotateOrientationVectorFromDirAngles( int _angleX, int _angleY){
		this.rotatePointFromDirAngles(_angleX, _angleY);
		x = GameUtils.floatToBinValue(x);
		y = GameUtils.floatToBinValue(y);
	}
	
	/// <summary>
	/// Rotates this in place so that (0,1) maps onto the direction (_angleX, _angleY), for angles
	/// of -1, 0 or 1. The return value is always null.
	/// </summary>
	public virtual SimpleVector rotatePointFromDirAngles(int _angleX, int _angleY){
		SimpleVector result = this;
		float x_original_component, y_original_component, x_rotatedPoint, y_rotatedPoint, x_component, y_component;
		// With _angleX zero, (0,1) keeps the vector, (0,-1) negates it and (0,0) zeroes it; with
		// _angleY zero, _angleX 1 maps (x,y) to (y,-x), a clockwise quarter turn, and -1 the
		// opposite.
		if(_angleX == 0)
			this.Set(this.x*_angleY, this.y*_angleY);
		else if(_angleY ==0)		
			this.Set(this.y*_angleX, -this.x*_angleX);
		else{
			// Both helpers overwrite this (result is the same object), so the original components
			// are saved first and the x helper's output is saved before the y helper runs. For
			// (1,1) the x part is (c*x, -c*x) and the y part (c*y, c*y) with c = GameUtils.COS45,
			// so (0,1) becomes (c, c).
			x_original_component = this.x;
			y_original_component = this.y;
			result.Set_rotateXComponentFromDirAnglesDiagonal(_angleX, _angleY, x_original_component);
			x_rotatedPoint = this.x;
			y_rotatedPoint = this.y;
			
			result.Set_rotateYComponentFromDirAnglesDiagonal(_angleX, _angleY, y_original_component);
			
			x_component = this.x;
			y_component = this.y;
			
			this.x = x_rotatedPoint + x_component;
			this.y = y_rotatedPoint + y_component;
		}
		return null;
	}
	/// <summary>
	/// Lays the x component along the image of the x axis for each diagonal; any pair other than
	/// the first three takes the (-1,1) case.
	/// </summary>
	private void Set_rotateXComponentFromDirAnglesDiagonal(int _dirX, int _dirY, float _component_x){
		if(_dirX==1 && _dirY==1)
			this.SetFromOrientationMagnitude(1, -1, _component_x);
		else if(_dirX==1 && _dirY==-1)
			this.SetFromOrientationMagnitude(-1, -1, _component_x);
		else if(_dirX==-1 && _dirY==-1)
			this.SetFromOrientationMagnitude(-1, 1, _component_x);
		else //(_dirX==-1 && _dirY==1)
			this.SetFromOrientationMagnitude(1, 1, _component_x);
	}
	/// <summary>
	/// The y axis maps onto the direction itself, so the y component is laid along (_dirX, _dirY).
	/// </summary>
	private void Set_rotateYComponentFromDirAnglesDiagonal(int _dirX, int _dirY, float _component_y){
		this.SetFromOrientationMagnitude(_dirX, _dirY, _component_y);
	}
	
	/* OTHER OPERATIONS */
	public virtual void add(SimpleVector _other){
		this.add(_other.x,_other.y);
	}
	public virtual void add(float _x, float _y){
		this.x+=_x;
		this.y+=_y;
	}
	
	public virtual void sub(SimpleVector _other){
		this.sub(_other.x,_other.y);
	}
	public virtual void sub(float _x, float _y){
		this.add(-_x,-_y);
	}
	
	public virtual void multiply(float _k){
		this.x*=_k;
		this.y*=_k;
	}
	
	public virtual void orientation_GridRotate(int _angle){
		int index;
		// _angle is moved by a single 8 at most, so 9 becomes 1 but 17 stays 9.
		if(_angle>=8)
			_angle-=8;
		else if(_angle<=-8)
			_angle+=8;
		if(_angle==0)
			return;
		
		index = GameUtils.orientationSimpleVectorToOrientationIndex(this); // range [0,7]
		index += _angle; // range [-7,15]
		if(index>=8)
			index-=8; // range [0,7]
		else if(index<0)
			index+=8; //range[0,7]
		
		// E.g. index 1 with _angle 2 gives 3, which sets (1,0).
		this.SetFromOrientationIndex(index);
	}
	
	/* UTIL */
	
	public virtual void normalize(){
		// A zero vector divides 0 by 0 and leaves both components NaN.
		float _l = this.magnitude();
		x = x/_l;
		y = y/_l;
	}
	
	/// <summary>
	/// Squared distance avoids the square root when distances are only compared.
	/// </summary>
	public static float distPow2(SimpleVector _v1, SimpleVector _v2){
		return SimpleVector.magnitudePow2(_v1.x - _v2.x, _v1.y - _v2.y);
	}
	public virtual float distPow2To(SimpleVector _other){
		return SimpleVector.magnitudePow2(_other.x - this.x, _other.y - this.y);
	}
	
	public virtual float distPow2To(float _other_x, float _other_y){
		return SimpleVector.magnitudePow2(_other_x - this.x, _other_y - this.y);
	}
	
	public virtual float magnitudePow2(){
		return x*x + y*y;
	}
	
	public virtual float magnitude(){
		return Mathf.Sqrt(this.magnitudePow2());
	}
	
	public static float magnitudePow2(float _x, float _y){
		return _x*_x + _y*_y ;
	}
	
	public static float magnitude(float _x, float _y){
		return Mathf.Sqrt(SimpleVector.magnitudePow2(_x, _y));
	}
	
	public virtual void setMagnitude(float _m){
		this.normalize();
		x = x*_m;
		y = y*_m;
	}
	public virtual void scaleToMatchYComponent(float _y_component){
		float k;
		// Divides by the current y; a zero y gives an infinite or NaN factor.
		k = _y_component/y;
		this.multiply(k);
	}
	public virtual void scaleToMatchXComponent(float _x_component){
		float k;
		// Divides by the current x; a zero x gives an infinite or NaN factor.
		k = _x_component/x;
		this.multiply(k);
	}
	
	public virtual bool equals(SimpleVector _other){
		// Exact float comparison, with no tolerance.
		return ( (x==_other.x && y==_other.y) ? true : false);
	}
	public virtual bool equals(float _x, float _y){
		return ( (x==_x && y==_y) ? true : false);
	}
	
	/// <summary>
	/// Returns a separate instance, since the mutating methods here change the vector in place.
	/// </summary>
	public virtual SimpleVector clone(){
		return new SimpleVector(this.x, this.y);
	}
	
	public virtual Vector2 toVector2(){
		return new Vector2(x, y);
	}
	
	public virtual Vector3 toVector3(){
		return new Vector3(x, y, 0);
	}
	
	/// <summary>
	/// Lays the vector on Unity's x-z plane: y goes to z and Unity y is 0.
	/// </summary>
	public virtual Vector3 toVector3XHY(){
		return new Vector3(x, 0, y);
	}
	
	public virtual SimpleVector3 toSimpleVector3(){
		return new SimpleVector3(x,y,0);
	}
	
	public static SimpleVector fromVector2(Vector2 _vector){
		return new SimpleVector(_vector.x, _vector.y);
	}
	public static SimpleVector fromVector3XYH(Vector3 _vector){
		return new SimpleVector(_vector.x, _vector.y);
	}
	public static SimpleVector fromVector3XHY(Vector3 _vector){
		return new SimpleVector(_vector.x, _vector.z);
	}
	
	public virtual void setOrientationFromStartPosToEndPos(SimpleVector _start_pos, SimpleVector _end_pos){
		this.setOrientationFromDirXY(_end_pos.x - _start_pos.x, _end_pos.y - _start_pos.y);
	}
	public virtual void setOrientationFromStartPosToEndPos(float _start_pos_x, float _start_pos_y, float _end_pos_x, float _end_pos_y){
		this.setOrientationFromDirXY(_end_pos_x - _start_pos_x, _end_pos_y - _start_pos_y);
	}
	public virtual void setOrientationFromDirXY(SimpleVector _dir_xy){
		this.setOrientationFromDirXY(_dir_xy.x, _dir_xy.y);
	}
	public virtual void setOrientationFromDirXY(float _dir_x, float _dir_y){
		// Picks one of eight directions by ratio: a component more than twice the other wins
		// alone, otherwise both are kept. E.g. (5,2) gives (floatToBinValue(5), 0), while (3,2)
		// keeps both; (0,0) takes the last branch.
		if(Mathf.Abs(_dir_x) > 2*Mathf.Abs(_dir_y))
			this.Set(GameUtils.floatToBinValue(_dir_x), 0F);
		else if(Mathf.Abs(_dir_y) > 2 *Mathf.Abs(_dir_x))
			this.Set(0F, GameUtils.floatToBinValue(_dir_y));
		else
			this.Set(GameUtils.floatToBinValue(_dir_x), GameUtils.floatToBinValue(_dir_y));
	}
	
	
	
}
