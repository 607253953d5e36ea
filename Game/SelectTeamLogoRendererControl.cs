/*
 * Fits a 3D logo mesh, seen through a child camera, onto a rectangle given in GUI coordinates.
 * Awake fetches the first Camera and MeshRenderer among the children. locateMeshLogo casts rays
 * through the rectangle's corners onto layer 15, then scales and centers the mesh between the
 * hits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SelectTeamLogoRendererControl : MonoBehaviour {
	public Camera gui_camera;
	public MeshRenderer mesh_renderer;
	
	public bool render_self;

	public virtual void Awake() {
		this.gui_camera = (Camera) this.GetComponentInChildren( typeof(Camera) );
		this.mesh_renderer = (MeshRenderer) this.GetComponentInChildren( typeof(MeshRenderer) );
	}
	
	// Use this for initialization
	public virtual void Start() {
	
	}
	
	// Update is called once per frame
	public virtual void Update() {
	
	}
	
	public virtual void locateMeshLogo( Rect _draw_rect ) {
		Ray mRay = new Ray();
		RaycastHit mRaycastHit = new RaycastHit();
		Vector3 vOne = new Vector3();
		Vector3 vTwo = new Vector3();
		Vector3 vMed = new Vector3();
		
		// GUI rectangles measure y from the top and screen points from the bottom, hence
		// Screen.height minus y. A missed ray leaves its corner at the zero vector.
		mRay = this.gui_camera.camera.ScreenPointToRay( new Vector3( _draw_rect.x, Screen.height - _draw_rect.y ) );
		if( Physics.Raycast( mRay, out mRaycastHit, Mathf.Infinity, 1 << 15 ) ) 
			vOne = mRaycastHit.point;
		
		mRay = this.gui_camera.camera.ScreenPointToRay( new Vector3( _draw_rect.right, Screen.height - _draw_rect.bottom ) );
		if( Physics.Raycast( mRay, out mRaycastHit, Mathf.Infinity, 1 << 15 ) ) 
			vTwo = mRaycastHit.point;
		
		if( vOne != null && vTwo != null ) {
			// Half the x span between the hits sets both the x and z scale; y is kept.
			float f = 0.5f * (vTwo.x - vOne.x );
			
			this.mesh_renderer.gameObject.transform.localScale = new Vector3( 
				f, 
				this.mesh_renderer.gameObject.transform.localScale.y, 
				f );
			
			vMed = 0.5f * ( vOne + vTwo );
			vMed = this.mesh_renderer.gameObject.transform.parent.InverseTransformPoint( vMed );
			
			this.mesh_renderer.gameObject.transform.localPosition = vMed;
		}
	}
	
	public virtual void Main() {
		
	}
}
