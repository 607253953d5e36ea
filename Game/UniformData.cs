/*
 * Holds two serializable data holders for a football game. TrainingStats is a bundle of nine float
 * skill values plus an integer training level, with a preset for each kind of training session.
 * Presets are built by the static getters and then merged into a running total with add, or copied
 * with Set. UniformData is filled either by the long constructors, which route to fillData and
 * store part ids and per-part colors, or by the short ones, which route to fillData_Old and store
 * filenames and color codes. The color codes are single-bit flags, so two shirt codes can be ORed
 * into one mask, and colorCodeToRGB turns a single code back into a Unity Color.
 */
using UnityEngine;

/// <summary>
/// Every skill starts at 0, so a new instance leaves a total unchanged when passed to add.
/// </summary>
[System.Serializable]
public class TrainingStats
    {     
        public float dribbling = 0;
        public float defense = 0;
        public float intercept = 0;
        public float pass = 0;
        public float shoot = 0;
        public float jump = 0;
        public float save = 0;
        public float stamina = 0;
        public float speed = 0;
        /// <summary>
        /// Counts sessions rather than skill points; each non-empty preset below adds exactly 1 to
        /// it, and add sums it like the skills.
        /// </summary>
        public int training_level = 0;        



        public TrainingStats() //lo necesito para serializair		
        {
        }

        /// <summary>
        /// One instance shared by every reader of this static field, so calling add, Set or clear
        /// on it alters it for all of them; getTrainStatsNothing hands out a fresh zeroed object
        /// instead.
        /// </summary>
        public static TrainingStats empty = new TrainingStats(); //this is for new player

        /// <summary>
        /// Zeroes the nine skills but leaves training_level untouched, so a cleared object still
        /// reports how many sessions it has counted.
        /// </summary>
        public virtual void clear()
        {
            this.dribbling = 0;
            this.defense = 0;
            this.intercept = 0;
            this.pass = 0;
            this.shoot = 0;
            this.jump = 0;
            this.save = 0;
            this.stamina = 0;
            this.speed = 0;
        }

        /// <summary>
        /// Accumulates into this object field by field, including training_level. Starting from a
        /// zeroed object and adding getTrainStatsAttack twice gives dribbling 4, shoot 4 and
        /// training_level 2, with every other skill still 0. The argument is only read, and a null
        /// argument throws on the first field access.
        /// </summary>
        public virtual void add(TrainingStats _other_stat)
        {
            this.dribbling += _other_stat.dribbling;
            this.defense += _other_stat.defense;
            this.intercept += _other_stat.intercept;
            this.pass += _other_stat.pass;
            this.shoot += _other_stat.shoot;
            this.jump += _other_stat.jump;
            this.save += _other_stat.save;
            this.stamina += _other_stat.stamina;
            this.speed += _other_stat.speed;
            this.training_level += _other_stat.training_level;
        }

        /// <summary>
        /// Copies all ten values, so unlike clear it also overwrites training_level; the fields are
        /// plain numbers, so the two objects stay independent afterwards.
        /// </summary>
        public virtual void Set(TrainingStats _other_stat)
        {
            this.dribbling = _other_stat.dribbling;
            this.defense = _other_stat.defense;
            this.intercept = _other_stat.intercept;
            this.pass = _other_stat.pass;
            this.shoot = _other_stat.shoot;
            this.jump = _other_stat.jump;
            this.save = _other_stat.save;
            this.stamina = _other_stat.stamina;
            this.speed = _other_stat.speed;
            this.training_level = _other_stat.training_level;
        }

        /// <summary>
        /// Returns a new zeroed object on each call, training_level included, so adding it changes
        /// nothing.
        /// </summary>
        public static TrainingStats getTrainStatsNothing()
        {
			return new TrainingStats();
		}
        /// <summary>
        /// Attack session: 2 dribbling plus 2 shoot, 4 skill points in total, and one level.
        /// </summary>
        public static TrainingStats getTrainStatsAttack()
        {
			TrainingStats tstats = new TrainingStats();
            tstats.dribbling = 2;
            tstats.shoot = 2;
            tstats.training_level = 1;
            return tstats;
		}
        /// <summary>
        /// Defense session: 2 points each to intercept, defense and save, 6 skill points in total,
        /// the most of any preset.
        /// </summary>
        public static TrainingStats getTrainStatsDefense()
        {
			TrainingStats tstats = new TrainingStats();
            tstats.intercept = 2;
            tstats.defense = 2;
            tstats.save = 2;
            tstats.training_level = 1;
            return tstats;
		}
        /// <summary>
        /// Teamwork session: 2 pass, 1 jump and 1 stamina, 4 points in total, and one level.
        /// </summary>
        public static TrainingStats getTrainStatsTeamwork()
        {
			TrainingStats tstats = new TrainingStats();
            tstats.pass = 2;
            tstats.jump = 1;
            tstats.stamina = 1;
            tstats.training_level = 1;
            return tstats;
		}
        /// <summary>
        /// Body session: shares jump and stamina with teamwork but puts its other 2 points into
        /// speed instead of pass.
        /// </summary>
        public static TrainingStats getTrainStatsBody()
        {
			TrainingStats tstats = new TrainingStats();
            tstats.jump = 1;
            tstats.stamina = 1;
            tstats.speed = 2;
            tstats.training_level = 1;
            return tstats;
		}
}



/// <summary>
/// Two sets of fields live here: part ids with explicit Color values, written by fillData, and
/// texture and logo filenames with integer color codes, written by fillData_Old. Only
/// uniform_color_code01, uniform_color_code02 and uniform_main_color_index are written by both
/// paths; a field that a path does not write keeps its initializer.
/// </summary>
[System.Serializable]	
public class UniformData {

//general uniformData

//colors
    public static int COLOR_CODE_WHITE = 1;
    /// <summary>
    /// The codes are distinct powers of two, one bit each from 1 up to 512, so any set of them can
    /// be ORed into one int and each chosen color can still be told apart.
    /// </summary>
    public static int COLOR_CODE_BLACK = 2;
    public static int COLOR_CODE_YELLOW = 4;
    public static int COLOR_CODE_RED = 8;
    public static int COLOR_CODE_BLUE = 16;
    public static int COLOR_CODE_ORANGE = 32;
    public static int COLOR_CODE_PURPLE = 64;
    public static int COLOR_CODE_GREEN = 128;
    public static int COLOR_CODE_LIGHT_BLUE = 256;
    public static int COLOR_CODE_LIGHT_GREEN = 512;

//main inex
     public static int MAIN_COLOR_INDEX_BLACK = 1;
     public static int MAIN_COLOR_INDEX_YELLOW = 2;
     public static int MAIN_COLOR_INDEX_RED = 3;
     public static int MAIN_COLOR_INDEX_BLUE = 4;
     public static int MAIN_COLOR_INDEX_ORANGE = 5;
     public static int MAIN_COLOR_INDEX_PURPLE = 6;
     public static int MAIN_COLOR_INDEX_GREEN = 7;
     public static int MAIN_COLOR_INDEX_LIGHT_BLUE = 8;
     public static int MAIN_COLOR_INDEX_LIGHT_GREEN = 9;
     /// <summary>
     /// Has no initializer, so it holds the int default 0, the same value uniform_main_color_index
     /// starts with.
     /// </summary>
     public static int MAIN_COLOR_INDEX_WHITE;
    
    /// <summary>
    /// Ten fully opaque entries, none with a component above 0.8.
    /// </summary>
    public static Color[] flags_colors = {new Color(0.5f,0.5f,0.5f,1),new Color(0.8f,0.8f,0.8f,1),new Color(0.5f,0.46f,0.008f,1),
        new Color(0.5f,0,0,1),new Color(0,0,0.5f,1),new Color(0.25f,0.125f,0,1),new Color(0.5f,0,0.5f,1),new Color(0,0.5f,0,1),
        new Color(0,0.5f,0.5f,1),new Color(0.125f,0.25f,0.125f,1)};

    /// <summary>
    /// White with alpha 0, so it renders fully transparent whatever it tints.
    /// </summary>
    public static Color TRANSP_COLOR = new Color(1,1,1,0);

    
//textures to choose

    public static string[] tshirt_base_texture_filenames = { "Camiseta001", "Camiseta002", "Camiseta003", "Camiseta004", "Camiseta005", "Camiseta006",
    "Camiseta007", "Camiseta008", "Camiseta009", "Camiseta010", "Camiseta011", "Camiseta012", "Camiseta013" };

	/// <summary>
	/// Eleven design names; the lists differ in length across parts, with 13 bases, 3 bisel and 4
	/// shorts.
	/// </summary>
	public static string[] tshirt_design_texture_filenames = { "CamisetaDesign001", "CamisetaDesign002", "CamisetaDesign003", "CamisetaDesign004", "CamisetaDesign005", "CamisetaDesign006",
    "CamisetaDesign007", "CamisetaDesign008", "CamisetaDesign009", "CamisetaDesign010", "CamisetaDesign011"};
	
    public static string[] tshirt_bisel_texture_filenames = { "CamisetaBisel001", "CamisetaBisel002", "CamisetaBisel003"};

    /// <summary>
    /// Shoes, socks, goalkeeper shirt and gloves each offer a single texture name here.
    /// </summary>
    public static string[] shoes_texture_filenames = { "Guayos001" };
    public static string[] socks_texture_filenames = { "Medias001" };
    public static string[] shorts_texture_filenames = { "Pantaloneta001", "Pantaloneta002", "Pantaloneta003", "Pantaloneta004" };
    
    public static string[] gktshirt_base_texture_filenames = { "CamisetaGK001" };
    public static string[] gkgloves_texture_filenames = { "Guantes001" };
    
    /// <summary>
    /// A single shared name rather than a list, with no per-part variant.
    /// </summary>
    public static string sombreado_uniforme_filename = "SombreadoUniforme";


    //uniform data

    public UniformData(
        int _tshirt_base_id,
        Color _color01,
        Color _color02,
        Color _color03,
        Color _color04,
        int _tshirt_design_id,
        Color _color11,
        Color _color12,
        Color _color13,
        int _thirt_bisel_id,
        Color _color21,
        Color _color22,
        Color _color23,
        int _shorts_id,
        Color _color31,
        Color _color32,
        Color _color33,
        Color _color34,
        int _socks_id,
        Color _color41,
        Color _color42,
        Color _color43,
        Color _color44,
        int _shoes_id,
        Color _color51,
        Color _color52,
        Color _color53,
        Color _color54,
        Color _numbers01_color,
        Color _numbers02_color,
        Color _numbers03_color,
        float _logo_translation_x, float _logo_translation_y,
        int _uniform_main_color_index, int _uniform_color_code01, int _uniform_color_code02)
    {
        // Forwards every argument in the same order. Field initializers have already run, so
        // fields fillData does not touch keep them: tshirt_filename stays "" and
        // uniform_numbers_color_code stays 0.
        fillData(
            _tshirt_base_id,
            _color01,
            _color02,
            _color03,
            _color04,
            _tshirt_design_id,
            _color11,
            _color12,
            _color13,
            _thirt_bisel_id,
            _color21,
            _color22,
            _color23,
            _shorts_id,
            _color31,
            _color32,
            _color33,
            _color34,
            _socks_id,
            _color41,
            _color42,
            _color43,
            _color44,
            _shoes_id,
            _color51,
            _color52,
            _color53,
            _color54,
            _numbers01_color,
            _numbers02_color,
            _numbers03_color,
            _logo_translation_x, _logo_translation_y,
            _uniform_main_color_index, _uniform_color_code01, _uniform_color_code02);
    }

     /// <summary>
     /// Same as the constructor above but without a second color code, so the shirt is stored as
     /// single-colored.
     /// </summary>
     public UniformData(
        int _tshirt_base_id,
        Color _color01,
        Color _color02,
        Color _color03,
        Color _color04,
        int _tshirt_design_id,
        Color _color11,
        Color _color12,
        Color _color13,
        int _thirt_bisel_id,
        Color _color21,
        Color _color22,
        Color _color23,
        int _shorts_id,
        Color _color31,
        Color _color32,
        Color _color33,
        Color _color34,
        int _socks_id,
        Color _color41,
        Color _color42,
        Color _color43,
        Color _color44,
        int _shoes_id,
        Color _color51,
        Color _color52,
        Color _color53,
        Color _color54,
        Color _numbers01_color,
        Color _numbers02_color,
        Color _numbers03_color,
        float _logo_translation_x, float _logo_translation_y,
        int _uniform_main_color_index, int _uniform_color_code01
        )
    {
        // Passes _uniform_color_code01 in both code slots, so code02 equals code01 and
        // getFullUniformColorCode returns just that one bit; for example, RED gives 8 | 8 = 8.
        fillData(
            _tshirt_base_id,
            _color01,
            _color02,
            _color03,
            _color04,
            _tshirt_design_id,
            _color11,
            _color12,
            _color13,
            _thirt_bisel_id,
            _color21,
            _color22,
            _color23,
            _shorts_id,
            _color31,
            _color32,
            _color33,
            _color34,
            _socks_id,
            _color41,
            _color42,
            _color43,
            _color44,
            _shoes_id,
            _color51,
            _color52,
            _color53,
            _color54,
            _numbers01_color,
            _numbers02_color,
            _numbers03_color,
            _logo_translation_x, _logo_translation_y,
            _uniform_main_color_index, _uniform_color_code01, _uniform_color_code01);
    }
    //old
    public UniformData(string _tshirt_filename, string _logo_filename, int _color_code01, int _uniform_numbers_color_code, int _uniform_main_color_index)
    {
        // Passes _color_code01 twice, for the same reason as the single-code constructor above;
        // part ids stay 0 and every part color stays white.
        fillData_Old(_tshirt_filename, _logo_filename, _color_code01, _color_code01, _uniform_numbers_color_code, _uniform_main_color_index);
    }
    
    /// <summary>
    /// Six-argument form of the filename-based constructor, accepting a distinct second code.
    /// </summary>
    public UniformData(string _tshirt_filename, string _logo_filename, int _color_code01, int _color_code02, int _uniform_numbers_color_code, int _uniform_main_color_index)
    {
        fillData_Old(_tshirt_filename, _logo_filename, _color_code01, _color_code02, _uniform_numbers_color_code, _uniform_main_color_index);
    }

    //SHIRT 

    public int uniform_numbers_color_code = 0;
    /// <summary>
    /// Only fillData_Old writes these; objects built through fillData keep the empty strings.
    /// </summary>
    public string tshirt_filename = "";
    public string logo_filename = "";
    

    /// <summary>
    /// The ids and colors below are grouped by garment part; fillData writes them and fillData_Old
    /// leaves their initial values.
    /// </summary>
    public int tshirt_base_id = 0;
    //color0-3 of uniform
    public Color color01 = Color.white;
    public Color color02 = Color.white;
    public Color color03 = Color.white;
    public Color color04 = Color.white;
    public int tshirt_design_id = 0;
    //color1-3 of uniform
    public Color color11 = Color.white;
    public Color color12 = Color.white;
    public Color color13 = Color.white;
    public int thirt_bisel_id = 0;
    //color2-3 of uniform
    public Color color21 = Color.white;
    public Color color22 = Color.white;
    public Color color23 = Color.white;

    //shorts
    public int shorts_id = 0;
    //shorts color1-3 of uniform
    public Color color31 = Color.white;
    public Color color32 = Color.white;
    public Color color33 = Color.white;
    public Color color34 = Color.white;

    //socks
    public int socks_id = 0;
    //socks color1-3 of uniform
    public Color color41 = Color.white;
    public Color color42 = Color.white;
    public Color color43 = Color.white;
    public Color color44 = Color.white;

    //shoes
    public int shoes_id = 0;
    //shoes color1-3 of uniform
    public Color color51 = Color.white;
    public Color color52 = Color.white;
    public Color color53 = Color.white;
    public Color color54 = Color.white;

    /// <summary>
    /// Three colors for the shirt number, separate from uniform_numbers_color_code, which only the
    /// older path sets and only getNumberRGB reads.
    /// </summary>
    public Color numbers01_color = Color.white;
    public Color numbers02_color = Color.white;
    public Color numbers03_color = Color.white;

    /// <summary>
    /// Both default to 0, so the logo has no offset until fillData supplies values.
    /// </summary>
    public float logo_translation_x = 0;
    public float logo_translation_y = 0;

    /// <summary>
    /// Every constructor replaces this white default through fillData or fillData_Old.
    /// </summary>
    public int uniform_color_code01 = COLOR_CODE_WHITE;
    //si es una full shirt, el secondary color code es igual al primary
    public int uniform_color_code02 = COLOR_CODE_WHITE;
    /// <summary>
    /// Kept as a plain int with no range check; the default 0 matches MAIN_COLOR_INDEX_WHITE.
    /// </summary>
    public int uniform_main_color_index = 0;




    /// <summary>
    /// Assigns straight through with no validation: ids are not checked against the filename
    /// arrays, and color codes are not checked to be single bits. Because it is virtual and every
    /// constructor here calls it, a subclass override also runs during construction.
    /// </summary>
    public virtual void fillData(
        int _tshirt_base_id,
        Color _color01,
        Color _color02,
        Color _color03,
        Color _color04,
        int _tshirt_design_id,
        Color _color11,
        Color _color12,
        Color _color13,
        int _thirt_bisel_id,
        Color _color21,
        Color _color22,
        Color _color23,
        int _shorts_id,
        Color _color31,
        Color _color32,
        Color _color33,
        Color _color34,
        int _socks_id,
        Color _color41,
        Color _color42,
        Color _color43,
        Color _color44,
        int _shoes_id,
        Color _color51,
        Color _color52,
        Color _color53,
        Color _color54,
        Color _numbers01_color,
        Color _numbers02_color,
        Color _numbers03_color,
        float _logo_translation_x, float _logo_translation_y,
        int _uniform_main_color_index, int _uniform_color_code01, int _uniform_color_code02)
    {
        //tshirt
        this.tshirt_base_id = _tshirt_base_id;
        this.color01 = _color01;
        this.color02 = _color02;
        this.color03 = _color03;
        this.color04 = _color04;
        this.tshirt_design_id = _tshirt_design_id;
        this.color11 = _color11;
        this.color12 = _color12;
        this.color13 = _color13;
        this.thirt_bisel_id = _thirt_bisel_id;
        this.color21 = _color21;
        this.color22 = _color22;
        this.color23 = _color23;
        //shorts
        this.shorts_id = _shorts_id;
        this.color31 = _color31;
        this.color32 = _color32;
        this.color33 = _color33;
        this.color34 = _color34;
        //socks
        this.socks_id = _socks_id;
        this.color41 = _color41;
        this.color42 = _color42;
        this.color43 = _color43;
        this.color44 = _color44;
        //shoes
        this.shoes_id = _shoes_id;
        this.color51 = _color51;
        this.color52 = _color52;
        this.color53 = _color53;
        this.color54 = _color54;
        //logo
        this.logo_translation_x = _logo_translation_x;
        this.logo_translation_y = _logo_translation_y;
        //numbers
        this.numbers01_color = _numbers01_color;
        this.numbers02_color = _numbers02_color;
        this.numbers03_color = _numbers03_color;

        this.uniform_color_code01 = _uniform_color_code01;
        this.uniform_color_code02 = _uniform_color_code02;
        this.uniform_main_color_index = _uniform_main_color_index;
    }

    /// <summary>
    /// Writes the filenames, the numbers code and the three shared code and index fields; the two
    /// color-code arguments may be equal.
    /// </summary>
    public virtual void fillData_Old(string _tshirt_filename, string _logo_filename, int _color_code01, int _color_code02, int _uniform_numbers_color_code, int _uniform_main_color_index)
    {

        this.tshirt_filename = _tshirt_filename;
        this.logo_filename = _logo_filename;
        this.uniform_numbers_color_code = _uniform_numbers_color_code;

        this.uniform_color_code01 = _color_code01;
        this.uniform_color_code02 = _color_code02;

        this.uniform_main_color_index = _uniform_main_color_index;

    }

    /// <summary>
    /// Each code is one bit, so the OR yields a mask of the shirt colors. RED 8 and BLUE 16 give
    /// 24, while a single-color shirt with both codes at 8 gives 8. colorCodeToRGB only recognizes
    /// the mask when both codes are the same.
    /// </summary>
    public virtual int getFullUniformColorCode()
    {
        return this.uniform_color_code01 | this.uniform_color_code02;
    }

    /// <summary>
    /// Converts the first stored code; a value that is not one of the single codes gives the
    /// fallback color returned at the end of colorCodeToRGB.
    /// </summary>
    public virtual Color getRGB01()
    {
        return this.colorCodeToRGB(uniform_color_code01);
    }

    public virtual Color getRGB02()
    {
        return this.colorCodeToRGB(uniform_color_code02);
    }

    /// <summary>
    /// Reads uniform_numbers_color_code, which fillData never sets; for objects built that way it
    /// is still 0, matches no code and yields the fallback color.
    /// </summary>
    public virtual Color getNumberRGB()
    {
        return this.colorCodeToRGB(uniform_numbers_color_code);
    }

    /// <summary>
    /// Takes object, so an int argument is boxed and each object.Equals check compares it with the
    /// boxed static code. It matches only an int of equal value, so a long, float or string holding
    /// the same number never matches. Checks run from white down to light blue and return on the
    /// first hit.
    /// </summary>
    public virtual Color colorCodeToRGB(object _code)
    {
        if (object.Equals(_code, COLOR_CODE_WHITE))
        {
            return Color.white;
        }
        else
        {
            if (object.Equals(_code, COLOR_CODE_BLACK))
            {
                return Color.black;
            }
            else
            {
                if (object.Equals(_code, COLOR_CODE_YELLOW))
                {
                    return Color.yellow;
                }
                else
                {
                    if (object.Equals(_code, COLOR_CODE_RED))
                    {
                        return Color.red;
                    }
                    else
                    {
                        if (object.Equals(_code, COLOR_CODE_BLUE))
                        {
                            return Color.blue;
                        }
                        else
                        {
                            if (object.Equals(_code, COLOR_CODE_ORANGE))
                            {
                                // Orange, purple, green and light blue have no named Unity color,
                                // so their RGB values are written out; alpha is 1 in this
                                // three-argument constructor.
                                return new Color(1, 0.572f, 0);
                            }
                            else
                            {
                                if (object.Equals(_code, COLOR_CODE_PURPLE))
                                {
                                    return new Color(0.63f, 0.28f, 0.64f);
                                }
                                else
                                {
                                    if (object.Equals(_code, COLOR_CODE_GREEN))
                                    {
                                        return new Color(0, 0.5f, 0);
                                    }
                                    else
                                    {
                                        if (object.Equals(_code, COLOR_CODE_LIGHT_BLUE))
                                        {
                                            return new Color(0.59f, 0.84f, 0.91f);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Reached by any code without a branch, such as null, 0, LIGHT_GREEN (512) or a combined
        // mask. For example, getFullUniformColorCode for a red and blue shirt returns 24, and
        // converting that lands here.
        return new Color(0.7f, 0.89f, 0.11f); //SI HA LLEGADO HASTA ACA.. HEMOS COMPLETADO EL CICLO.. AHORA SALE FOSFORESCENTE PARA DARSE CUENTA
    }
}
