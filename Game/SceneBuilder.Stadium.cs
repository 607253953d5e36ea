using UnityEngine;

// El estadio de la escena: las vallas de publicidad alrededor de la cancha (una malla). Su material lleva la textura de los
// anunciantes que LoadStadiumAdvert baja del servidor (advertisement_stadium_texture, un anuncio cada octavo de
// alto) y StadiumAdvertRotator la va girando de un anunciante al siguiente durante el partido.
public partial class SceneBuilder
{
	// se crea despues de CAM: StadiumAdvertRotator busca MatchControl en la camara principal al despertar
	public static GameObject buildStadium(LoadStadiumAdvert _load_stadium_advert)
	{
		GameObject estadio, valla;
		Material publicidad_material;
		MeshRenderer mesh_renderer;

		estadio = newObject("Estadio", null);
		publicidad_material = new Material(Shader.Find("Diffuse"));
		publicidad_material.name = "Publicidad";
		publicidad_material.mainTexture = _load_stadium_advert.advertisement_stadium_texture;
		// The material shows only a YOFFSET_STEP-tall band of the texture, so one advert at a
		// time. Which band is shown is left to StadiumAdvertRotator.
		publicidad_material.mainTextureScale = new Vector2(1, StadiumAdvertRotator.YOFFSET_STEP);
		// una sola malla para todas las vallas: un solo StadiumAdvertRotator (current_advert es estatico)
		valla = newObject("Publicidad", estadio);
		mesh_renderer = (MeshRenderer)valla.AddComponent(typeof(MeshRenderer));
		mesh_renderer.sharedMaterial = publicidad_material;
		valla.AddComponent(typeof(StadiumAdvertRotator));
		// Activating here runs StadiumAdvertRotator's Awake, so the camera object must already be
		// active and tagged; loadScene calls this only after cam.SetActive(true).
		estadio.SetActive(true);
		return estadio;
	}

	// el publico (MatchControl.createCrowd): una tribuna a cada lado de la cancha (CrowdControl, con CrowdOptionsHandler
	// sobre ellas), cada una con una malla de asientos (un vertice por persona) donde su emisor (CrowdCharactersEmmiter)
	// sienta las particulas de la gente; el flash de las camaras y las banderas de cada equipo (BanderaAnimator, con los
	// materiales que createCrowd pinta del color del equipo)
	public static void configCrowd(MatchControl _mc)
	{
		GameObject p, emisor, tribuna;
		ParticleSystem gente;
		CrowdControl crowd_control;

		emisor = newPrefab("prefab_crowd_character_emmiter");
		gente = (ParticleSystem)emisor.AddComponent(typeof(ParticleSystem));
		// Emission is off, speed is zero and lifetime has no limit, so the people the emitter
		// places stay where they are seated and never expire. Both stands share this one emitter,
		// and maxParticles caps the total.
		gente.enableEmission = false;
		gente.startSpeed = 0;
		gente.startLifetime = float.MaxValue;
		gente.maxParticles = 10000;
		emisor.AddComponent(typeof(CrowdCharactersEmmiter));

		p = newPrefab("prefab_crowd");
		p.AddComponent(typeof(CrowdOptionsHandler));
		for (int i = 0; i < 2; i++)
		{
			tribuna = newObject(i == 0 ? "Tribuna01" : "Tribuna02", p);
			// For i = 0 the stand sits at x = -(FIELD_HALF_WIDTH + 12) with yaw 90; for i = 1 it
			// sits at +(FIELD_HALF_WIDTH + 12) with yaw -90. The two stands mirror each other
			// across the field.
			tribuna.transform.position = new Vector3((2 * i - 1) * (MatchControl.FIELD_HALF_WIDTH + 12), 0, 0);
			tribuna.transform.rotation = Quaternion.Euler(0, 90 - 180 * i, 0);
			((MeshFilter)tribuna.AddComponent(typeof(MeshFilter))).sharedMesh = seatsMesh(40, 8, 2.5f, 0.8f, 0.5f);
			tribuna.AddComponent(typeof(MeshRenderer));
			crowd_control = (CrowdControl)tribuna.AddComponent(typeof(CrowdControl));
			crowd_control.prefab_crowd_character_emmiter = emisor;
			crowd_control.crowd_characters_population_percent[0] = 1;
			crowd_control.total_width = 100;
			crowd_control.total_length = 6.4f;
			crowd_control.total_height = 4;
			crowd_control.num_blocks_x = 4;
			crowd_control.num_blocks_y = 1;
			crowd_control.blocks_spacing_x = 2.5f;
			crowd_control.blocks_spacing_y = 0.8f;
			crowd_control.num_people_in_block_row = 10;
			crowd_control.num_people_in_block_col = 8;
		}
		_mc.prefab_crowd = p;
		_mc.prefab_flash = newPrefab("prefab_flash");
		_mc.prefab_flash.AddComponent(typeof(ParticleSystem));

		_mc.bandera_tribuna01a_material = new Material(Shader.Find("Diffuse"));
		_mc.bandera_tribuna01b_material = new Material(Shader.Find("Diffuse"));
		_mc.bandera_tribuna02a_material = new Material(Shader.Find("Diffuse"));
		_mc.bandera_tribuna02b_material = new Material(Shader.Find("Diffuse"));
		_mc.prefab_flags = flagsPrefab("prefab_flags", _mc.bandera_tribuna01a_material, _mc.bandera_tribuna01b_material);
		_mc.prefab_flags2 = flagsPrefab("prefab_flags2", _mc.bandera_tribuna02a_material, _mc.bandera_tribuna02b_material);
	}

	// los asientos de una tribuna en su espacio: _filas filas de _por_fila personas a lo ancho (x), cada fila mas atras (z)
	// y mas alta (y)
	public static Mesh seatsMesh(int _por_fila, int _filas, float _dist_x, float _dist_z, float _subida)
	{
		Mesh mesh = new Mesh();
		// If either count is zero, the mesh has no vertices.
		Vector3[] asientos = new Vector3[_por_fila * _filas];
		for (int f = 0; f < _filas; f++)
			for (int k = 0; k < _por_fila; k++)
				asientos[f * _por_fila + k] = new Vector3((k - 0.5f * (_por_fila - 1)) * _dist_x, f * _subida, f * _dist_z);
		mesh.vertices = asientos;
		return mesh;
	}

	// dos banderas animadas (cuadros de 4x4 en su textura), una con cada material
	public static GameObject flagsPrefab(string _name, Material _material_a, Material _material_b)
	{
		GameObject p = newPrefab(_name);
		Material[] materiales = { _material_a, _material_b };
		for (int i = 0; i < 2; i++)
		{
			GameObject bandera = newObject("Bandera" + i, p);
			((MeshRenderer)bandera.AddComponent(typeof(MeshRenderer))).sharedMaterial = materiales[i];
			BanderaAnimator animator = (BanderaAnimator)bandera.AddComponent(typeof(BanderaAnimator));
			// The animator uses the same material the renderer shares, so any change it makes
			// shows on every flag that uses that material.
			animator.banderin_material = materiales[i];
			animator.base_delay = 0.1f;
			// Flags start at frames 0 and 5 of the 16, so the two never wave in step.
			animator.start_frame = 5 * i;
		}
		return p;
	}
}
