/*
 * Shows a localized connecting message, set once at start; becoming visible does nothing.
 */
using UnityEngine;

public class LoadingPanel : BasePanel
{
    public SpriteText lblLoading;

    public void Start()
    {
        lblLoading.Text = Loca.Text("connectingAppStore");
    }

    public void OnBecameVisible()
    {
    }
}
