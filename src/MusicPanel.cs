/*
 * Lets the player pick one of three music tracks, playing it through the game controller and
 * marking its button yellow while the others turn white. The track button list is filled at start
 * in order, so list index 0 to 2 matches the track number passed to PlayTrack. Leaving logs the
 * current track and returns to options.
 */
using UnityEngine;
using System.Collections.Generic;

public class MusicPanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnTrack1;
    public UIButton btnTrack2;
    public UIButton btnTrack3;

    /// <summary>
    /// Order matters: index i must be the button for track i, since SetButtonColor uses the track
    /// index directly.
    /// </summary>
    private List<UIButton> trackButtons = new List<UIButton>();

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnTrack1.AddInputDelegate(OnTrack1);
        btnTrack2.AddInputDelegate(OnTrack2);
        btnTrack3.AddInputDelegate(OnTrack3);

        btnBack.Text = Loca.Text("back");
        btnTrack1.Text = Loca.Text("track") + " 1";
        btnTrack2.Text = Loca.Text("track") + " 2";
        btnTrack3.Text = Loca.Text("track") + " 3";

        trackButtons.Add(btnTrack1);
        trackButtons.Add(btnTrack2);
        trackButtons.Add(btnTrack3);
    }

    public void OnBecameVisible()
    {
        // currentTrack must be 0 to 2, as it indexes the three-button list.
        SetButtonColor(GameController.Instance.currentTrack);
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
        gui.panelManager.BringIn("Options");

        PlatformController.Instance.LogSelectTrack(GameController.Instance.currentTrack);
    }

    public void OnTrack1(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        GameController.Instance.PlayTrack(0);
        SetButtonColor(0);
    }

    public void OnTrack2(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        GameController.Instance.PlayTrack(1);
        SetButtonColor(1);
    }

    public void OnTrack3(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        GameController.Instance.PlayTrack(2);
        SetButtonColor(2);
    }

    private void SetButtonColor(int index)
    {
        // Resets every button first so only one stays highlighted.
        foreach(UIButton b in trackButtons)
            b.SetColor(Color.white);

        trackButtons[index].SetColor(Color.yellow);
    }
}
