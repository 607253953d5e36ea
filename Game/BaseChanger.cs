using UnityEngine;

/* class, with the aim of providing an instance that may be used for changing the base of a given 2d vector */
[System.Serializable]
public class BaseChanger {

	/// <summary>
	/// Normalized by the constructors; createPbe uses FW and R as the columns of the matrix that
	/// maps basis coordinates back to world coordinates.
	/// </summary>
	public Vector2 new_base_FW;
	public Vector2 new_base_R;

	/// <summary>
	/// Static: all instances share Peb and Pbe, so each new BaseChanger replaces the matrices that
	/// every instance converts with.
	/// </summary>
	[System.NonSerialized]
	public static float[] Peb = new float[4]; //Cambio de Base, Peb = Matriz de cambio de base de basis_b a basis_e, y Pbe = Matriz Inversa de Peb
	[System.NonSerialized]
	public static float[] Pbe = new float[4];

	//matrix builder: Doesn't implement munch of nothing, but constructs an array of floats.
	[System.NonSerialized]
	public static float[] M_builder = new float[8];


	public BaseChanger(Vector2 _new_base_fw)
	{
		//will use the given vector as the unit z direction. The unit x will be the given x rotated -90degrees (or +270 degreess)
		new_base_FW = _new_base_fw;
		// R is FW turned a quarter turn clockwise: FW (0,1) gives R (1,0).
		new_base_R = new Vector2(_new_base_fw.y, -_new_base_fw.x);

		new_base_FW.Normalize();
		new_base_R.Normalize();

		buildPeb();
	}
	
	public BaseChanger(Vector2 _new_base_fw, Vector2 _new_base_R)
	{
		//In the case of constructing with the two parameters, it is important to be sure that these vectors are ortogonals...
		
		new_base_FW = _new_base_fw;
		new_base_R = _new_base_R;
		
		new_base_FW.Normalize();
		new_base_R.Normalize();
		
		buildPeb();
	}
	

	public virtual void convertToB(SimpleVector _vector)
	{//dynamically
		float he, ve;
		
		he = _vector.x;
		ve = _vector.y;
		
		_vector.x = Peb[0]*he + Peb[1]*ve;
		_vector.y = Peb[2]*he + Peb[3]*ve;
	}

	/// <summary>
	/// _tgt.x is written before _src is read again, so _tgt and _src must be different objects; the
	/// one-argument overload converts in place.
	/// </summary>
	public virtual void convertToB(SimpleVector _tgt, SimpleVector _src)
	{
		_tgt.x = Peb[0]*_src.x + Peb[1]*_src.y;
		_tgt.y = Peb[2]*_src.x + Peb[3]*_src.y;
	}
	
	public virtual void convertFromB(SimpleVector _tgt, SimpleVector _src)
	{//dynamically
		
		_tgt.x = Pbe[0] * _src.x + Pbe[1] * _src.y;
		_tgt.y = Pbe[2] * _src.x + Pbe[3] * _src.y;
	}
	
	// Build_Peb construye la matriz de cambio de base de basis_b a basis_e - Es solo necesario cambiar la base una vez.
	public virtual void buildPeb()
	{
		
		// Gauss-Jordan on rows (FW.y R.y | 0 1) and (FW.x R.x | 1 0); the right half ends as the
		// inverse of Pbe. Example: FW (0,1) and R (1,0) give Peb (0,1,1,0), so (3,5) becomes x 5
		// along FW and y 3 along R.
		startBuildingPeb();
		// A zero first pivot is fixed by adding row 1. FW and R must be nonzero and not parallel,
		// or a later pivot is 0 and the division below fails.
		if (M_builder[0] == 0f) addMultpliedRow(0, 1, 1f);
		multRow(0, 1/M_builder[0]);
		addMultpliedRow(1, 0, -M_builder[4]);
		multRow(1, 1/M_builder[5]);
		addMultpliedRow(0, 1, -M_builder[1]);
		
		MBuilderToPeb();
		createPbe();
	}
	
	//Auxiliares
	public virtual void startBuildingPeb()
	{

		M_builder[0] = new_base_FW.y;
		M_builder[1] = new_base_R.y;
		M_builder[2] = 0;
		M_builder[3] = 1;
		
		M_builder[4] = new_base_FW.x;
		M_builder[5] = new_base_R.x;
		M_builder[6] = 1;
		M_builder[7] = 0;
	}
	
	public virtual void multRow(int _row, float _factor)
	{
		int i;
		
		for(	i = 0;	i < 4;	i++	) M_builder[4*_row + i] = M_builder[4*_row + i] * _factor;
	}
	
	public virtual void addMultpliedRow(int _dest_row, int _src_row, float _factor)
	{
		int i;
		
		for(	i = 0;	i < 4;	i++	) M_builder[4*_dest_row + i] = M_builder[4*_dest_row + i] + _factor * M_builder[4*_src_row + i];
	}
	
	public virtual void MBuilderToPeb(){
		Peb[0] = M_builder[2];
		Peb[1] = M_builder[3];
		Peb[2] = M_builder[6];
		Peb[3] = M_builder[7];
	}

	public virtual void createPbe ()
	{
		Pbe[0] = new_base_FW.x;
		Pbe[1] = new_base_R.x;
		Pbe[2] = new_base_FW.y;
		Pbe[3] = new_base_R.y;
	}


}
