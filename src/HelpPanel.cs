/*
 * Shows one hint at a time from the settings' hint list, restarting at the first each time the
 * panel becomes visible. The next button steps forward and wraps to the start, while back returns
 * to the main menu. Hints must hold at least one entry, since index 0 is read directly.
 */
using UnityEngine;

public class HelpPanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnNext;
    public SpriteText lblHint;

    private int currHint;

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnNext.AddInputDelegate(OnNext);

        btnBack.Text = Loca.Text("back");
        btnNext.Text = Loca.Text("next");
    }

    public void OnBecameVisible()
    {
        currHint = 0;
        SetText();
    }

    public void OnBack(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        OnBack();
    }

    public override void OnBack()
    {
        gui.SpawnTapWave();
        gui.panelManager.BringIn("MainMenu");
    }

    public void OnNext(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        // Wraps past the last hint: with three hints, index 2 steps to 3, which equals the count,
        // so it resets to 0.
        currHint++;
        if (currHint >= Settings.Instance.Hints.Count)
            currHint = 0;

        SetText();
    }

    private void SetText()
    {
        lblHint.Text = Loca.Text("hint") + " " + Settings.Instance.Hints[currHint].id + ":\n";
        lblHint.Text += Settings.Instance.Hints[currHint].text;
    }
}
