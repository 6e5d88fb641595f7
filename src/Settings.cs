using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The build's settings, and the hints, achievements and credit packs of the game.
/// </summary>
public class Settings {
    public static Platform platform = Platform.IOS;
    public static string appId = "com.example.game";

    private static Settings instance;

    public List<Hint> Hints = new List<Hint>();
    public List<Achievement> achievements = new List<Achievement>();
    public List<Credit> credits = new List<Credit>();

    private Settings() {
        for (int i = 0; i < 4; i++) {
            Hints.Add(new Hint());
        }
        achievements.Add(new PointsAchievement { id = appId + ".points", number = 100000 });
        achievements.Add(new ChainAchievement { id = appId + ".chain", number = 20 });
        achievements.Add(new SinglePlopAchievement { id = appId + ".plop", number = 5000 });
        achievements.Add(new PlopAchievement { id = appId + ".gold", number = 100, type = PlopType.Gold });
        achievements.Add(new LevelAchievement { id = appId + ".level", number = 20 });
        achievements.Add(new QuestAchievement { id = appId + ".quests", number = 80 });
        credits.Add(new Credit(1, 100));
        credits.Add(new Credit(2, 250));
        credits.Add(new Credit(3, 600));
    }

    /// <summary>
    /// Made on first use, which must come after the language is set: the hints read their texts.
    /// </summary>
    public static Settings Instance {
        get {
            if (instance == null) {
                instance = new Settings();
            }
            return instance;
        }
    }

    /// <summary>
    /// A wide screen.
    /// </summary>
    public static bool IsHd {
        get {
            return Screen.width >= 1024;
        }
    }
}
