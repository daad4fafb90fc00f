/*
 * Draws two buttons: the first reloads currentLevel, the second loads levelMenu, so Butt and sButt
 * each need at least two entries.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public int currentLevel,levelMenu;
    public Rect[] Butt;
    public string[] sButt;

    void OnGUI()
    {
        if (GUI.Button(Butt[0], sButt[0]))
            Application.LoadLevel(currentLevel);
        if (GUI.Button(Butt[1], sButt[1]))
            Application.LoadLevel(levelMenu);
    }
}
