/*
 * Clicking an object with the given tag turns its material green; holding W restores the color
 * saved in Start, but only on the first tagged object found there.
 */
using UnityEngine;

public class RayCastTest : MonoBehaviour {
    public string _Tag;
    Color _first_Mat;
   GameObject _my_Object;


    void Start()
    {
        _my_Object = GameObject.FindWithTag(_Tag);
        _first_Mat = _my_Object.renderer.material.color;
    }
	void Update () {
	    if (Input.GetMouseButtonUp(0))
	    {
            Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit myHit;
            // Only hits within 10000 units count, and clicks on objects with other tags change
            // nothing.
            if (Physics.Raycast(myRay, out myHit, 10000))
                if (myHit.collider.gameObject.tag == _Tag)
                   myHit.collider.gameObject.renderer.material.color = Color.green;
	    }
        if (Input.GetKey(KeyCode.W))
        {
            Debug.Log("Upps");
            _my_Object.renderer.material.color = _first_Mat;
            
        }
    }
}
