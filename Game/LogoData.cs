using UnityEngine;

// Datos del logo (escudo) de un equipo o de una liga. El logo se arma por capas:
//   0: fondo (background)      -> colores color11..color13 (mapa de 3 colores)
//   1: forma (shape)           -> colores color01..color03, su alfa recorta el fondo
//   2: escudo (crest)          -> colores color31..color34 (mapa de 4 colores), opcional (-1)
//   3: emblema o tipo          -> colores color21..color24; el tipo (type) tiene prioridad sobre el emblema, opcionales (-1)
//   4: imagen (picture)        -> sin colores, opcional (-1)
// (ver MatchControl.buildPixelsArrayLogo)
//
// Materiales de un logo (CarreraEquipoCambiarMenuHandler.createLogoMaterials y los del avatar desde el 8):
//   +0 LogoShapedBackground (fondo + forma), +1 ColorMap4Ch (escudo), +2 ColorMap4Ch (emblema),
//   +3 ColorMap (tipo), +4 Vertex Color (imagen)
[System.Serializable]
public class LogoData
{
	// Texturas para elegir (se cargan con el prefijo "LF" para el logo grande o "LC" para el uniforme)
	public static string[] background_texture_filenames = { "Fondo001", "Fondo002", "Fondo003", "Fondo004", "Fondo005",
		"Fondo006", "Fondo007", "Fondo008", "Fondo009", "Fondo010" };
	public static string[] shape_texture_filenames = { "Forma001", "Forma002", "Forma003", "Forma004", "Forma005",
		"Forma006", "Forma007", "Forma008", "Forma009" };
	public static string[] crest_texture_filenames = { "Escudo001", "Escudo002", "Escudo003", "Escudo004", "Escudo005",
		"Escudo006", "Escudo007", "Escudo008", "Escudo009" };
	public static string[] emblem_texture_filenames = { "Emblema001", "Emblema002", "Emblema003", "Emblema004", "Emblema005",
		"Emblema006", "Emblema007", "Emblema008", "Emblema009", "Emblema010" };
	public static string[] type_texture_filenames = { "Tipo001", "Tipo002", "Tipo003", "Tipo004", "Tipo005",
		"Tipo006", "Tipo007", "Tipo008", "Tipo009" };
	public static string[] picture_texture_filenames = { "Imagen001", "Imagen002", "Imagen003", "Imagen004", "Imagen005" };

	public static string BIG_LOGO_PREFFIX = "LF";
	public static string UNIFORM_LOGO_PREFFIX = "LC";

	// Primer material del logo en los materiales del uniforme (BuildPlayerAvatarControl)
	public static int UNIFORM_MATERIALS_OFFSET = 8;

	// forma
	public int shape_id;
	public Color color01;
	public Color color02;
	public Color color03;

	// fondo
	public int background_id;
	public Color color11;
	public Color color12;
	public Color color13;

	// emblema o tipo
	public int emblem_id;
	public int type_id;
	public Color color21;
	public Color color22;
	public Color color23;
	/// <summary>
	/// The constructor never sets color24, so every constructed logo keeps this default unless it
	/// is assigned later.
	/// </summary>
	public Color color24 = UniformData.TRANSP_COLOR;

	// escudo e imagen
	public int crest_id;
	public int picture_id;
	public Color color31;
	public Color color32;
	public Color color33;
	public Color color34;

	public LogoData(
		int _shape_id, Color _color01, Color _color02, Color _color03,
		int _background_id, Color _color11, Color _color12, Color _color13,
		int _emblem_id, int _type_id, Color _color21, Color _color22, Color _color23,
		int _crest_id, int _picture_id, Color _color31, Color _color32, Color _color33, Color _color34)
	{
		shape_id = _shape_id;
		color01 = _color01;
		color02 = _color02;
		color03 = _color03;

		background_id = _background_id;
		color11 = _color11;
		color12 = _color12;
		color13 = _color13;

		emblem_id = _emblem_id;
		type_id = _type_id;
		color21 = _color21;
		color22 = _color22;
		color23 = _color23;

		crest_id = _crest_id;
		picture_id = _picture_id;
		color31 = _color31;
		color32 = _color32;
		color33 = _color33;
		color34 = _color34;
	}

	//******************************************************
	//   Textura del logo (menus: tablas, info de carrera)
	//******************************************************
	// Arma los pixeles del logo del equipo (o de la liga) en _matchControl y los copia a la textura
	public static void buildLogoTexture(Texture2D _texture, int _logo_id, MatchControl _matchControl, bool _for_uniform, bool _league_logo)
	{
		// buildPixelsArrayLogo fills pixels_array_uniform_logo, which must have exactly
		// width*height entries for this texture. The callers use 256x256 textures.
		_matchControl.buildPixelsArrayLogo(_logo_id, _for_uniform, _league_logo);
		_texture.SetPixels(_matchControl.pixels_array_uniform_logo, 0);
		// Apply(true) also rebuilds the mipmaps from level 0, so the copy and the Apply must both
		// happen before the array is cleared.
		_texture.Apply(true);
		_matchControl.pixels_array_uniform_logo = null;
	}

	//******************************************************
	//   Logo en materiales (shaders del logo)
	//******************************************************
	public static int getMaterialsOffset(bool _for_uniform)
	{
		// Uniform logo materials start at 8, so layer k is at material 8 + k; menu logos start at
		// 0.
		return _for_uniform ? UNIFORM_MATERIALS_OFFSET : 0;
	}

	public static Texture2D loadLogoTexture(string _filename, bool _for_uniform)
	{
		if (_for_uniform)
			return Resources.Load(LanguageHandler.LogoTexturesPath + UNIFORM_LOGO_PREFFIX + _filename) as Texture2D;
		// For example, "Fondo001" loads BigLogosTexturesPath + "LFFondo001" here, or
		// LogoTexturesPath + "LCFondo001" for the uniform.
		return Resources.Load(LanguageHandler.BigLogosTexturesPath + BIG_LOGO_PREFFIX + _filename) as Texture2D;
	}

	public static void loadBackgroundTexture(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		// Background and shape have no -1 check; their ids must index the filename arrays, 0..9
		// for background and 0..8 for shape.
		_materials[getMaterialsOffset(_for_uniform)].SetTexture("_BackgroundTex", loadLogoTexture(background_texture_filenames[_logo.background_id], _for_uniform));
	}

	public static void loadShapeTexture(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		_materials[getMaterialsOffset(_for_uniform)].SetTexture("_ShapeTex", loadLogoTexture(shape_texture_filenames[_logo.shape_id], _for_uniform));
	}

	public static void loadCrestTexture(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Texture2D t = null;
		if (_logo.crest_id != -1)
			t = loadLogoTexture(crest_texture_filenames[_logo.crest_id], _for_uniform);
		// A crest id of -1 sets a null texture, which also clears one left by an earlier logo on
		// the same material.
		_materials[getMaterialsOffset(_for_uniform) + 1].SetTexture("_BaseTex", t);
	}

	// El tipo tiene prioridad sobre el emblema; el material que no se usa queda sin textura
	public static void loadEmblemOrTypeTexture(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Texture2D emblem = null;
		Texture2D type = null;
		if (_logo.type_id != -1)
			type = loadLogoTexture(type_texture_filenames[_logo.type_id], _for_uniform);
		else if (_logo.emblem_id != -1)
			emblem = loadLogoTexture(emblem_texture_filenames[_logo.emblem_id], _for_uniform);
		// Both materials are set on every call, so the unused one never keeps a texture from an
		// earlier logo.
		_materials[getMaterialsOffset(_for_uniform) + 2].SetTexture("_BaseTex", emblem);
		_materials[getMaterialsOffset(_for_uniform) + 3].SetTexture("_BaseTex", type);
	}

	public static void loadPictureTexture(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Texture2D t = null;
		if (_logo.picture_id != -1)
			t = loadLogoTexture(picture_texture_filenames[_logo.picture_id], _for_uniform);
		// The picture material uses mainTexture rather than a named shader property.
		_materials[getMaterialsOffset(_for_uniform) + 4].mainTexture = t;
	}

	public static void loadBackgroundColors(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		// Background and shape share material +0, each filling its own color properties.
		Material m = _materials[getMaterialsOffset(_for_uniform)];
		m.SetColor("_BackgroundColor1", _logo.color11);
		m.SetColor("_BackgroundColor2", _logo.color12);
		m.SetColor("_BackgroundColor3", _logo.color13);
	}

	public static void loadShapeColors(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Material m = _materials[getMaterialsOffset(_for_uniform)];
		m.SetColor("_ShapeColor1", _logo.color01);
		m.SetColor("_ShapeColor2", _logo.color02);
		m.SetColor("_ShapeColor3", _logo.color03);
	}

	public static void loadCrestColors(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Material m = _materials[getMaterialsOffset(_for_uniform) + 1];
		m.SetColor("_Color1", _logo.color31);
		m.SetColor("_Color2", _logo.color32);
		m.SetColor("_Color3", _logo.color33);
		m.SetColor("_Color4", _logo.color34);
	}

	public static void loadEmblemOrTypeColors(Material[] _materials, LogoData _logo, bool _for_uniform)
	{
		Material emblem = _materials[getMaterialsOffset(_for_uniform) + 2];
		Material type = _materials[getMaterialsOffset(_for_uniform) + 3];
		emblem.SetColor("_Color1", _logo.color21);
		emblem.SetColor("_Color2", _logo.color22);
		emblem.SetColor("_Color3", _logo.color23);
		emblem.SetColor("_Color4", _logo.color24);
		// The type material gets only three colors; color24 goes only to the emblem material.
		type.SetColor("_Color1", _logo.color21);
		type.SetColor("_Color2", _logo.color22);
		type.SetColor("_Color3", _logo.color23);
	}
}
