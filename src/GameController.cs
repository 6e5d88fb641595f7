/*
 * Keeps the player's progress and mirrors it to PlayerPrefs: level, credits, background and track,
 * volumes, the effects switch, highscores, the current pack's quest states and achievement counts.
 * Awake sets the language, adds the platform component chosen by Settings.platform and loads the
 * progress, which needs QuestController.Instance already set. Start then plays the saved track and
 * applies the volumes. Done quests, level-ups and game results feed every achievement in Settings
 * and report each one to the platform. SkipQuest, LevelUp, PlayTrack and SetVolume save at once;
 * QuestDone and AddResult leave saving to their caller.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start of the game: language, platform and the player's progress, saved through PlayerPrefs.
/// </summary>
public class GameController : MonoBehaviour {
    public static GameController Instance;

    public int level;
    public int credits;
    public int currentBackground;
    public int currentTrack;
    public int currentHint;
    public float volumeMusic;
    public float volumeSound;
    public int fxOn;
    public int highscorePoints;
    public int highscoreChain;
    public int highscorePlop;
    public BackgroundPlane bgPlane;
    public PlatformController platform;
    public AudioSource music;
    public AudioSource sound;
    public AudioClip[] tracks;

    void Awake() {
        Instance = this;
        // Before any text is read.
        Loca.SetLanguage(Application.systemLanguage);
        // IosController serves IOS and AndroidController serves Android; any other platform, Kong
        // among them, gets the base PlatformController.
        if (Settings.platform == Platform.IOS) {
            platform = gameObject.AddComponent<IosController>();
        } else if (Settings.platform == Platform.Android) {
            platform = gameObject.AddComponent<AndroidController>();
        } else {
            platform = gameObject.AddComponent<PlatformController>();
        }
        // Init sets PlatformController.Instance, which LevelController.ExitGame reports scores
        // through.
        platform.Init();
        LoadProgress();
    }

    void Start() {
        PlayTrack(currentTrack);
        SetVolume();
    }

    /// <summary>
    /// Credits to skip a quest, growing with the level.
    /// </summary>
    public int SkipCost {
        get {
            // At level 3 a skip costs 30 credits.
            return level * 10;
        }
    }

    public bool SkipQuest() {
        // With too few credits nothing changes and the result is false. Otherwise the quest is
        // marked done even if it already was.
        if (credits < SkipCost) {
            return false;
        }
        credits -= SkipCost;
        QuestDone(QuestController.Instance.currentQuest);
        SaveProgress();
        return true;
    }

    /// <summary>
    /// The next level and its pack, up to the last (20).
    /// </summary>
    public void LevelUp() {
        // At level 20 the level stays, yet the pack is picked again and every achievement still
        // gets the level. Level n uses packs[n - 1].
        if (level < 20) {
            level++;
        }
        QuestController.Instance.currentPack = QuestController.Instance.packs[level - 1];
        foreach (Achievement ach in Settings.Instance.achievements) {
            ach.AddLevel(level);
        }
        ReportAchievements();
        SaveProgress();
    }

    public void QuestDone(Quest quest) {
        quest.IsDone = true;
        platform.LogQuestDone(quest);
        foreach (Achievement ach in Settings.Instance.achievements) {
            ach.AddQuest();
        }
        ReportAchievements();
    }

    /// <summary>
    /// A game's points, longest chain and biggest plop go to every achievement.
    /// </summary>
    public void AddResult(Result result) {
        foreach (Achievement ach in Settings.Instance.achievements) {
            ach.AddPoints(result.points);
            ach.AddLongestChain(result.longestChain);
            ach.AddBiggestPlop(result.biggestPlop);
        }
        ReportAchievements();
    }

    private void ReportAchievements() {
        foreach (Achievement ach in Settings.Instance.achievements) {
            // Every achievement is reported on each call, changed or not.
            platform.ReportAchievement(ach, ach.Progress);
        }
    }

    public void PlayTrack(int i) {
        currentTrack = i;
        music.clip = tracks[i];
        music.Play();
        SaveProgress();
    }

    public void SetVolume() {
        music.volume = volumeMusic;
        sound.volume = volumeSound;
        SaveProgress();
    }

    /// <summary>
    /// Reads the progress, or the defaults where nothing is saved. The packs are made anew, so
    /// only the saved quest states count.
    /// </summary>
    public void LoadProgress() {
        // Without saved data the player gets level 1, 100 credits, the first background and track,
        // full volumes and effects on.
        level = PlayerPrefs.GetInt("level", 1);
        credits = PlayerPrefs.GetInt("credits", 100);
        currentBackground = PlayerPrefs.GetInt("currentBackground", 0);
        currentTrack = PlayerPrefs.GetInt("currentTrack", 0);
        volumeMusic = PlayerPrefs.GetFloat("volumeMusic", 1f);
        volumeSound = PlayerPrefs.GetFloat("volumeSound", 1f);
        fxOn = PlayerPrefs.GetInt("fxOn", 1);
        highscorePoints = PlayerPrefs.GetInt("highscorePoints", 0);
        highscoreChain = PlayerPrefs.GetInt("highscoreChain", 0);
        highscorePlop = PlayerPrefs.GetInt("highscorePlop", 0);
        // QuestData.Create builds fresh packs. Only the current pack's quests get their saved
        // state, under keys such as "questDoneTime" for GameMode.Time.
        QuestController.Instance.packs = QuestData.Create();
        QuestController.Instance.currentPack = QuestController.Instance.packs[level - 1];
        foreach (KeyValuePair<GameMode, Quest> pair in QuestController.Instance.currentPack.quests) {
            pair.Value.IsDone = PlayerPrefs.GetInt("questDone" + pair.Key, 0) == 1;
            pair.Value.tries = PlayerPrefs.GetInt("questTries" + pair.Key, 0);
        }
        foreach (Achievement ach in Settings.Instance.achievements) {
            // Each count is stored under its achievement's id, such as appId + ".points".
            ach.currentNumber = PlayerPrefs.GetInt(ach.id, 0);
        }
    }

    public void SaveProgress() {
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("credits", credits);
        PlayerPrefs.SetInt("currentBackground", currentBackground);
        PlayerPrefs.SetInt("currentTrack", currentTrack);
        PlayerPrefs.SetFloat("volumeMusic", volumeMusic);
        PlayerPrefs.SetFloat("volumeSound", volumeSound);
        PlayerPrefs.SetInt("fxOn", fxOn);
        PlayerPrefs.SetInt("highscorePoints", highscorePoints);
        PlayerPrefs.SetInt("highscoreChain", highscoreChain);
        PlayerPrefs.SetInt("highscorePlop", highscorePlop);
        // The keys depend only on the mode, so after a level-up the new pack's quests write over
        // the old pack's entries.
        foreach (KeyValuePair<GameMode, Quest> pair in QuestController.Instance.currentPack.quests) {
            PlayerPrefs.SetInt("questDone" + pair.Key, pair.Value.IsDone ? 1 : 0);
            PlayerPrefs.SetInt("questTries" + pair.Key, pair.Value.tries);
        }
        foreach (Achievement ach in Settings.Instance.achievements) {
            PlayerPrefs.SetInt(ach.id, ach.currentNumber);
        }
        PlayerPrefs.Save();
    }

    void OnApplicationPause(bool pause) {
        // Saves on going into pause only, not on coming back.
        if (pause) {
            SaveProgress();
        }
    }

    void OnApplicationQuit() {
        SaveProgress();
    }
}
