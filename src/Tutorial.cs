using UnityEngine;

public class Tutorial : MonoBehaviour {
    public static Tutorial Instance;

    public SpriteText lblTutorial;

    void Awake() {
        Instance = this;
    }

    /// <summary>
    /// Shows the mode's tutorial the first time that mode starts; later starts show none.
    /// </summary>
    public void GameStarted(GameMode mode) {
        string key = "tutorial" + mode;
        lblTutorial.Hide(PlayerPrefs.GetInt(key, 0) == 1);
        lblTutorial.Text = Loca.Text(key);
        PlayerPrefs.SetInt(key, 1);
    }
}
