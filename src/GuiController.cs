using UnityEngine;

/// <summary>
/// What every panel works through: the panel manager, the header, the in-game header and the
/// banner.
/// </summary>
public class GuiController : MonoBehaviour {
    public UIPanelManager panelManager;
    public Banner banner;
    public SpriteText lblLevel;
    public SpriteText lblCredits;
    public SpriteText lblMessage;
    public GameObject ingameHeader;
    public UIButton btnPause;
    public GameObject tapWave;
    public AudioClip soundBuy;

    void Start() {
        btnPause.AddInputDelegate(OnPause);
        panelManager.BringIn("MainMenu");
        SetHeader();
    }

    public void SpawnTapWave() {
        if (GameController.Instance.fxOn == 1) {
            Instantiate(tapWave);
        }
    }

    public void SetHeader() {
        lblLevel.Text = Loca.Text("level") + " " + GameController.Instance.level;
        lblCredits.Text = GameController.Instance.credits + " C";
    }

    public void ShowIngameHeader(bool show) {
        ingameHeader.active = show;
    }

    /// <summary>
    /// The level starts paused, the banner shows the colors and GameStart comes in.
    /// </summary>
    public void StartGame(GameMode mode) {
        LevelController.Instance.StartGame(mode);
        banner.ShowColors(true);
        panelManager.BringIn("GameStart");
    }

    public void OnPause(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        OnPause();
    }

    /// <summary>
    /// A running game pauses and GamePaused comes in; a paused one runs on.
    /// </summary>
    public void OnPause() {
        if (LevelController.Instance.gameState == GameState.Running) {
            LevelController.Instance.PauseGame(true);
            panelManager.BringIn("GamePaused");
        } else if (LevelController.Instance.gameState == GameState.Paused) {
            panelManager.Dismiss();
            LevelController.Instance.PauseGame(false);
        }
    }

    public void PlayBuy() {
        GameController.Instance.sound.PlayOneShot(soundBuy);
    }

    public void ShowRateUsMessage() {
        lblMessage.Text = Loca.Text("rateUs");
    }
}
