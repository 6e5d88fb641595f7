/*
 * Base for menu panels, holding GUI and panel references and an empty OnBack hook.
 */
using UnityEngine;

public class BasePanel : MonoBehaviour {
    public GuiController gui;
    public UIPanel panel;

    public virtual void OnBack() {
    }
}
