/*
 * Have reports whether one of the three named objects is inside this trigger.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {

	public bool Have;
	public string GOName;
	public string GOName2;
	public string GOName3;

	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.name == GOName || col.gameObject.name == GOName2 || col.gameObject.name == GOName3)
		{
			Have = true;
		}
	}

	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.name == GOName || col.gameObject.name == GOName2 || col.gameObject.name == GOName3)
		{
			Have = false;
		}
	}

	void OnTriggerEnter (Collider col)
	{
        // Entry clears Have; the next OnTriggerStay sets it, so it turns true one physics step
        // later.
        if (col.gameObject.name == GOName || col.gameObject.name == GOName2 || col.gameObject.name == GOName3)
		{
			Have = false;
		}
	}
}
