/*
 * Plays inspector-named clips on this object's Animation component when W is pressed.
 */
using UnityEngine;
using System.Collections;

public class PlayAnim : MonoBehaviour {

    public string Animation_1Step;
    public string Animation_2Step;
    public string Animation_Stay;
    /// <summary>
    /// Plays each step for the length of its clip, then stops it.
    /// </summary>
    private IEnumerator DoAnim()
    {
        animation.Play(Animation_1Step);
        yield return new WaitForSeconds(animation.GetClip(Animation_1Step).length);
        animation.Stop(Animation_1Step);

        animation.Play(Animation_2Step);
        yield return new WaitForSeconds(animation.GetClip(Animation_2Step).length);
        animation.Stop(Animation_2Step);
    }

    /// <summary>
    /// On each W press both conditions hold in the same frame, so a new DoAnim coroutine starts and
    /// the first step is also played directly.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            StartCoroutine(DoAnim());
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            animation.Play(Animation_1Step);
        }
    }
}
