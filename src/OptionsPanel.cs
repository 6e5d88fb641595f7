/*
 * Options screen with music and sound volume sliders plus buttons leading to the backgrounds,
 * shockwaves and music panels. The sliders are filled from the game controller each time the panel
 * becomes visible, and slider changes write both volumes back and apply them. A flag blocks those
 * writes until the sliders are loaded and again after leaving, and a toggle flips the effects
 * setting between 0 and 1.
 */
using UnityEngine;

public class OptionsPanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnBackgrounds;
    public UIButton btnMusic;
    public UIButton btnShockwaves;
    public UIButton btnFXToggle;

    public UISlider sliderMusic;
    public UISlider sliderSound;

    public SpriteText lblMusic;
    public SpriteText lblSound;

    /// <summary>
    /// Set only after both sliders are loaded in OnBecameVisible and cleared on back, so
    /// OnSoundChanged writes nothing while the sliders hold values not yet taken from the
    /// controller.
    /// </summary>
    private bool canEditSound;

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnBackgrounds.AddInputDelegate(OnBackgrounds);
        btnShockwaves.AddInputDelegate(OnShockwaves);
        btnMusic.AddInputDelegate(OnMusic);
        btnFXToggle.AddInputDelegate(OnFXToggle);

        sliderMusic.AddValueChangedDelegate(OnSoundChanged);
        sliderSound.AddValueChangedDelegate(OnSoundChanged);

        btnBack.Text = Loca.Text("back");
        btnBackgrounds.Text = Loca.Text("backgrounds");
        btnMusic.Text = Loca.Text("musicTracks");
        btnShockwaves.Text = Loca.Text("shockwaves");

        lblMusic.Text = Loca.Text("music");
        lblSound.Text = Loca.Text("sound");
    }

    public void OnBecameVisible()
    {
        sliderMusic.Value = GameController.Instance.volumeMusic;
        sliderSound.Value = GameController.Instance.volumeSound;

        canEditSound = true;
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

        canEditSound = false;
    }

    public void OnSoundChanged(IUIObject obj)
    {
        if (!canEditSound)
            return;

        // Both volumes are written on any change, since one handler serves both sliders.
        GameController.Instance.volumeMusic = sliderMusic.Value;
        GameController.Instance.volumeSound = sliderSound.Value;

        GameController.Instance.SetVolume();
    }

    public void OnBackgrounds(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Backgrounds");
    }

    public void OnShockwaves(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Shockwaves");
    }

    public void OnFXToggle(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        // Any value other than 0 becomes 0, and 0 becomes 1.
        if (GameController.Instance.fxOn == 0)
            GameController.Instance.fxOn = 1;
        else
            GameController.Instance.fxOn = 0;

        gui.SpawnTapWave();
    }

    public void OnMusic(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        gui.panelManager.BringIn("Music");
    }
}
