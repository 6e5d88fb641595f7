/*
 * Holds a public color array and has no behaviour of its own.
 */
using UnityEngine;

public class AnimationColor : MonoBehaviour {
    public Color[] colors;
}
