/*
 * Yes/no prompt with a localized no-credits message: yes opens the shop panel and no returns to
 * mode selection, both acting only on taps.
 */
using UnityEngine;

public class NoCreditsPanel : BasePanel
{
    public UIButton btnYes;
    public UIButton btnNo;
    public SpriteText lblNoCredits;

    public void Start()
    {
        btnYes.Text = Loca.Text("yes");
        btnNo.Text = Loca.Text("no");
        lblNoCredits.Text = Loca.Text("noCredits");

        btnYes.AddInputDelegate(OnYes);
        btnNo.AddInputDelegate(OnNo);
    }

    public void OnYes(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Shop");
    }

    public void OnNo(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        // No state is changed here; the choice only decides which panel comes next.
        gui.panelManager.BringIn("Modes");
    }
}
