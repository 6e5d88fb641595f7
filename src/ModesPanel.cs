/*
 * Mode selection screen: each appearance sets the game state to mode selection, levels the player
 * up if every quest in the current pack is done, and tints each mode button gold while its quest
 * is still open and white once done. Tapping a mode starts a game in that mode through the GUI;
 * back returns to the main menu.
 */
using UnityEngine;

public class ModesPanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnNormal;
    public UIButton btnPlops;
    public UIButton btnSurvival;
    public UIButton btnTime;

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnNormal.AddInputDelegate(OnStartNormal);
        btnPlops.AddInputDelegate(OnStartPlops);
        btnSurvival.AddInputDelegate(OnStartSurvival);
        btnTime.AddInputDelegate(OnStartTime);

        btnBack.Text = Loca.Text("back");
        btnNormal.Text = Loca.Text("normal");
        btnPlops.Text = "20 " + Loca.Text("plops");
        btnSurvival.Text = Loca.Text("survival");
        btnTime.Text = Loca.Text("time");
    }

    public void OnBecameVisible()
    {
        LevelController.Instance.gameState = GameState.ModeSelection;

        // The level-up is checked here, on each arrival at this panel, so finishing the last open
        // quest advances the level when the player next reaches mode selection.
        if(QuestController.Instance.AllDone())
        {
            GameController.Instance.LevelUp();

            // The rate prompt is tied to reaching exactly level 3, so it appears only on the
            // level-up that lands there.
            if(GameController.Instance.level == 3)
            {
                gui.ShowRateUsMessage();
            }
        }

        // Refreshed after the possible level-up so any change it causes is shown.
        gui.SetHeader();

        // The current pack must hold a quest for each of the four modes, as each lookup reads its
        // mode key directly.
        Quest quest = QuestController.Instance.currentPack.quests[GameMode.Normal];
        if(quest.IsDone)
            btnNormal.SetColor(Color.white);
        else
            btnNormal.SetColor(LevelController.Instance.colorGold);

        quest = QuestController.Instance.currentPack.quests[GameMode.Survival];
        if(quest.IsDone)
            btnSurvival.SetColor(Color.white);
        else
            btnSurvival.SetColor(LevelController.Instance.colorGold);

        quest = QuestController.Instance.currentPack.quests[GameMode.Time];
        if(quest.IsDone)
            btnTime.SetColor(Color.white);
        else
            btnTime.SetColor(LevelController.Instance.colorGold);

        quest = QuestController.Instance.currentPack.quests[GameMode.Plops];
        if(quest.IsDone)
            btnPlops.SetColor(Color.white);
        else
            btnPlops.SetColor(LevelController.Instance.colorGold);
            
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

    public void OnStartNormal(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.StartGame(GameMode.Normal);
    }

    public void OnStartSurvival(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.StartGame(GameMode.Survival);
    }

    public void OnStartTime(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.StartGame(GameMode.Time);
    }

    public void OnStartPlops(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.StartGame(GameMode.Plops);
    }
}
