/*
 * A GUI camera drawn by hand during GUI rendering, with a fixed pose for the finished career
 * avatar.
 */
using UnityEngine;

[System.Serializable]
public class GuiAvatarCameraControl : FullscreenBackground {
	
	public Camera gui_camera;
	
	public override void Awake() {
		gui_camera = (Camera)GetComponent(typeof(Camera));
		return;
	}
	
	public override void renderGui() {
		base.renderGui();
		// GUI code gets several events per frame, so rendering only on Repaint draws the camera
		// once per frame.
		if ( Event.current.type == EventType.Repaint ) {
			gui_camera.Render(  );
		}
		return;
	}
	
	public override void locateAt_CarreraAvatarDone() {
		transform.position = new Vector3(0.1333022f, 0.7417782f, 499.831f);
		transform.rotation = Quaternion.Euler(new Vector3(335.3376f, 269.7211f, (float) 0));
		return;
	}
}
