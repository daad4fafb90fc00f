/*
 * On each Fire1 press, clones the Shot rigidbody at this object's position and rotation, then
 * launches it.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveTo : MonoBehaviour {
    public Rigidbody Shot;

    public int speed;

    public MoveTo() {
        speed = 20;
    }
    public virtual void Update() {
        if (Input.GetButtonDown("Fire1")) {
            Rigidbody shot = (Instantiate(Shot, this.transform.position, this.transform.rotation)) as Rigidbody;
            // TransformDirection turns local +Z into world space and keeps the length, so the shot
            // flies along this object's facing at speed units per second.
            shot.velocity = this.transform.TransformDirection(new Vector3(0, 0, speed));
            
        }
    }
    public virtual void Main() {}
}
