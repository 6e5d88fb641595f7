/*
 * Activates only the background object whose index equals GameController's currentBackground and
 * deactivates the rest, at Start and on each later call.
 */
using UnityEngine;

public class BackgroundPlane : MonoBehaviour {
    public GameObject[] backgrounds;

    void Start() {
        SetBackground();
    }

    public void SetBackground() {
        for (int i = 0; i < backgrounds.Length; i++) {
            if (i == GameController.Instance.currentBackground) {
                backgrounds[i].active = true;
            } else {
                backgrounds[i].active = false;
            }
        }
    }
}
