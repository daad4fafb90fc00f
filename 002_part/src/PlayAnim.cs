using UnityEngine;
using System.Collections;

public class PlayAnim : MonoBehaviour {

    public string Animation_1Step;
    public string Animation_2Step;
    public string Animation_Stay;
    /// <summary>
    /// Only waits. StartCoroutine returns at once, so Update keeps going straight from Play to
    /// Stop.
    /// </summary>
    private IEnumerator DoAnim()
    {
        // This waits for the length of the default clip, not the clip just played.
        yield return new WaitForSeconds(animation.clip.length);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
           animation.Play(Animation_1Step);
            StartCoroutine(DoAnim());
            animation.Stop(Animation_1Step);
            StopCoroutine(DoAnim());

            animation.Play(Animation_2Step);
            StartCoroutine(DoAnim());
            animation.Stop(Animation_2Step);
            StopCoroutine(DoAnim());
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            animation.Play(Animation_1Step);
        }
    }
}
