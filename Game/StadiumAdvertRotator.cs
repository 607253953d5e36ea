/// <summary>
/// Cycles a stadium advert texture by sliding the shared material's vertical texture offset, one
/// YOFFSET_STEP per advert below BASE_YOFFSET. Each instance alternates between waiting WAIT_DELAY
/// seconds and scrolling for ROT_DELAY seconds, and time counts only while the match is in game.
/// current_advert and total_adverts are static, so every rotator shares one advert index.
/// setTotalAdverts must set a positive count before the first rotation, because the modulo in
/// Update throws on zero. Because sharedMaterial is edited, every renderer using that material
/// shows the same offset.
/// </summary>
[System.Serializable]
public class StadiumAdvertRotator : UnityEngine.MonoBehaviour
{

	public UnityEngine.MeshRenderer mesh_renderer;

	public System.Single current_delay;

	public System.Single current_rotation_yoffset_start;

	[System.NonSerialized()]
	public static System.Int32 current_advert;

	[System.NonSerialized()]
	public static System.Int32 total_adverts;

	[System.NonSerialized()]
	public static System.Single BASE_YOFFSET = (float)(0.875F);

	[System.NonSerialized()]
	public static System.Single YOFFSET_STEP = (float)(0.125F);

	[System.NonSerialized()]
	public static System.Single WAIT_DELAY = (float)(8F);

	[System.NonSerialized()]
	public static System.Single ROT_DELAY = (float)(1F);

	[System.NonSerialized()]
	public static System.Int32 STATE_WAITING = (int)(0);

	[System.NonSerialized()]
	public static System.Int32 STATE_ROTATING = (int)(1);

	/// <summary>
	/// Holds STATE_WAITING or STATE_ROTATING.
	/// </summary>
	public System.Int32 state = (int)(0);

	protected MatchControl matchControl;

	public StadiumAdvertRotator()
	{
	}

	public virtual void Awake()
	{
		// MatchControl is taken from the main camera, and Update dereferences it every frame.
		this.matchControl = (MatchControl)((UnityEngine.Component)UnityEngine.Camera.main).GetComponent(typeof(MatchControl));
		this.mesh_renderer = (UnityEngine.MeshRenderer)((UnityEngine.Component)((UnityEngine.Component)this).transform).GetComponent(typeof(UnityEngine.MeshRenderer));
		return;
	}

	public virtual void Start()
	{
		this.reset();
		return;
	}

	public static  void setTotalAdverts(System.Int32 _total_adverts)
	{
		StadiumAdvertRotator.total_adverts = _total_adverts;
		StadiumAdvertRotator.current_advert = 0;
		return;
	}

	public virtual  void reset()
	{
		this.state = StadiumAdvertRotator.STATE_WAITING;
		this.current_delay = (float)StadiumAdvertRotator.WAIT_DELAY;
		this.current_rotation_yoffset_start = (float)StadiumAdvertRotator.BASE_YOFFSET;
		// The integer Range excludes its maximum, so the index lies in 0 to total_adverts minus 1.
		// For example, index 3 gives y = 0.875 - 3 * 0.125 = 0.5.
		StadiumAdvertRotator.current_advert = (int)UnityEngine.Random.Range(0, StadiumAdvertRotator.total_adverts);
		System.Single y = (float)((float)StadiumAdvertRotator.BASE_YOFFSET - (float)((float)StadiumAdvertRotator.current_advert * (float)StadiumAdvertRotator.YOFFSET_STEP));
		UnityEngine.Vector2 offset = ((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset;
		offset.y = y;
		((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset = offset;
		return;
	}

	public virtual  void Update()
	{
		if (this.matchControl.app_state == MatchControl.APP_STATE_INGAME && this.matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME)
		{
			if (this.state == StadiumAdvertRotator.STATE_WAITING)
			{
				if ((float)this.current_delay >= 0.0f)
				{
					this.current_delay = (float)((float)this.current_delay - (float)this.matchControl.getDeltaTime());
					if ((float)this.current_delay <= 0.0f)
					{
						this.state = StadiumAdvertRotator.STATE_ROTATING;
						this.current_delay = (float)StadiumAdvertRotator.ROT_DELAY;
						// The scroll starts from the advert shown before the index advances, and
						// the modulo wraps the last advert back to 0.
						this.current_rotation_yoffset_start = (float)((float)StadiumAdvertRotator.BASE_YOFFSET - (float)((float)StadiumAdvertRotator.YOFFSET_STEP * (float)StadiumAdvertRotator.current_advert));
						StadiumAdvertRotator.current_advert = (int)(((int)StadiumAdvertRotator.current_advert + (int)1) % (int)StadiumAdvertRotator.total_adverts);
					}
				}
			}
			else
			{
				this.current_delay = (float)((float)this.current_delay - (float)this.matchControl.getDeltaTime());
				if ((float)this.current_delay < 0.0f)
				{
					// Clamping to exactly zero lets the equality test below end the rotation, and
					// it puts the final offset exactly on the new advert.
					this.current_delay = (float)0;
				}
				// After wrapping to 0, the offset runs back up across the whole strip to
				// BASE_YOFFSET. With 8 adverts and current_delay 0.5, y = 0.875 - 0.5 * 7 * 0.125
				// = 0.4375.
				if ((int)StadiumAdvertRotator.current_advert == 0)
				{
					System.Single y = (float)((float)StadiumAdvertRotator.BASE_YOFFSET - (float)((float)((float)((float)this.current_delay / (float)StadiumAdvertRotator.ROT_DELAY) * (float)((float)((float)StadiumAdvertRotator.total_adverts - (float)1) * (float)StadiumAdvertRotator.YOFFSET_STEP))));
					UnityEngine.Vector2 offset = ((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset;
					offset.y = y;
					((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset = offset;
				}
				else
				{
					// Otherwise the offset moves one step down in linear time. Starting from
					// 0.875, it is at 0.8125 halfway through.
					System.Single y = (float)((float)this.current_rotation_yoffset_start - (float)((float)((float)((float)((float)StadiumAdvertRotator.ROT_DELAY - (float)this.current_delay) / (float)StadiumAdvertRotator.ROT_DELAY) * (float)StadiumAdvertRotator.YOFFSET_STEP)));
					UnityEngine.Vector2 offset = ((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset;
					offset.y = y;
					((UnityEngine.Renderer)this.mesh_renderer).sharedMaterial.mainTextureOffset = offset;
				}
				// Waiting restarts only after the frame that drew the final position.
				if ((float)this.current_delay == 0.0f)
				{
					this.state = StadiumAdvertRotator.STATE_WAITING;
					this.current_delay = (float)StadiumAdvertRotator.WAIT_DELAY;
				}
			}
		}
		return;
	}

	public virtual  void Main()
	{
	}

}
