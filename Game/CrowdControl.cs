/*
 * Builds a set of crowd-character emitters under this object and, once every emitter reports its
 * crowd generated, gives each vertex of the attached mesh to one emitter as a position, so the
 * mesh serves only as a placement map. Start works out the layout figures, sizes the crowd from
 * the vertex count, builds the emitters and hides the MeshRenderer. Update polls the emitters each
 * frame until sortCrowd runs once. The activation methods pass a flag to every emitter and need
 * Start to have run first, because the emitter array is built there.
 */
using UnityEngine; 
using UnityScript.Lang; 

[System.Serializable]
public class CrowdControl : MonoBehaviour {
	public GameObject prefab_crowd_character_emmiter;
	private bool crowd_sorted = false;
	private CrowdCharactersEmmiter[] crowd_character_emmiters;
	
	public int num_character_groups = 1;
	public int[] crowd_characters_type;
	public float[] crowd_characters_population_percent;
	
	public float total_width;
	public float total_length;
	public float total_height;
	public int num_blocks_x;
	public int num_blocks_y;
	public float blocks_spacing_x;
	public float blocks_spacing_y;
	public int num_people_in_block_row;
	public int num_people_in_block_col;
	public float apertura_cono_L;
	public float apertura_cono_R;
	
	//calculated parameters
	public int crowd_population = 0;
	public float block_width;
	public float block_length;
	private float first_block_start_pos_x;
	private float first_block_start_pos_y;
	
	public float people_dist_x;
	public float people_dist_y;
	public float pendiente;
	
	public CrowdControl(){
		// Both per-group arrays are sized from the field initializer value of
		// num_character_groups, which is 1 at construction time.
		crowd_characters_type = new int[num_character_groups];
		crowd_characters_population_percent = new float[num_character_groups];
	}
	// Use this for initialization
	public virtual void Start () {
		crowd_population = num_people_in_block_row * num_blocks_x * num_people_in_block_col * num_blocks_y;
		block_width = total_width / num_blocks_x;
		block_length = total_length / num_blocks_y;
		
		// Gap between neighbours inside a block: total_width 20 over 2 blocks gives block_width
		// 10, and 10 minus blocks_spacing_x 1, spread over 4 people (3 gaps), gives 3.
		people_dist_x = (block_width - blocks_spacing_x) / (num_people_in_block_row - 1);
		people_dist_y = (block_length - blocks_spacing_y) / (num_people_in_block_col - 1);
		first_block_start_pos_x = -total_width / 2;
		first_block_start_pos_y = 0;
		
		pendiente = total_height / total_length;
		
		int j,k;
		float py;
		for(j = 0; j < num_blocks_y; j++){
			for(k = 0; k < num_people_in_block_col; k++){
				// Depth of person row k in block j is half a block gap, plus j whole block
				// lengths, plus k neighbour steps.
				py = first_block_start_pos_y + blocks_spacing_y/2 + block_length * j + people_dist_y * k;
				crowd_population += getConePeopleAmmount(apertura_cono_L, py);
				crowd_population += getConePeopleAmmount(apertura_cono_R, py);
			}
		}
		
		Mesh mesh = null;
		Vector3[] vertices = null;
		
		mesh = this.GetComponent<MeshFilter>().mesh;
		vertices = mesh.vertices;
		// The population ends up as the vertex count, one person per vertex, and createEmmiters
		// splits this figure between the groups.
		crowd_population = vertices.Length;
		
		createEmmiters();
		
		MeshRenderer mesh_renderer = (MeshRenderer)GetComponent(typeof(MeshRenderer));
		// The mesh only supplies positions, so it is not drawn.
		mesh_renderer.enabled = false;
	}
	//bigger the cone, the more people in it
	public virtual int getConePeopleAmmount(float apertura_cono, float py){
		// Floor of py times the cone opening over the neighbour spacing; for example, py 10,
		// opening 0.5 and people_dist_x 2 give floor(2.5) = 2.
		return (int)Mathf.Floor(py * apertura_cono / 1.0f / people_dist_x);
	}
	//bigger the cone, more to the left is located
	public virtual float getConePeopleStartPosX(float py){
		int n = getConePeopleAmmount(apertura_cono_L, py);
		// Shifts left by one neighbour spacing per person in the left cone; with the figures
		// above, -2 * 2 = -4.
		return -n * people_dist_x;
	}
	// Update is called once per frame
	public virtual void Update () {
		// crowd_sorted makes sorting happen only once, on the first frame where every emitter has
		// finished generating.
		if(!crowd_sorted && allGroupsGenerated()){
			sortCrowd();
		}
	}
	
	public virtual void createEmmiters(){
		Teams teams = (Teams)Camera.main.GetComponent(typeof(Teams));
		crowd_character_emmiters = new CrowdCharactersEmmiter[num_character_groups];
		for(int i = 0; i < num_character_groups; i++){
			crowd_character_emmiters[i] = (CrowdCharactersEmmiter)GameObject.Instantiate(prefab_crowd_character_emmiter).GetComponent(typeof(CrowdCharactersEmmiter));
			crowd_character_emmiters[i].transform.parent = this.transform;
			crowd_character_emmiters[i].transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
			crowd_character_emmiters[i].transform.localRotation = Quaternion.identity;
			// Each group's share is the vertex count times its percentage, truncated, so 100
			// vertices at 0.33 give 33; the percent array needs at least num_character_groups
			// entries.
			crowd_character_emmiters[i].crowd_size = (int)(crowd_population * crowd_characters_population_percent[i]);
			crowd_character_emmiters[i].fillCrowd();
		}
	}
	
	public virtual bool allGroupsGenerated(){
		bool r = true;
		int i;
		i = 0;
		// Stops at the first emitter that is not yet generated; an empty array yields true.
		while(i < crowd_character_emmiters.Length  && (r != false)){
			
			if(!crowd_character_emmiters[i].crowd_generated)
				r = false;
			
			i++;
		}
		return r;
	}
	
	public virtual void sortCrowd(){
		int j = 0, i;
		int n;
		int mesh_size;
		int emmiter_index;
		float dist_x, dist_y;
		float pos_x, pos_t;
		float pendiente;
		Mesh mesh = null;
		Vector3[] vertices = null;
		
		mesh = this.GetComponent<MeshFilter>().mesh;
		vertices = mesh.vertices;
		
		j = 0;
		while(j < num_character_groups){
			// Every emitter enters sorting mode before any vertex is placed and leaves it only
			// after the last vertex.
			crowd_character_emmiters[j].startSortingProcess();
			j++;
		}
		
		i = 0;
		while(i < vertices.Length){
			// Each vertex starts at a random emitter and then tries the others in wrap-around
			// order, so with 3 groups and a start of 2 it tries 2, 0, 1; if none accepts, the
			// vertex gets no character. Coordinates are scaled by this object's local scale and
			// passed as x, z, y, so the mesh's vertical axis goes last.
			emmiter_index = getRandomEmiterIndex();
			n = 0;
			// an emitter that is full hands the vertex on to the next one
			while(n < num_character_groups && !crowd_character_emmiters[(emmiter_index + n) % num_character_groups].locateNextSortingParticle(vertices[i].x * this.transform.localScale.x, vertices[i].z * this.transform.localScale.z, vertices[i].y * this.transform.localScale.y))
				n++;
			i++;
		}
		
		j = 0;
		while(j < num_character_groups){
			crowd_character_emmiters[j].endSortingProcess();
				
			j++;
		}
		crowd_sorted = true;
	}
	
	public virtual int getRandomEmiterIndex(){
		// Random.value can return 1.0, so the 0.99999 factor keeps the index below the group
		// count: with 3 groups, 1.0 becomes 2.99997, which truncates to 2.
		return (int)(num_character_groups * 0.99999f * UnityEngine.Random.value);
	}
	///////////////////////////////////
	// Utility, activation methods
	///////////////////////////////////
	public virtual void activate(){
		setActivated(true);
	}
	
	public virtual void deactivate(){
		setActivated(false);
	}
	
	/// <summary>
	/// Passes the flag to each emitter; the array is created in Start, so this must not be called
	/// before it.
	/// </summary>
	public virtual void setActivated(bool _activated){
		int i;
		i = 0;
		while(i < num_character_groups){
			crowd_character_emmiters[i].setActivated(_activated);
			i++;
		}
	}

	public virtual void Main () {
      
   }
}
