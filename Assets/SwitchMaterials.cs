using UnityEngine;

public class SwitchMaterials : MonoBehaviour {
    public Material[] mat;

    // Use this for initialization
    void Start () {
        //get the materials from controller
        mat = GameObject.Find("Controller").GetComponent<GenerateCubes>().mat;

        //iterate through all materials on this - must be as many materials as there are faces
        //otherwise, this is not attached correctly to the model
        for (int j = 0; j < GetComponent<Renderer>().materials .Length; j++)
        {
            //randomize selection
            Material newMat = mat[Random.Range(0, mat.Length)];
            // Random.Range with int bounds excludes the max, so indexes stay within
            // 0..mat.Length-1; an empty library array throws here.

            //swap this face's attached texture to the new one
            GetComponent<Renderer>().materials[j].mainTexture = newMat.mainTexture;
			// Each materials access returns this renderer's own instance array, so edits don't
			// reach the shared library materials.
			GetComponent<Renderer>().materials[j].name = newMat.mainTexture.name;
        }
    }
}
