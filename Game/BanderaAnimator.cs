using UnityEngine;

[System.Serializable]
public class BanderaAnimator : MonoBehaviour {

	public Material banderin_material;
	public float current_delay;
	public float base_delay;
	public int start_frame;
	
	
	// The game control component, that controls the game
	protected MatchControl matchControl;
	

	public virtual void Awake() {
		matchControl = (MatchControl) Camera.main.GetComponent(typeof(MatchControl)); // The game control component, that controls the game
	}

	public virtual void Start () {
		current_delay 	= base_delay;

		Vector2 offset;

		offset = banderin_material.mainTextureOffset;
		// The texture is a 4x4 frame grid with 0.25 steps. For example, start_frame 6 gives column
		// 2 (x=0.5) and row 1 (y=0.75).
		offset.x = 0.25f * (start_frame%4);
		banderin_material.mainTextureOffset = offset;

		offset = banderin_material.mainTextureOffset;
		offset.y = 1 - 0.25f * (start_frame/4);
		banderin_material.mainTextureOffset = offset;
	}

	public virtual void Update () {
		current_delay -= matchControl.getDeltaTime();
		
		if (current_delay<=0){
			Vector2 offset;

			offset = banderin_material.mainTextureOffset;
			offset.x += 0.25f;
			banderin_material.mainTextureOffset = offset;

			// The exact comparison works because multiples of 0.25 are exact in float, provided x
			// started on such a multiple.
			if (banderin_material.mainTextureOffset.x == 1)
			{
				offset = banderin_material.mainTextureOffset;
				offset.x = 0;
				banderin_material.mainTextureOffset = offset;

				offset = banderin_material.mainTextureOffset;
				offset.y -= 0.25f;
				banderin_material.mainTextureOffset = offset;
						
						// reached the end of the animation, loop back to the start
				if (banderin_material.mainTextureOffset.y<0)
				{
					offset = banderin_material.mainTextureOffset;
					offset.y = 0.75f;
					banderin_material.mainTextureOffset = offset;
				}
			}
			
			// Adding the delay instead of assigning it keeps the leftover overshoot, so the frame
			// rate does not drift.
			current_delay += base_delay;
		}
		//if current timer has expired, update us and reset the timer
	}
}
