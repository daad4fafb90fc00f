/*
 * Clicking the object toggles every material between green and the color saved in Start. Only
 * while it is green do the arrow keys and OnGUI buttons move it by direction[i] * speed[i] in
 * world space or rotate it, and Space turns it white. Update keeps it from going below its start
 * height.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	
	public Rect[] ButtonsToMove;
	public string[] sButtonsToMove;
	public Texture2D[] tex;
	public float[] speed = new float[0];
	public Vector3[] direction = new Vector3[0];
	public float tim = 0;
	public Vector3 NativePos = new Vector3();
	public Color currColor = new Color();

	// Use this for initialization
	void Start () {
		NativePos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		currColor = renderer.material.color;
	}
	
	// Update is called once per frame
	void Update () {
		// The whole start position is restored, so x and z moves are also undone once y drops
		// below it.
		if (gameObject.transform.position.y < NativePos.y) {
			gameObject.transform.position = NativePos;
		}
		if (renderer != null)
		if (renderer.material.color == Color.green) {
			if (Input.GetKeyDown(KeyCode.UpArrow)){
				// Index 0 is up, 1 down, 2 left and 3 right; direction and speed start empty, so
				// each needs four entries.
				gameObject.transform.Translate (direction [0] * speed [0], Space.World);
			}
			if (Input.GetKeyDown(KeyCode.DownArrow)){
				gameObject.transform.Translate (direction [1] * speed [1],Space.World);
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow)){
				gameObject.transform.Translate (direction [2] * speed [2],Space.World);
			}
			if (Input.GetKeyDown(KeyCode.RightArrow)){
				gameObject.transform.Translate (direction [3] * speed [3],Space.World);
				
			}
			if (Input.GetKeyDown(KeyCode.Space)){
				// White differs from the saved color, so the next click restores that color rather
				// than turning it green.
				renderer.material.color = Color.white;
			}
				
		}
	}
	void  OnMouseDown () {
		Debug.Log("Color was changed");
		if (renderer.material.color == currColor) {
			for (int i = 0; i<renderer.materials.Length; i++) {
				renderer.materials [i].color = Color.green;
			}
		} 
		else 
		{
			for (int i = 0; i<renderer.materials.Length; i++) {
				renderer.materials [i].color = currColor;
			}
		}
	}
	
	void OnGUI () {
		
		if (renderer != null)
		if (renderer.material.color == Color.green) {
			// Needs six rects, four labels and two textures.
			if (GUI.Button(ButtonsToMove[0],sButtonsToMove[0])){
				gameObject.transform.Translate (direction [0] * speed [0],Space.World);
			}
			if (GUI.Button(ButtonsToMove[1],sButtonsToMove[1])){
				gameObject.transform.Translate (direction [1] * speed [1],Space.World);
			}
			if (GUI.Button(ButtonsToMove[2],sButtonsToMove[2])){
				gameObject.transform.Translate (direction [2] * speed [2],Space.World);
			}
			if (GUI.Button(ButtonsToMove[3],sButtonsToMove[3])){
				gameObject.transform.Translate (direction [3] * speed [3],Space.World);
			}
			if (GUI.Button(ButtonsToMove[4],tex[0])){
				transform.Rotate(0,0,90);
			}
			if (GUI.Button(ButtonsToMove[5],tex[1])){
				transform.Rotate(90,0,0);
			}
		}
	}
}
