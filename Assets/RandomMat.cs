/*
 * Holds an inspector-assigned array of 33 material slots and has no behaviour of its own.
 */
using UnityEngine;

public class RandomMat : MonoBehaviour
{
    public Material[] mat = new Material[33];
}
