/*
 * Builds player uniform and team or league logo textures as flat colour arrays by stacking
 * colour-mapped texture layers, and runs the per-frame match logic, replay playback, end-of-half
 * checks and immediate-mode GUI. The logo work shares pixels_array_uniform_logo:
 * buildPixelsArrayLogo fills it, scalePixelsArrayTeamLogoTo256 shrinks it to 256x256, and
 * translateLogoToUniformPosition shifts it. The logo stage of buildPixelsArrayUniform stamps
 * whatever that array holds at that point onto pixels_array_uniform before shading. Each frame
 * UpdateAppStateIngame applies any pending time scale and then runs the real-time and replay
 * steps, and LateUpdateAppStateIngame moves the camera after them.
 */
using UnityEngine;

public partial class MatchControl : MonoBehaviour {

	/// <summary>
	/// Rebuilds pixels_array_uniform for one team, using the goalkeeper uniform table and an extra
	/// gloves layer when _gk is set. Layer 1 replaces the array with the shirt base. Layers 2 to 6
	/// (design, bisel, shorts, socks, shoes), and layer 7 for the gloves, are blended in only where
	/// their texture alpha is not zero. Every layer writes by the same index, so no layer texture
	/// may have more pixels than the base. The logo array is then composited, and the shading
	/// texture is overlaid on every pixel.
	/// </summary>
	public virtual void buildPixelsArrayUniform(int _team_index, bool _gk) {
		Texture2D tex = null;
		Color[] tex_pixels_array = null;
		int i = 0;
		int h = 0;
		Color color1 = new Color(0, 0, 0);
		Color color2 = new Color(0, 0, 0);
		Color color3 = new Color(0, 0, 0);
		Color color4 = new Color(0, 0, 0);
		UniformData uniform_data = null;

		if (_gk) {
			// The goalkeeper uniform is looked up through the team's goalkeeper colour code
			// instead of being taken from team_uniform_data.
			uniform_data = STUBTeam_Stats.getGKUniformDataList()[gameControl.team_gk_uniform_color_code[_team_index]];
		} else {
			uniform_data = gameControl.team_uniform_data[_team_index];
		}

		// Six layers for outfield uniforms; a goalkeeper gets a seventh, the gloves, which the
		// final else branch handles.
		int part_count = 6;

		if (_gk) {
			part_count++;
		}

		for (h = 1; h <= part_count; h++) {
			if (h == 1) {
				if(!_gk) {
					tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.tshirt_base_texture_filenames[uniform_data.tshirt_base_id]) as Texture2D;
				} else {
					tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.gktshirt_base_texture_filenames[uniform_data.tshirt_base_id]) as Texture2D;
				}
				// The base texture becomes the destination array. The blend step below also runs
				// for h 1 with tex still holding the base, so the base's own opaque pixels are
				// colour-mapped with color01 to color04.
				pixels_array_uniform = tex.GetPixels(0);
				color1 = uniform_data.color01;
				color2 = uniform_data.color02;
				color3 = uniform_data.color03;
				color4 = uniform_data.color04;
			} else if (h == 2) {
				// A design id of -1 means there is no design. tex and the colours keep their
				// previous values, and the blend step below is skipped for this layer.
				if (uniform_data.tshirt_design_id != -1) {
					tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.tshirt_design_texture_filenames[uniform_data.tshirt_design_id]) as Texture2D;
					color1 = uniform_data.color11;
					color2 = uniform_data.color12;
					color3 = uniform_data.color13;
				}
			} else if (h == 3) {
				// The bisel layer follows the same -1 rule as the design layer.
				if (uniform_data.thirt_bisel_id != -1) {
					tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.tshirt_bisel_texture_filenames[uniform_data.thirt_bisel_id]) as Texture2D;
					color1 = uniform_data.color21;
					color2 = uniform_data.color22;
					color3 = uniform_data.color23;
				}
			} else if (h == 4) {
				tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.shorts_texture_filenames[uniform_data.shorts_id]) as Texture2D;			
				color1 = uniform_data.color31;
				color2 = uniform_data.color32;
				color3 = uniform_data.color33;
				color4 = uniform_data.color34;
			} else if (h == 5) {
				tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.socks_texture_filenames[uniform_data.socks_id]) as Texture2D;
				color1 = uniform_data.color41;
				color2 = uniform_data.color42;
				color3 = uniform_data.color43;
				color4 = uniform_data.color44;
			} else if (h == 6) {
				tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.shoes_texture_filenames[uniform_data.shoes_id]) as Texture2D;
				color1 = uniform_data.color51;
				color2 = uniform_data.color52;
				color3 = uniform_data.color53;
				color4 = uniform_data.color54;
			} else {
				// The gloves always use the first gloves texture, mapped with white and the shirt
				// base colours 03 and 02 in swapped order. color4 keeps the value the shoes layer
				// set.
				tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.gkgloves_texture_filenames[0]) as Texture2D;
				color1 = Color.white;
				color2 = uniform_data.color03;
				color3 = uniform_data.color02;
			}
			// Only the design and bisel layers can be skipped; every other layer relies on tex
			// having been loaded above.
			if (!(h == 2 && uniform_data.tshirt_design_id == -1) && !(h == 3 && uniform_data.thirt_bisel_id == -1)) {
				tex_pixels_array = tex.GetPixels(0);
				for (i = 0; i < tex_pixels_array.Length; i++) {
					// Fully transparent layer pixels leave the accumulated colour untouched.
					if (tex_pixels_array[i].a == 0) {
					} else {
						// Design and bisel are three-colour maps; base, shorts, socks, shoes and
						// gloves use the four-colour blend.
						if (h == 2 || h == 3) {
							pixels_array_uniform[i] = PlayerControl.alphaBlend_ColorMap(pixels_array_uniform[i], tex_pixels_array[i], color1, color2, color3);
						} else {
							pixels_array_uniform[i] = PlayerControl.alphaBlend_ColorMap4Ch(pixels_array_uniform[i], tex_pixels_array[i], color1, color2, color3, color4);
						}
					}
				}
			}
		}

		// The loop runs over the logo length, so the logo array must not be longer than the
		// uniform array, and each logo pixel lands at the same index. A fully opaque logo pixel
		// replaces the uniform pixel, alpha 0 or below leaves it alone, and partial alpha is
		// blended.
		for (i = 0; i < pixels_array_uniform_logo.Length; i++) {
			if (pixels_array_uniform_logo[i].a == 1) {
				pixels_array_uniform[i] = pixels_array_uniform_logo[i];
			} else if (pixels_array_uniform_logo[i].a <= 0) {
			} else {
				pixels_array_uniform[i] = PlayerControl.alphaBlend(pixels_array_uniform[i], pixels_array_uniform_logo[i]);
			}
		}

		// The shading pass is an overlay blend on every pixel with no alpha test. It is applied
		// last, so the logo pixels are shaded too.
		tex = Resources.Load (LanguageHandler.UniformTexturesPath+UniformData.sombreado_uniforme_filename) as Texture2D;
		tex_pixels_array = tex.GetPixels(0);
		for (i = 0; i < tex_pixels_array.Length; i++) {
			pixels_array_uniform[i] = PlayerControl.overlayBlend(pixels_array_uniform[i], tex_pixels_array[i]);
		}
	
	}

	/// <summary>
	/// Shrinks the logo array from 512x512 to 256x256. SetPixels on mip 0 of the 512x512 texture
	/// needs exactly 262144 pixels, so this must run on a freshly built full-size logo and not a
	/// second time. The 65536 pixels are read back after compression, so they come from the
	/// compressed texture.
	/// </summary>
	public virtual void scalePixelsArrayTeamLogoTo256() {
		Texture2D tex = null;
		tex = new Texture2D( 512, 512, TextureFormat.ARGB32, true );
		tex.SetPixels(pixels_array_uniform_logo, 0);
		// Clearing the field here leaves tex unaffected, because SetPixels has already copied the
		// pixels into the texture.
		pixels_array_uniform_logo = null;
		TextureScale.Bilinear(tex, 256, 256);
		tex.Apply(true);
		tex.Compress(true);
		pixels_array_uniform_logo = tex.GetPixels(0);
	}

	/// <summary>
	/// The three wrappers only fix the flags. Menu logos use the large-logo path, uniform logos use
	/// the uniform logo path, and only the league wrapper reads league logo data.
	/// </summary>
	public virtual void buildPixelsArrayLeagueLogo_Menu(int _league_id) {
		buildPixelsArrayLogo(_league_id, false, true);
	}

	public virtual void buildPixelsArrayTeamLogo_Menu(int _team_id) {
		buildPixelsArrayLogo(_team_id, false, false);
	}

	public virtual void buildPixelsArrayTeamLogo_Uniform(int _team_id) {
		buildPixelsArrayLogo(_team_id, true, false);
	}	

	/// <summary>
	/// Rebuilds pixels_array_uniform_logo from up to five layers: background, shape, crest, type or
	/// emblem, and picture. _for_uniform picks the texture folder and file prefix, and _league_logo
	/// decides whether _logo_id is read as a league id or a team id. Layers whose id is -1 are
	/// skipped. Every layer writes by the same index, so no layer texture may have more pixels than
	/// the background.
	/// </summary>
	public virtual void buildPixelsArrayLogo(int _logo_id, bool _for_uniform, bool _league_logo) {
		
		Texture2D tex = null;
		Color[] tex_pixels_array = null;
		Color color1 = new Color(0, 0, 0);
		Color color2 = new Color(0, 0, 0);
		Color color3 = new Color(0, 0, 0);
		Color color4 = new Color(0, 0, 0);
		LogoData logo_data = null;
		int i = 0;
		int h = 0;
		string path;

		if (_for_uniform) {
			path = LanguageHandler.LogoTexturesPath+"LC";
		} else {
			path = LanguageHandler.BigLogosTexturesPath+"LF";
		}

		if (_league_logo) {
			logo_data = League.getLeagueLogoData(_logo_id);	
		} else {
			logo_data = Teams.getTeamLogoData(_logo_id);	
		}
		
		// Layer 0 must run first because it creates the destination array that the later layers
		// blend into.
		for (h = 0; h < 5; h++) {
			if (h == 0) {
				tex = Resources.Load (path+LogoData.background_texture_filenames[logo_data.background_id]) as Texture2D;		
				// As with the uniform base, the background is then blended onto itself with the
				// three background colours wherever its alpha is not zero.
				pixels_array_uniform_logo = tex.GetPixels(0);
				color1 = logo_data.color11;
				color2 = logo_data.color12;
				color3 = logo_data.color13;
			} else if (h == 1) {
				tex = Resources.Load (path+LogoData.shape_texture_filenames[logo_data.shape_id]) as Texture2D;		
				color1 = logo_data.color01;
				color2 = logo_data.color02;
				color3 = logo_data.color03;
			} else if (h == 2) {
				if (logo_data.crest_id != -1) {
 					tex = Resources.Load (path+LogoData.crest_texture_filenames[logo_data.crest_id]) as Texture2D;
					color1 = logo_data.color31;
					color2 = logo_data.color32;
					color3 = logo_data.color33;
					color4 = logo_data.color34;
				}
			} else if (h == 3) {
				// A type texture takes priority over an emblem. Both share colours 21 to 24, but a
				// type uses the three-colour map below and an emblem uses the four-colour one.
				if (logo_data.type_id != -1) {
					tex = Resources.Load (path+LogoData.type_texture_filenames[logo_data.type_id]) as Texture2D;
				} else if (logo_data.emblem_id != -1) {
					tex = Resources.Load (path+LogoData.emblem_texture_filenames[logo_data.emblem_id]) as Texture2D;
				} 
				color1 = logo_data.color21;
				color2 = logo_data.color22;
				color3 = logo_data.color23;
				color4 = logo_data.color24;
			} else if (h == 4) {
				// The picture layer has no colours set; it goes through its own blend without
				// recolouring.
				if (logo_data.picture_id != -1) {
					tex = Resources.Load (path+LogoData.picture_texture_filenames[logo_data.picture_id]) as Texture2D;
				}
			}
			// Layer 3 is skipped only when both type and emblem are absent.
			if (!(h == 2 && logo_data.crest_id == -1) && !(h == 3 && (logo_data.emblem_id == -1 && logo_data.type_id == -1)) 
					&& !(h == 4 && logo_data.picture_id == -1)) {
				tex_pixels_array = tex.GetPixels(0);
				for (i = 0; i < tex_pixels_array.Length; i++) {
					// Shape and picture are blended on every pixel, transparent ones included,
					// because their branches come before the alpha test.
					if (h == 1) {
						pixels_array_uniform_logo[i] = PlayerControl.alphaBlend_ColorMap_UseTopAlpha(pixels_array_uniform_logo[i], tex_pixels_array[i], color1, color2, color3);
					} else if (h == 4) {
						pixels_array_uniform_logo[i] = PlayerControl.alphaBlend_AlphaBackground(pixels_array_uniform_logo[i], tex_pixels_array[i]);
					} else if (tex_pixels_array[i].a == 0) {
						continue;
					} else {		
						if (h == 0 || (h == 3 && logo_data.type_id != -1)) {
							pixels_array_uniform_logo[i] = PlayerControl.alphaBlend_ColorMap(pixels_array_uniform_logo[i], tex_pixels_array[i], color1, color2, color3);
						} else {
							pixels_array_uniform_logo[i] = PlayerControl.alphaBlend_ColorMap4Ch(pixels_array_uniform_logo[i], tex_pixels_array[i], color1, color2, color3, color4);
						}
					}		
				}
			}
		}
	}

	/// <summary>
	/// Shifts the 256x256 logo array by the uniform's logo_translation, which is scaled to pixels
	/// and negated. For example, a logo_translation_x of -0.1 gives (int)28.235 = 28, which moves
	/// the logo 28 pixels toward higher x. Pixels pushed outside the grid are made transparent.
	/// </summary>
	public virtual void translateLogoToUniformPosition(int _team_index) {
		UniformData uniform_data = null;
		int start_x = 0;
		int end_x = 0;
		int start_y = 0;
		int end_y = 0;
		int x_inc = 0;
		int y_inc = 0;
		int i = 0;
		int j = 0;
		int old_pixel = 0;
		int translate_points_x = 0;
		int translate_points_y = 0;
		float logo_pixel_to_jersey_radio = 282.35294f;
		
		uniform_data = gameControl.team_uniform_data[_team_index];
		// When both translations are exactly zero the logo stays where it was built, and no pass
		// is made.
		if (uniform_data.logo_translation_x == 0 && uniform_data.logo_translation_y == 0) {
			return;
		}
		translate_points_x = (int)(-uniform_data.logo_translation_x*logo_pixel_to_jersey_radio);
		translate_points_y = (int)(-uniform_data.logo_translation_y*logo_pixel_to_jersey_radio);
	
		// The scan runs opposite to the move direction so that moved pixels are not read and moved
		// again. With a positive y shift the rows are walked from 255 downward, so each
		// destination row has already been visited.
		if (translate_points_y <= 0) {
			start_y = 0;
			end_y = 255;
			y_inc = 1;
		} else {
			start_y = 255;
			end_y = 0;
			y_inc = -1;
		}

		if (translate_points_x <= 0) {
			start_x = 0;
			end_x = 255;
			x_inc = 1;
		} else {
			start_x = 255;
			end_x = 0;
			x_inc = -1;
		}

		for (j = start_y; j != end_y; j += y_inc) {
			for (i = start_x; i != end_x; i += x_inc) {
				old_pixel = j*256+i;
				// Only visible pixels are moved; transparent ones already count as empty space.
				if (pixels_array_uniform_logo[old_pixel].a != 0) {
					int new_x = i+translate_points_x;
					int new_y = j+translate_points_y;
					if (new_x >= 0 && new_x < 256 && new_y >= 0 && new_y < 256) {
						movePixel(new_y*256+new_x,old_pixel);
					} else {
						// A pixel whose target falls off the 256x256 grid is dropped by clearing
						// its alpha.
						pixels_array_uniform_logo[old_pixel].a = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// Copies one logo pixel to a new index and clears the source alpha, so the vacated spot turns
	/// transparent. Pixels are not swapped: whatever was at _to is overwritten.
	/// </summary>
	public virtual void movePixel(int _to, int _from) {
		pixels_array_uniform_logo[_to].r = pixels_array_uniform_logo[_from].r;
		pixels_array_uniform_logo[_to].g = pixels_array_uniform_logo[_from].g;
		pixels_array_uniform_logo[_to].b = pixels_array_uniform_logo[_from].b;
		pixels_array_uniform_logo[_to].a = pixels_array_uniform_logo[_from].a;
		pixels_array_uniform_logo[_from].a = 0;
	}

	/// <summary>
	/// Draws the in-match overlay on every GUI event: radar, clock, flags, both player-name sets,
	/// the auto_cobro and shootout displays, and two cached labels. The labels use styles from
	/// configureGUI_IfNeeded, which must have run first.
	/// </summary>
	public virtual void OnGUI() {

		GUI.depth = GUI_DEPTH_DEFAULT;

		radar_handler.render();
		clock_handler.render();

		if (gameControl.ingame_team_flags != null) {
			gameControl.ingame_team_flags.renderGui();
		}

		field_player_names[0].render();
		field_player_names[1].render();
	
		auto_cobro_handler.render();
		penalty_shootout_handler.render();

		if (gameControl.hasOnscreenJoystick() && needToShowCobroChangePlayerButton()) {
			// A zero width marks the label size as not yet measured. The size and the joystick
			// element's centre are taken once and then reused.
			if (select_cobro_player_button_title_size.x == 0) {
				select_cobro_player_button_title_size = default_white_center_style.CalcSize(new GUIContent(LanguageHandler.SelectPlayer_ButtonTitle));
				select_cobro_player_button_title_pos = user_interface[user_controlled_team].user_input.getTouchJoystickScript().joystick_element[1].center;
			} 
			if (!has_cobro_change_player_rect) {
				// The label is centred on the joystick element. y is flipped with Screen.height
				// because the stored centre is measured from the bottom, while GUI rectangles are
				// measured from the top. The rect is then cached through
				// has_cobro_change_player_rect.
				cobro_change_player_rect = new Rect(select_cobro_player_button_title_pos.x-0.5f*select_cobro_player_button_title_size.x,
                                                    Screen.height-select_cobro_player_button_title_pos.y-0.5f*select_cobro_player_button_title_size.y,
                                                    select_cobro_player_button_title_size.x,select_cobro_player_button_title_size.y);
				has_cobro_change_player_rect = true;
			}
			GUI.Label(cobro_change_player_rect, LanguageHandler.SelectPlayer_ButtonTitle, default_white_center_style);
		}

		if (user_is_selecting_cobro_controlled_player) {
            
            if (selecting_cobro_player_msg_size.x == 0) {
                selecting_cobro_player_msg_size = ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.SelectPlayer));
            }
            if (!has_selecting_cobro_player_msg_rect) {
                // Centres the message horizontally at the bottom of the screen, padding the
                // measured size by 2 pixels on each side.
                selecting_cobro_player_msg_rect = new Rect(0.5f*Screen.width-0.5f*selecting_cobro_player_msg_size.x-2,
                                                           Screen.height-selecting_cobro_player_msg_size.y-2,
                                                           selecting_cobro_player_msg_size.x+4,selecting_cobro_player_msg_size.y+4);
                has_selecting_cobro_player_msg_rect = true;
            }
            GUI.Label(selecting_cobro_player_msg_rect, LanguageHandler.SelectPlayer, default_white_center_style);
		}
	}

	/// <summary>
	/// Creates the shared GUI styles once, but only after gameControl.screen_scale is non-zero;
	/// until then it does nothing and can safely be called again. Font sizes scale with the screen:
	/// at screen_scale 1.5 the regular styles get 36 and the emphasis styles 39.
	/// gui_skin_configured then blocks any rebuild.
	/// </summary>
	public virtual void configureGUI_IfNeeded () {
		float font_size_1 = 24f;
		float font_size_2 = 26f;

		if (!gui_skin_configured) {
			if (gameControl.screen_scale != 0) {
				default_white_left_style = new GUIStyle();
				default_white_left_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_left_style.clipping = TextClipping.Overflow;
				default_white_left_style.normal.textColor = Color.white;
				default_white_left_style.alignment = TextAnchor.MiddleLeft;

				default_white_left_style_wrap = new GUIStyle();
 				default_white_left_style_wrap.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_left_style_wrap.clipping = TextClipping.Overflow;
				default_white_left_style_wrap.normal.textColor = Color.white;
				default_white_left_style_wrap.alignment = TextAnchor.MiddleLeft;
				default_white_left_style_wrap.wordWrap = true;

				default_white_top_left_style_wrap = new GUIStyle();
				default_white_top_left_style_wrap.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_top_left_style_wrap.clipping = TextClipping.Overflow;
				default_white_top_left_style_wrap.normal.textColor = Color.white;
				default_white_top_left_style_wrap.alignment = TextAnchor.UpperLeft;
				default_white_top_left_style_wrap.wordWrap = true;

				default_white_center_style = new GUIStyle();
				default_white_center_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_center_style.clipping = TextClipping.Overflow;
				default_white_center_style.normal.textColor = Color.white;
				default_white_center_style.alignment = TextAnchor.MiddleCenter;

				default_white_center_style_wrap = new GUIStyle();
				default_white_center_style_wrap.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_center_style_wrap.clipping = TextClipping.Overflow;
				default_white_center_style_wrap.normal.textColor = Color.white;
				default_white_center_style_wrap.alignment = TextAnchor.MiddleCenter;
				default_white_center_style_wrap.wordWrap = true;

				default_white_right_style = new GUIStyle();
	 			default_white_right_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_white_right_style.clipping = TextClipping.Overflow;
				default_white_right_style.normal.textColor = Color.white;
				default_white_right_style.alignment = TextAnchor.MiddleRight;

				default_black_left_style = new GUIStyle();
				default_black_left_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_black_left_style.clipping = TextClipping.Overflow;
				default_black_left_style.normal.textColor = Color.black;
				default_black_left_style.alignment = TextAnchor.MiddleLeft;
				default_black_left_style.wordWrap = true;

				default_black_center_style = new GUIStyle();
				default_black_center_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_black_center_style.clipping = TextClipping.Overflow;
				default_black_center_style.normal.textColor = Color.black;
				default_black_center_style.alignment = TextAnchor.MiddleCenter;
				default_black_center_style.wordWrap = true;

				default_black_right_style = new GUIStyle();
	 			default_black_right_style.font = getFontForMobile((int)(font_size_1*gameControl.screen_scale));
				default_black_right_style.clipping = TextClipping.Overflow;
				default_black_right_style.normal.textColor = Color.black;
				default_black_right_style.alignment = TextAnchor.MiddleRight;

				ingame_emphasis_style = new GUIStyle();
				ingame_emphasis_style.font = getFontForMobile((int)(font_size_2*gameControl.screen_scale));
				ingame_emphasis_style.alignment = TextAnchor.MiddleCenter;
				ingame_emphasis_style.normal.textColor = Color.white;
				ingame_emphasis_style.clipping = TextClipping.Overflow;
				ingame_emphasis_style.wordWrap = true;

				ingame_black_emphasis_style = new GUIStyle();
				// The black emphasis style reuses the white one's font and alignment, so it must
				// be created after it; unlike the white style, it does not wrap.
				ingame_black_emphasis_style.font = ingame_emphasis_style.font;
				ingame_black_emphasis_style.alignment = ingame_emphasis_style.alignment;
				ingame_black_emphasis_style.normal.textColor = Color.black;
				ingame_black_emphasis_style.clipping = TextClipping.Overflow;

				// Per default, it uses the same style when rendering lables and text fiels on a window
				main_skin.textField.font = ingame_emphasis_style.font;
				main_skin.label.font = ingame_emphasis_style.font;

				gui_skin_configured = true;
			}
		}
	}

	/// <summary>
	/// Runs after all Update logic, so the camera follows the positions this frame produced.
	/// </summary>
	public virtual void LateUpdateAppStateIngame() {
		cameraControl.action();
	}

	public virtual void UpdateAppStateIngame() {

		// A time scale requested elsewhere is applied once, here at the start of the frame, and
		// then the flag is cleared.
		if (update_time_scale) {
			Time.timeScale = new_time_scale;
			update_time_scale = false;
		}

		if (vr_rotation_delay > 0) { 
			vr_rotation_delay -= getDeltaTime();
		}

		// Real-time logic runs before replay playback, and each step checks replay_mode itself to
		// decide what it does.
		processRealTimeActions();
		processReplayActions();
	}

	/// <summary>
	/// Plays back recorded player and ball motion while replay_mode is on, advancing replay_time by
	/// the frame delta. Under auto control the replay ends at replay_max_time; once the user has
	/// taken over, reaching the end calls startShowingReplay instead. In the free replay camera
	/// mode, dragging adds yaw and pitch from the scroll intention.
	/// </summary>
	public virtual void processReplayActions() {
		int i = 0;
		int j = 0;
		
		if (replay_mode != REPLAY_MODE_ON) {
			return;
		} 
		
		// Check if it's time to take control from the matchanager
		// The first time the screen is tapped switches to user control, the second time exits from replay.
		if (replay_control == REPLAY_CONTROL_AUTO && ClicHandler.mouseButtonJustDown()) {
			showReplayGUI();
			// Control passes to the user only if showReplayGUI produced a replay GUI; otherwise
			// the replay stays automatic.
			if (replay_gui!=null) replay_control = REPLAY_CONTROL_USER;
		}

		// Disable online post match timeScale 0 cheat
		if (LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_DISCONNECTED ||
			LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_FAILED) {
			gameControl.createIngameReconnectMsgBox();
			// The reconnect box and the zero time scale are applied on every frame for as long as
			// the status stays disconnected or failed.
			Time.timeScale = 0;
		}
		
		replay_time += getDeltaTime();
		// Check if the periond is over
		if (replay_time > replay_max_time) {
			if (replay_control == REPLAY_CONTROL_AUTO) {
				// Auto control simply ends the replay and returns to the matchanager
				replay_time = replay_max_time;
				replayModeToGameMode();
			} else {
				startShowingReplay();
			}
		} else {
			// It's just running the replay
			for (i = 0; i < 2; i++) {
				for (j = 0; j < 11; j++) {
					getPlayerFromTeam(i,j).replayAction(replay_time);
				}
			}
			ball_control.replayAction(replay_time);
		}
		
		clic_handler.updateScrollingIntention();

		// Update camera intention from the user, if applies
		if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_REPLAY_FREE && ClicHandler.mouseButtonDown()) {
			cameraControl.addDesiredTripodYaw(clic_handler.scroll_intention.x);
			cameraControl.addDesiredTripodPitch(clic_handler.scroll_intention.y);
		} 
	}

	public virtual void processTacticalPauseActions() {

	}

	/// <summary>
	/// During the shootout (match_half 4) only penalty goals count; in any other half the match
	/// score decides.
	/// </summary>
	public virtual bool matchIsDraw () {
		if (match_half == 4) {
			return penalty_shootout_handler.penalty_score[0] == penalty_shootout_handler.penalty_score[1];
		} else {
			return score[0] == score[1];
		}
	}

	/// <summary>
	/// _team must be 0 or 1, since the opponent is indexed as 1-_team. Equal scores return false
	/// for both teams.
	/// </summary>
	public virtual bool teamIsWinningMatch (int _team) {
		if (match_half == 4) {
			return penalty_shootout_handler.penalty_score[_team] > penalty_shootout_handler.penalty_score[(1-_team)];
		} else {
			return score[_team] > score[(1-_team)];
		}
	}

	/// <summary>
	/// Decides whether the match ends at this point; processRealTimeActions calls it while cobro is
	/// COBRO_FIN_PARTIDO. FINISH_MODE_SECOND_HALF ends after half 1 even at 1-1.
	/// FINISH_MODE_ADDITIONAL_TIME ends after half 1 only if a team leads, and otherwise ends after
	/// half 3 whatever the score. The penalty modes end after half 1 or half 3 only when a team
	/// leads. Outside the shootout, a team short of players also ends the match; the shootout ends
	/// only once getScoreDif is non-zero.
	/// </summary>
	public virtual bool matchIsFinished () {

		if (match_half == 4) {
			if (penalty_shootout_handler.getScoreDif() != 0) {
				return true;
			}
		} else {
			if (match_finish_mode == FINISH_MODE_SECOND_HALF) {
				if (match_half == 1) {
					return true;
				}
			}
			if (match_finish_mode == FINISH_MODE_ADDITIONAL_TIME) {
				if ((match_half == 1 && score[0] != score[1]) || match_half == 3) {
					return true;
				}
			}
			if (match_finish_mode == FINISH_MODE_PENALES || match_finish_mode == FINISH_MODE_ADDITIONAL_TIME_AND_PENALES) {
				if ((match_half == 1 && score[0] != score[1]) || (match_half == 3  && score[0] != score[1])) {
					return true;
				}
			}
			return !enoughPlayersToContinue();
		}

		return false;
	}

	/// <summary>
	/// Returns false as soon as either team has 5 red-carded players, checking team 0 first; the
	/// inner loop stops counting at 5. For example, four reds for team 0 and five for team 1 give
	/// false on the second team.
	/// </summary>
	public virtual bool enoughPlayersToContinue () {
		int i = 0;
		int j = 0;
		int red_card_count = 0;

		// This is returns true because in the future continuing a match with less that 7 palyers might be possible. 
		if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
			return true;
		}

		for (i = 0; i < 2; i++) {
			red_card_count = 0;
			for (j = 0; j < 11 && red_card_count < 5; j++) {
				if (getPlayerFromTeam(i,j).card == PlayerControl.RED_CARD) {
					red_card_count++;
				}
			}
			if (red_card_count == 5) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The main per-frame match step. It does nothing while paused and only places player shadows
	/// during a replay. Otherwise it runs the clock and end-of-half checks, then the input, cobro,
	/// player, ball, formation and camera logic in a fixed order, and finally records replay data.
	/// </summary>
	public virtual void processRealTimeActions() {
		int i = 0;

		if (pause_handler.isPaused()) {
			return;
		}

		// Set shadows under the players
		if (replay_mode == REPLAY_MODE_ON) {
			for (i = 0; i < 22; i++) {
				players[i].locate_shadow();
			}
		} else {
			if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
				tutorial_timer -= getDeltaTime();
				handleTutorial();
			}
			
			// When the end-of-half cobro is active and the match is finished, this waits for the
			// cinematic to reach ENDMATCH_TO_CHAMPION_SUBCINEMATIC, then shows the end advert and
			// moves to COBRO_POSTFIN_PARTIDO, which keeps this branch from running again. An
			// unfinished match shows the halftime advert once the halftime break cinematic's time
			// runs out.
			if (cobro == COBRO_FIN_PARTIDO && match_phase == MATCH_PHASE_INGAME) {
				if (matchIsFinished()) {
					// End game ad fromm the post end match cinematics when it's the additional time match
					if (cinematic_handler.sub_cinematic_id >= CinematicHandler.ENDMATCH_TO_CHAMPION_SUBCINEMATIC) {
						gameControl.createHalftimeAdvert_EndMatch();
						assignCobro(COBRO_POSTFIN_PARTIDO);
						gameControl.hideIngameOptionsButton();
					}
				} else if (cinematic_handler.sub_cinematic_id == CinematicHandler.MAX_HALFTIME_BREAK_SUBCINEMATIC) {
					if (cinematic_handler.sub_cinematic_time <= 0) {
						gameControl.createHalftimeAdvert();
						gameControl.hideIngameOptionsButton();
					}
				}
			}

			if (match_half == 4) {
				// A winner_team of -1 means there is no winner yet. The cobro checks keep the end
				// sequence from being started again while cobro holds either end value.
				if (penalty_shootout_handler.winner_team != -1 && cobro != COBRO_FIN_PARTIDO && cobro != COBRO_POSTFIN_PARTIDO) {
					// End game ad fromm the post end match cinematics
					setCamGroundMode();
					destroyDpadPenalty();
					activateCobro(0,0,(1-team_with_ball),COBRO_FIN_PARTIDO);
				}
			} else if (cobro != COBRO_SAQUE_INICIAL && cobro != COBRO_SAQUE_GOAL && cobro != COBRO_FIN_PARTIDO 
										&& cobro != COBRO_POSTFIN_PARTIDO && match_half != 4) {

				// The clock runs only outside shooter selection, outside the tutorial and when no
				// cinematic is playing, and it is scaled by match_time_scale_factor.
				if (selecting_cobro_shooter_state == SELECTING_COBRO_SHOOTER_STATE_NO && gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL && cinematic_handler.cinematic_id == 0) match_time += getDeltaTime() * match_time_scale_factor;

				// Halves 0 and 1 can end once match_time passes 2700, and halves 2 and 3 once it
				// passes 900. They end only when the ball, signed by the team with it, is less
				// than half a half-field deep, or when a hard limit of 3300 or 1500 is passed, and
				// only while the ball is not attached. For example, half 0 at 2800 with the ball
				// deep in attack waits until the ball comes back or the clock passes 3300.
				if (match_half < 2) {
					if (match_time > 2700) {
						if (ball_control.posY()*getTeamWithBallSign() < 0.5f*getFIELD_HALF_HEIGHT() || match_time > 3300) {
							if (!ball_control.isAttached()) activateCobro(0,0,(1-team_with_ball),COBRO_FIN_PARTIDO);
						}
					}
				} else {
					if (match_time > 900) {
						if (ball_control.posY()*getTeamWithBallSign() < 0.5f*getFIELD_HALF_HEIGHT() || match_time > 1500) {
							if (!ball_control.isAttached()) activateCobro(0,0,(1-team_with_ball),COBRO_FIN_PARTIDO);
						}
					}				
				}
			}
			
			// Crowd emotion starts when the ball is more than half a half-field deep on the side
			// given by the team-with-ball sign, no cobro is in progress and the shootout has not
			// begun; otherwise the emotion fades out.
			if (ball_control.posY()*getTeamWithBallSign() > 0.5f*FIELD_HALF_HEIGHT && estado_cobro == ESTADO_COBRO_NO && match_half < 4) {
				globalSoundControl.startEmotion();
			} else {
				globalSoundControl.emotion_fader.fadeOut();
			}
			
			// Run logic
			cinematic_handler.action();
			
			// Intentions are cleared before the interfaces, clicks, joystick and taps write this
			// frame's intentions. The shoot and pass helpers then act on them before the players
			// and the ball move.
			clearLastCyclePlayerIntentions();
			
			getInterfacesIntention();
			clic_handler.action();

			if (gameControl.hasOnscreenJoystick()) {
				gameControl.onscreen_joystick_control.action();
			}

			tap_handler.action();
			shootIfNeeded();
			sendPWBQuickPassIfNeeded();
			sendHiPassIfNeeded();
			
			divided_ball_duel_handler.action();
			penalty_duel_handler.action();
			
			doPlayerActions();
			ball_control.action();

			updatePlayerfieldJoystick();
			handleTackleParticles();
			configCobroPlayers();

			auto_cobro_handler.check();
			showDpadPenalty_IfNeeded();
			moveTeamFormations();

			calcPlayerToAttackBall(false);
			calcTeammateZoneOwner();

			checkCobroOutField();
			activateCobroChangePlayer_IfNeeded();
			startKickoffIfNeeded();

			// Slow motion counts down by the frame delta and, when it expires, restores a time
			// scale of 1, touching Time.timeScale only if it differs.
			if (slow_motion_time > 0) {
				slow_motion_time -= getDeltaTime();
				if (slow_motion_time <= 0) {
					slow_motion_time = 0;
					if (Time.timeScale != 1.0f) Time.timeScale = 1.0f;
				}
			}
			
			// Set camera on the most convinient position
			if (estado_cobro == ESTADO_COBRO_NO) {
				
				// DEBUG
				if (debug_set_cam) {
					setFocusMode(debug_focus_mode,debug_invert);
					debug_set_cam = false;
				}
				
				// The camera follows the ball carrier and the controlled player of the team
				// without the ball. With no carrier it uses each side's controlled player, and in
				// the tutorial it always uses team 0's and team 1's.
				if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
					cameraControl.setReferences(getTeamControlledPlayerIndex(0), getTeamControlledPlayerIndex(1));
				} else if (player_with_ball != -1) {
					cameraControl.setReferences(player_with_ball, getTeamWithoutBallControlledPlayerIndex());
				} else {
					cameraControl.setReferences(getTeamWithBallControlledPlayerIndex(), getTeamWithoutBallControlledPlayerIndex());
				}
			}
			
			radar_handler.action();
			
			// Record in case of replay needed
			saveStartReplayRecords();
		}
	}

	/// <summary>
	/// Leaves the match for the halftime menu. It switches to the pregame phase and menu, stops the
	/// ambience and emotion sounds in favour of menu music, advances match_half and calls
	/// halfTimeRest on all 22 players.
	/// </summary>
	public virtual void enterHalftimeStrategyMenu() {
	
		int i = 0;

		match_phase = MATCH_PHASE_PREGAME;

		gameControl.hideIngameGui();
		gameControl.createPreGameBackground();
		gameControl.createPreGameMenu();
		
		globalSoundControl.ambience_fader.stop();
		globalSoundControl.emotion_fader.stop();
		globalSoundControl.playMusicMenu();

		match_half++;
	
		for (i = 0; i < 22; i++) {
			players[i].player_stats_control.halfTimeRest();
		}
	}
}
