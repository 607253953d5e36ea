/*
 * Builds and animates the customizable player avatar that is tapped through the GUI avatar camera.
 * Awake caches the skinned mesh renderer, animation and head bone, then fills the renderer's
 * material slots: slot 0 keeps the skin, slots 1 to 6 hold uniform parts, slot 7 holds the shirt
 * number and slots 8 to 12 hold the logo layers. Start attaches a hair model and dresses the
 * avatar either from a team, chosen by force_team or the game mode, or from the user's own
 * character settings. The cycle methods step one user_character setting through its range, wrap
 * it, and redraw the affected part. Update moves the avatar and plays a hair check on taps.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;
using Random=UnityEngine.Random;

[System.Serializable]
public class BuildPlayerAvatarControl : MonoBehaviour 
{		
	public Texture[] skin_textures;
	public GameObject[] hair_models_prefabs;
	public Texture[] hair_models_textures;	
	
	/// <summary>
	/// Set once the first hair model is created and never cleared, so cycleHairModel destroys the
	/// current model before instantiating the next.
	/// </summary>
	private bool has_hair_model;
	
	/// <summary>
	/// When false, Update and the cycle methods do nothing; setActivated toggles it.
	/// </summary>
	public bool activated=true;
	
	public bool allow_on_touch_animation;
	
	
	SkinnedMeshRenderer mesh_renderer;
	Animation mesh_animation;
	Transform head_bone;	
	
	GameObject hair_model;
	
	private MatchControl matchControl;
	
	/// <summary>
	/// Local position of the hair model under the head bone, applied together with a fixed (0, 270,
	/// 270) rotation.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 hair_model_location = new Vector3(1.474f, 0, -0.0210815f);
	
	
	public Vector2 speed;
	
	
	/// <summary>
	/// Index into gameControl.team_id whose team dresses the avatar in friendly mode.
	/// </summary>
	public int friendly_team=0;
	
	/// <summary>
	/// -1 means no forced team; any other value overrides the game-mode choice in Start.
	/// </summary>
	public int force_team=-1;
	
	public virtual void  Awake()
	{
		// The renderer lives on Armature/Root; the material slots set below assume it has at least
		// 13 materials.
		mesh_renderer = (SkinnedMeshRenderer) transform.Find("Armature").Find("Root").GetComponent(typeof(SkinnedMeshRenderer));
		mesh_animation = (Animation) GetComponent(typeof(Animation));
		matchControl=(MatchControl) Camera.main.GetComponent(typeof(MatchControl) );
		
		head_bone= transform.Find( "Armature/Root/Spine000/Spine001/Spine002/Spine003/Head" );
		
		// The idle stand animation loops so the check animations can fall back to it.
		mesh_animation[LanguageHandler.animation_names[LanguageHandler.ANIM_ID_HALFALERT_STAND]].wrapMode = WrapMode.Loop;
		speed=new Vector2();
		
		buildAvatarMaterials();
	}
	
	public virtual void  buildAvatarMaterials()
	{
        Material[] mats = null;
        Material m = null;
        Texture t = null;
		// Renderer.materials hands back a copy of the array, so replaced entries only take effect
		// once the array is assigned back at the end.
		mats = mesh_renderer.materials;
		
		t = (Texture) Resources.Load(LanguageHandler.UniformTexturesPath +UniformData.sombreado_uniforme_filename);
		
		// The four-channel shader is used for shirt base, shorts, socks and shoes, and the plain
		// shader for design and bisel. This matches the four or three colors that
		// setTeamUniformTexture later writes into each slot.
		mats[1]=getEmptyUniformMaterial4Ch();
		mats[2]=getEmptyUniformMaterial();
		mats[3]=getEmptyUniformMaterial();
		mats[4]=getEmptyUniformMaterial4Ch();
		mats[5]=getEmptyUniformMaterial4Ch();
		mats[6]=getEmptyUniformMaterial4Ch();
		
		mats[7]=getNumbersMaterial();
		
		// Logo layers: slot 8 takes background and shape, slots 9 to 11 take single-texture
		// layers, and slot 12 takes a vertex-color transparent layer tinted mid grey.
		mats[8]= new Material(Shader.Find( "SupremeStriker/Editor/LogoShapedBackgroundGUI" ));
		mats[9]= new Material(Shader.Find( "SupremeStriker/Mobile/ColorMap4ChGUI" ));
		mats[10]= new Material(Shader.Find( "SupremeStriker/Mobile/ColorMap4ChGUI" ));
		mats[11]= new Material(Shader.Find( "SupremeStriker/Mobile/ColorMapGUI" ));
		
		mats[12]= new Material(Shader.Find( "Mobile/Transparent/Vertex Color 4" ));
		mats[12].color=new Color(0.5f, 0.5f, 0.5f, 1f);
		
		mesh_renderer.materials = mats;
	}
	
	
	
	public virtual Material getNewLogoMaterial ()
	{
		return new Material(Shader.Find( "SupremeStriker/Mobile/Vertex Color Lit 4" ));		
	}
	
	public virtual Material getNewUniformMaterial(object _uniform_texture_name, Texture _shading_texture)
	{
        Material m = null;
        Texture t = null;
		m = new Material(Shader.Find( LanguageHandler.AvatarShader ));
		
		t = (Texture) Resources.Load(LanguageHandler.UniformTexturesPath +_uniform_texture_name);
		m.SetTexture("_BaseTex", t);
		m.SetTexture("_OverlayTex", _shading_texture );
		
		return m;
	}
	
	
	public virtual Material getEmptyUniformMaterial4Ch() 
	{
        Material m = null;
		
		m = new Material(Shader.Find( LanguageHandler.AvatarShader4Ch ));
		
		return m;
	}
	
	public virtual Material getEmptyUniformMaterial()
	{
        Material m = null;
		
		m = new Material(Shader.Find( LanguageHandler.AvatarShader ));
		
		return m;
	}	
	
	
	public virtual Material getEmptyUniformMaterial(Texture _shading_texture)
	{
        Material mat = null;
		
		mat = getEmptyUniformMaterial();
		
		mat.SetTexture("Overlay Tex", _shading_texture);
		
		return mat;
	}	
	
	
	public virtual Material getNumbersMaterial()
	{
        Material mat = null;
        Texture text = null;
		
		mat = getEmptyUniformMaterial();
		
		// Starts on the N10 number texture until updateNumberTexture picks the real number.
		text = Resources.Load(LanguageHandler.LogoNumbersPath +"N10") as Texture;
		mat.SetTexture("_BaseTex", text);
		
		return mat;
	}
	
	
	public virtual void updateNumberTexture(int _n)
	{
        Material[] mats = null;
        Texture t = null;
		
		// Out-of-range numbers are pulled in: below 1 becomes 2 and above 11 becomes 11, so 0
		// loads N2, 15 loads N11 and 7 loads N7.
		if( _n<1 )
			_n=2;
		else if( _n>11 )
			_n=11;
		
		mats = mesh_renderer.materials;
		
		t = Resources.Load(LanguageHandler.LogoNumbersPath +"N"+_n) as Texture;
		mats[7].SetTexture("_BaseTex", t);
		
		mesh_renderer.materials = mats;
	}
	
	public virtual void Start ()
	{
		// The hair model must exist first, since both the team branches and the user branch below
		// write to its material.
		updateHairModel();
		if( force_team!=-1 )
			updateAvatarTeam( force_team );
		else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_NO )
			updateAvatarTeam( matchControl.gameControl.team_id[0] );
		else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_FRIENDLY )
		    updateFriendlyTeamAvatar();
        else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015)
            updateAvatarTeam(matchControl.latam2015.user_team);
        else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
            updateAvatarTeam(matchControl.qualifiers2018.user_team);
        else
		{
			// Any other mode dresses the avatar from the user's own character. The uniform comes
			// from the team-unlock menu's team while that menu exists, otherwise from the
			// character's team.
			updateHairColor();
			updateSkinTexture();
			if( matchControl.gameControl.carrera_equipo_desbloquear_menu_handler != null )
				setUniformTexture( matchControl.gameControl.carrera_equipo_desbloquear_menu_handler.current_team );
			else
				setUniformTexture( matchControl.user_character.team );
			updateNumberTexture( matchControl.user_character.default_stats.t_shirt_number );
		}
		matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_USER_PLAYERS );
	}

	public virtual void Update ()
	{
		if( !activated )
			return;
		
		move();
		
		if( allow_on_touch_animation)
		{
			if (ClicHandler.mouseButtonJustDown())
			{									
				matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_USER_PLAYERS );
	            // Casts from the mouse position through the avatar camera; only a hit on the
	            // players layer triggers the hair check.
	            matchControl.clic_handler.calcRaycastFromInputPos( Input.mousePosition, matchControl.gameControl.gui_avatar_cam.camera);
	
	            if( matchControl.clic_handler.clicked_collider!=null )
	            {
	                if( matchControl.clic_handler.clicked_collider.gameObject.layer ==ClicHandler.CLIC_LAYER_PLAYERS )
					{
						animateCheckHair();
					}
				}
			}
		}
		
	}
	
	
	public virtual void cycleTshirtNumber()
	{
		if( !activated )
			return;
		
		
		// Numbers cycle through 2 to 11: after 11 comes 2.
		matchControl.user_character.default_stats.t_shirt_number++;
		if( matchControl.user_character.default_stats.t_shirt_number>11 )
			matchControl.user_character.default_stats.t_shirt_number=2;
		
		updateNumberTexture( matchControl.user_character.default_stats.t_shirt_number );
	}
	
	public virtual void cycleTeamPosition()
	{
		if( !activated )
			return;
		
		
		// Field position cycles through 0, 1 and 2.
		matchControl.user_character.field_position++;
		if( matchControl.user_character.field_position>2 )
			matchControl.user_character.field_position=0;	
	}
	
	
	public virtual void cycleSkin()
	{
		if( !activated )
			return;
		
		
		matchControl.user_character.skin_texture_id++;
		// Wraps to 0 past the last skin texture; updateSkinTexture also refreshes hair model 9 so
		// it matches the new skin.
		if( matchControl.user_character.skin_texture_id == skin_textures.Length )
			matchControl.user_character.skin_texture_id = 0;
		
		updateSkinTexture();
		
		animateCheckSkin();
	}
	
	
	public virtual void cycleHairModel()
	{
		if( !activated )
			return;
		
		// Removes the current hair before the next is created, otherwise models would pile up on
		// the head bone.
		if( has_hair_model )
			Destroy(hair_model);
		
		matchControl.user_character.hair_model_id++;
		if( matchControl.user_character.hair_model_id == hair_models_prefabs.Length )
			matchControl.user_character.hair_model_id = 0;
		
		updateHairModel();
		// A new model comes with a fresh material, so the color is reapplied.
		updateHairColor();
		
		animateCheckHair();
	}
	
	
	public virtual void cycleHairColor()
	{		
		if( !activated )
			return;
		
		matchControl.user_character.hair_color_id++;
		if( matchControl.user_character.hair_color_id == Teams.hair_color.Length )
			matchControl.user_character.hair_color_id = 0;
		
		// Hair model 9 takes a texture chosen by skin instead of a color, so the color change is
		// stored but not shown.
		if( matchControl.user_character.hair_model_id != 9 )
			updateHairColor();	
	}
	
	
	public virtual void updateHairModel()
	{		
		// Only career mode uses the user's chosen hair model and texture; every other mode uses
		// entry 0.
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
		    hair_model = (GameObject) UnityEngine.Object.Instantiate(hair_models_prefabs[matchControl.user_character.hair_model_id]);
	    else
			hair_model = (GameObject) UnityEngine.Object.Instantiate(hair_models_prefabs[0]);
		
		has_hair_model=true;
		
		hair_model.transform.parent=head_bone;
		
		hair_model.transform.localPosition = hair_model_location;
		hair_model.transform.localRotation = Quaternion.Euler( new Vector3(0, 270, 270) );
		
		
		Material[] mats = new Material[1];
		mats[0] = new Material( Shader.Find(LanguageHandler.PlayersHairShaderBuildPlayer) );
		
	    if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
			mats[0].mainTexture = hair_models_textures[matchControl.user_character.hair_model_id];
	    else
			mats[0].mainTexture = hair_models_textures[0];
		
		((MeshRenderer)this.hair_model.transform.GetComponent(typeof(MeshRenderer))).materials = mats;
	}
	
	
	public virtual void updateFriendlyTeamAvatar()
	{
		updateAvatarTeam( matchControl.gameControl.team_id[ friendly_team ] );
	}
	
	public virtual void updateAvatarTeam(int _team)
	{
        Teams teams_script = null;
        PlayerStats team_player_stats = null;
		
		teams_script = (Teams) matchControl.gameObject.GetComponent(typeof(Teams));
		
		team_player_stats=Teams.getPlayerStats( _team, -1 );
		
		// Outside career mode the team's stats also set hair color and skin; in career mode the
		// user's own look is kept and only the uniform changes.
		if( matchControl.gameControl.game_mode != GameControl.GAME_MODE_CARRERA )
		{
			setHairColor( team_player_stats.hair_color_id );
			setSkinTexture( team_player_stats.skin );
		}
		
		setTeamUniformTexture(_team);
	}
	
	public virtual void updateHairColor()
	{
        Texture ht = null;
		// In career mode, hair model 9 gets one of four hair textures picked by skin_texture_id 0
		// to 3, and other models are tinted from Teams.hair_color. Modes other than career and
		// friendly leave the hair as it is.
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
		{
			if( matchControl.user_character.hair_model_id==9 )
			{
				if( matchControl.user_character.skin_texture_id==0 )
					ht = Resources.Load(LanguageHandler.HairTexuresPath +"CabelloA") as Texture;
				else if( matchControl.user_character.skin_texture_id==1 )
					ht = Resources.Load(LanguageHandler.HairTexuresPath +"CabelloB") as Texture;
				else  if( matchControl.user_character.skin_texture_id==2 )
					ht = Resources.Load(LanguageHandler.HairTexuresPath +"CabelloC") as Texture;
				else  if( matchControl.user_character.skin_texture_id==3 )
					ht = Resources.Load(LanguageHandler.HairTexuresPath +"CabelloD") as Texture;
				
				((MeshRenderer)this.hair_model.transform.GetComponent(typeof(MeshRenderer))).material.mainTexture=ht;
			}
			else
				((MeshRenderer)this.hair_model.transform.GetComponent(typeof(MeshRenderer))).materials[0].color=Teams.hair_color[matchControl.user_character.hair_color_id];
		}
		else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_FRIENDLY )
		{
			((MeshRenderer)this.hair_model.transform.GetComponent(typeof(MeshRenderer))).materials[0].color=Teams.hair_color[matchControl.user_character.hair_color_id];
		}
	}
	
	public virtual void setHairColor(int _hair_color_index)
	{
		((MeshRenderer)this.hair_model.transform.GetComponent(typeof(MeshRenderer))).materials[0].color=Teams.hair_color[_hair_color_index];
	}
	
	public virtual void updateSkinTexture()
	{		
		
		setSkinTexture(matchControl.user_character.skin_texture_id);
		
		// Hair model 9 takes its texture from the skin, so it must be refreshed too.
		if( matchControl.user_character.hair_model_id==9 )
			updateHairColor();
	}
	
	
	public virtual void setSkinTexture(int _skin_texture_id)
	{
        Material[] mats = null;
		
		mats = mesh_renderer.materials;
		mats[0].mainTexture = skin_textures[_skin_texture_id];
		
		mesh_renderer.materials = mats;
	}
	
	public virtual void setUniformTexture(int _team_id)
	{
		setTeamUniformTexture( _team_id );
	}
	
	
	public virtual void setTeamUniformTexture(int _team_id)
	{
        Teams teams_script = null;
        LogoData logo_data = null;
        Material[] mats = null;
        UniformData[] udatas = null;
        Texture2D t = null;
		int i=default(int);
        
		i=0;
		
		// Team -1 falls back to team 0. Only the first kit in the team's uniform list is used,
		// since i stays 0.
		if( _team_id==-1 )
			_team_id=0;
		
		teams_script = (Teams) matchControl.gameObject.GetComponent ( typeof(Teams) );
		
		udatas=Teams.getTeamUniformDataList(_team_id);
		
		mats=mesh_renderer.materials;
		
		// Each uniform part loads its texture by index into a filename table and gets three or
		// four colors; slot 1 is the shirt base.
		t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.tshirt_base_texture_filenames[ udatas[ i ].tshirt_base_id ]);
		mats[1].SetTexture("_BaseTex", t);
		mats[1].SetColor("_Color1", udatas[i].color01);
		mats[1].SetColor("_Color2", udatas[i].color02);
		mats[1].SetColor("_Color3", udatas[i].color03);
		mats[1].SetColor("_Color4", udatas[i].color04);	
		
		// A design id of -1 means no design: the texture is cleared and all three colors are set
		// to the transparent color.
		if( udatas[ i ].tshirt_design_id!=-1 )
		{
			t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.tshirt_design_texture_filenames[ udatas[ i ].tshirt_design_id ]);
			
			mats[2].SetColor("_Color1", udatas[i].color11);
		    mats[2].SetColor("_Color2", udatas[i].color12);
		    mats[2].SetColor("_Color3", udatas[i].color13);
		}
		else
		{
			t=null;
            
			mats[2].SetColor("_Color1", UniformData.TRANSP_COLOR);
		    mats[2].SetColor("_Color2", UniformData.TRANSP_COLOR);
		    mats[2].SetColor("_Color3", UniformData.TRANSP_COLOR);
		}
		mats[2].SetTexture("_BaseTex", t);
		
		t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.tshirt_bisel_texture_filenames[ udatas[ i ].thirt_bisel_id ]);
		mats[3].SetTexture("_BaseTex", t);
		mats[3].SetColor("_Color1", udatas[i].color21);
		mats[3].SetColor("_Color2", udatas[i].color22);
		mats[3].SetColor("_Color3", udatas[i].color23);
		
		t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.shorts_texture_filenames[ udatas[ i ].shorts_id ]);
		mats[4].SetTexture("_BaseTex", t);
		mats[4].SetColor("_Color1", udatas[i].color31);
		mats[4].SetColor("_Color2", udatas[i].color32);
		mats[4].SetColor("_Color3", udatas[i].color33);
		mats[4].SetColor("_Color4", udatas[i].color34);
		
		t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.socks_texture_filenames[ udatas[ i ].socks_id ]);
		mats[5].SetTexture("_BaseTex", t);
		mats[5].SetColor("_Color1", udatas[i].color41);
		mats[5].SetColor("_Color2", udatas[i].color42);
		mats[5].SetColor("_Color3", udatas[i].color43);
		mats[5].SetColor("_Color4", udatas[i].color44);
		
		t = (Texture2D) Resources.Load( LanguageHandler.UniformTexturesPath +UniformData.shoes_texture_filenames[ udatas[ i ].shoes_id ]);
		mats[6].SetTexture("_BaseTex", t);
		mats[6].SetColor("_Color1", udatas[i].color51);
		mats[6].SetColor("_Color2", udatas[i].color52);
		mats[6].SetColor("_Color3", udatas[i].color53);
		mats[6].SetColor("_Color4", udatas[i].color54);
		
		// Slot 7 keeps the number texture from updateNumberTexture and only takes the kit's number
		// colors.
		mats[7].SetColor("_Color1", udatas[i].numbers01_color);
		mats[7].SetColor("_Color2", udatas[i].numbers02_color);
		mats[7].SetColor("_Color3", udatas[i].numbers03_color);
		
		
		logo_data = Teams.getTeamLogoData( _team_id );
		
		// Logo textures are loaded before colors, and the kit's logo offset is applied last, onto
		// the same array that is then assigned back.
		LogoData.loadBackgroundTexture( mats, logo_data, true );
		LogoData.loadShapeTexture( mats, logo_data, true );
		LogoData.loadCrestTexture( mats, logo_data, true );
		LogoData.loadEmblemOrTypeTexture( mats, logo_data, true );
		LogoData.loadPictureTexture( mats, logo_data, true );
		
		LogoData.loadBackgroundColors( mats, logo_data, true );
		LogoData.loadShapeColors( mats, logo_data, true );
		LogoData.loadCrestColors( mats, logo_data, true );
		LogoData.loadEmblemOrTypeColors( mats, logo_data, true );
		
		applyLogoOffset( mats, udatas, i );
		
		mesh_renderer.materials = mats;
	}
	
	
	/// <summary>
	/// Moves every logo layer by the kit's logo translation: both textures of slot 8, _BaseTex of
	/// slots 9 to 11 and the main texture of slot 12. Existing offsets are fully replaced, e.g. a
	/// translation of (0.1, -0.05) gives each layer an offset of exactly (0.1, -0.05).
	/// </summary>
	public virtual void applyLogoOffset(Material[] _materials, UniformData[] _uniform_data_list, int _kit_index)
	{
		int ml=default(int);
        Vector2 v=default(Vector2);
        Vector2 picture_offset=default(Vector2);
		
		v = _materials[8].GetTextureOffset("_BackgroundTex");
		v.x = _uniform_data_list[_kit_index].logo_translation_x;
		v.y = _uniform_data_list[_kit_index].logo_translation_y;
		_materials[8].SetTextureOffset("_BackgroundTex", v);
		_materials[8].SetTextureOffset("_ShapeTex", v);
		for( ml = 9; ml<12; ml++ )
			_materials[ml].SetTextureOffset("_BaseTex", v);
		picture_offset = _materials[12].mainTextureOffset;
		picture_offset.x= _uniform_data_list[_kit_index].logo_translation_x;
		_materials[12].mainTextureOffset = picture_offset;
		picture_offset = _materials[12].mainTextureOffset;
		picture_offset.y= _uniform_data_list[_kit_index].logo_translation_y;
		_materials[12].mainTextureOffset = picture_offset;
	}
	
	//!////////////////////////////////////////////////////////////////
	//! ANIMACIONES
	//!////////////////////////////////////////////////////////////////
	
	public virtual void animateCheckHair()
	{
		// Only interrupts the looping idle stand; if another clip, such as the one
		// animateCreatePlayerDone plays, is running, the call does nothing. After a 0.3 second
		// cross-fade the idle clip is queued to resume.
		if(mesh_animation.animation.IsPlaying( LanguageHandler.animation_names[LanguageHandler.ANIM_ID_HALFALERT_STAND] ))
		{			
			mesh_animation.animation.CrossFade("HALFALERT_STAND_CHECK_HAIR", 0.3f);
			mesh_animation.animation.PlayQueued( LanguageHandler.animation_names[LanguageHandler.ANIM_ID_HALFALERT_STAND]);
		}
	}
	
	
	public virtual void animateCheckSkin()
	{
		if(mesh_animation.animation.IsPlaying( LanguageHandler.animation_names[LanguageHandler.ANIM_ID_HALFALERT_STAND] ))
		{		
			mesh_animation.animation.CrossFade("HALFALERT_STAND_CHECK_SKIN", 0.3f);
			mesh_animation.animation.PlayQueued( LanguageHandler.animation_names[LanguageHandler.ANIM_ID_HALFALERT_STAND]);
		}
	}
	
	
	public virtual void animateCreatePlayerDone()
	{
		mesh_animation.animation.Play("SHOOT_R_CINEMATIC");
	}
	
	public virtual void setActivated(bool _act)
	{
		activated=_act;
	}
	
	public virtual float posX()
	{
		return this.transform.position.x;
	}

	public virtual float posY()
	{
		// The avatar moves on the ground plane, so its second coordinate is world z.
		return this.transform.position.z;
	}
		
	public virtual void setAnimation(int _animation_id)	
	{
		mesh_animation.animation.Play( LanguageHandler.animation_names[_animation_id]);
	}
	
	public virtual void setSpeed(float _speed_x, float _speed_y)
	{
		speed.x=_speed_x;
		speed.y=_speed_y;
	}
	
	/// <summary>
	/// Integrates speed every frame on x and z; e.g. speed (2, 0) at 0.02 seconds per frame moves x
	/// by 0.04.
	/// </summary>
	public virtual void move()
	{
		Vector3 pos = this.transform.position;
		pos.x+=Time.deltaTime*speed.x;
		this.transform.position = pos;
		pos = this.transform.position;
		pos.z+=Time.deltaTime*speed.y;
		this.transform.position = pos;
	}
}
