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
		publicidad_material.mainTextureScale = new Vector2(1, StadiumAdvertRotator.YOFFSET_STEP);
		// una sola malla para todas las vallas: un solo StadiumAdvertRotator (current_advert es estatico)
		valla = newObject("Publicidad", estadio);
		mesh_renderer = (MeshRenderer)valla.AddComponent(typeof(MeshRenderer));
		mesh_renderer.sharedMaterial = publicidad_material;
		valla.AddComponent(typeof(StadiumAdvertRotator));
		estadio.SetActive(true);
		return estadio;
	}
}
