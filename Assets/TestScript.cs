using UnityEngine;

public class TestScript : MonoBehaviour
{
	public string Tag;
	private Color _first_Mat;
	private GameObject _my_Object;
	
	// Use this for initialization
	void Start ()
	{		_my_Object = GameObject.FindWithTag (Tag);
		// Needs an object carrying Tag at start; its colour is the one right-click restores.
		_first_Mat = _my_Object.renderer.material.color;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Any collider within 10000 units whose object is drawn turns green, not just the tagged object.
			if (Physics.Raycast(ray,out hit, 10000) && hit.collider.gameObject.renderer != null) {
				hit.collider.gameObject.renderer.material.color = Color.green;
			}
		}

		if (Input.GetMouseButtonUp (1)) {
			_my_Object.renderer.material.color = _first_Mat;
		}
	}
		
		
}
