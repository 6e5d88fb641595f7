/*
 * Main menu that routes taps to other panels by name through the panel manager, or to platform and
 * progress actions. Its reset button wipes every stored preference, reloads progress and refreshes
 * the header. The shop button is hidden at start on any platform other than iOS, and each
 * appearance notifies the platform layer.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel
{
    public UIButton btnHelp;
    public UIButton btnOptions;
    public UIButton btnScores;
    public UIButton btnReset;
    public UIButton btnShop;
    public UIButton btnStart;
    public UIButton btnFeint;
    public UIButton btnQuit;
    public UIButton btnGames;

    public void Start()
    {
        btnHelp.AddInputDelegate(OnHelp);
        btnOptions.AddInputDelegate(OnOptions);
        btnReset.AddInputDelegate(OnReset);
        btnShop.AddInputDelegate(OnShop);
        btnStart.AddInputDelegate(OnStart);
        btnScores.AddInputDelegate(OnScores);
        btnFeint.AddInputDelegate(OnFeint);
        btnQuit.AddInputDelegate(OnQuit);
        btnGames.AddInputDelegate(OnGames);

        btnHelp.Text = Loca.Text("help");
        btnOptions.Text = Loca.Text("options");
        btnReset.Text = "Reset";
        btnShop.Text = Loca.Text("shop");
        btnStart.Text = Loca.Text("start");
        btnScores.Text = Loca.Text("highscore");
        btnGames.Text = Loca.Text("games");

        if (Settings.platform != Platform.IOS)
            btnShop.Hide(true);
    }

    public void OnBecameVisible()
    {
        // Runs on every return to this panel, not only the first, so the platform hook fires once
        // per visit.
        GameController.Instance.platform.OnMainMenu();
    }

    /// <summary>
    /// Quits straight away, with no tap wave or confirmation step.
    /// </summary>
    public void OnQuit(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        Application.Quit();
    }

    public void OnHelp(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        // Panels are brought in by name, so these strings must match the panel names the manager
        // knows.
        gui.panelManager.BringIn("Help");
    }

    public void OnOptions(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Options");

        print("options");
    }

    public void OnReset(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        // Deletes all saved preferences, not only progress, so anything stored there is reset too;
        // LoadProgress has to follow so the in-memory state matches the emptied store before the
        // header is redrawn.
        PlayerPrefs.DeleteAll();
        GameController.Instance.LoadProgress();

        gui.SetHeader();
    }

    public void OnShop(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Shop");
    }

    public void OnStart(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Modes");
    }

    public void OnScores(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Highscore");
    }

    public void OnFeint(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        PlatformController.Instance.ShowOpenFeint();
    }

    /// <summary>
    /// Opens an external page chosen by platform; unlike the other buttons it spawns no tap wave.
    /// </summary>
    public void OnGames(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        if (Settings.platform == Platform.IOS)
            Application.OpenURL("http://itunes.com/apps/garnetor");
        else
            Application.OpenURL("http://garnetor.example");
    }
}
