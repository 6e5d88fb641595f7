/*
 * Drives the game through Host much as a player would. Most tests build a host, type commands such
 * as tap, slide, play, wait and quit, and check both the printed screens and the controllers'
 * singleton state. Start wipes the saved preferences and fixes the language before building a
 * host. Restart builds a new host over whatever preferences remain. Type runs commands with
 * console output captured, and Last keeps only what the final command printed. The tests share
 * static state: the preferences file, the Instance singletons, Loca's language and
 * AppStore.answerPaid. For that reason the assembly attribute switches off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job driven through the host, as a player types it.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Replaced by every Start or Restart; Type and Last act on the latest one.
    /// </summary>
    private Host host;

    /// <summary>
    /// LANG is forced to English and DeleteAll also rewrites the preferences file, so no earlier
    /// test's progress or language carries over.
    /// </summary>
    private string Start(params string[] args)
    {
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        PlayerPrefs.DeleteAll();
        return Restart(args);
    }

    /// <summary>
    /// Keeps the preferences, so output after a second call shows what survived; it returns
    /// everything that construction and the first Print wrote.
    /// </summary>
    private string Restart(params string[] args)
    {
        return Capture(() => { host = new Host(args); host.Print(); });
    }

    /// <summary>
    /// Returns the output of all lines together, in the order they ran.
    /// </summary>
    private string Type(params string[] lines)
    {
        return Capture(() => { foreach (string line in lines) host.Do(line); });
    }

    /// <summary>
    /// What the last command printed.
    /// </summary>
    private string Last(params string[] lines)
    {
        // Keeps the output from the last "> " on, so earlier lines run but are not returned.
        // Output with no "> " gives -1 and Substring throws.
        string output = Type(lines);
        return output.Substring(output.LastIndexOf("> "));
    }

    /// <summary>
    /// The finally restores the real console even when the action throws, so later output is never
    /// lost into a dropped StringWriter.
    /// </summary>
    private static string Capture(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// For example, mode "Normal" taps btnNormal, starts, runs the play line, then pauses and backs
    /// out. The result is the screen shown after leaving the game.
    /// </summary>
    private string PlayGame(string mode, string play)
    {
        return Last("tap btn" + mode, "tap btnStart", play, "tap btnPause", "tap btnBack");
    }

    [Fact]
    public void StartsOnTheMainMenuAndHelpCyclesTheHints()
    {
        Assert.Contains("[MainMenu]\n  btnHelp: Help\n  btnOptions: Options", Start());
        Assert.Contains("lblHint: Hint 1: / Tap a plop", Last("tap btnHelp"));
        Assert.Contains("lblHint: Hint 2:", Last("tap btnNext"));
        // From hint 2, three more Next taps wrap round to hint 1.
        Assert.Contains("lblHint: Hint 1:", Last("tap btnNext", "tap btnNext", "tap btnNext"));
        // Next moves to hint 2, but leaving help and opening it again starts at hint 1.
        Assert.Contains("lblHint: Hint 1:", Last("tap btnNext", "tap btnBack", "tap btnHelp"));
        Assert.Contains("[MainMenu]", Last("tap btnBack"));
        Type("quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void GameOverShowsTheResultAndTintsNewHighscores()
    {
        Start();
        Type("tap btnStart");
        string over = PlayGame("Normal", "play 500 3 40");
        Assert.Contains("[GameOver]", over);
        // A first score is a new highscore, so the value carries the tint after it.
        Assert.Contains("lblPointsValue: 500 [RGBA(1, 0.5, 0, 1)]", over);
        Assert.Contains("btnRestart: Restart", over);
        over = Last("tap btnRestart", "tap btnStart", "play 400 5 40", "tap btnPause", "tap btnBack");
        // 400 is below the stored 500, so the high stays 500 and the value line ends with no tint.
        Assert.Contains("lblPointsHeigh: 500\n  lblPointsValue: 400\n", over);
        // Chain 5 beats the earlier 3, so this value is tinted.
        Assert.Contains("lblChainValue: 5 [", over);
        // Plops 40 only equals the earlier 40, and an equal value gets no tint.
        Assert.Contains("lblPlopValue: 40\n", over);
        // Both games counted as tries of the same quest.
        Assert.Equal(2, QuestController.Instance.currentQuest.tries);
    }

    [Fact]
    public void PauseAndContinueKeepTheGameRunning()
    {
        Start();
        Type("tap btnStart", "tap btnNormal", "tap btnStart");
        Assert.Contains("lblQuest: Quest 1: / Score 20000 points in one game", Last("tap btnPause"));
        Assert.Equal(GameState.Paused, LevelController.Instance.gameState);
        Assert.Contains("[no panel]", Last("tap btnContinue"));
        Assert.Equal(GameState.Running, LevelController.Instance.gameState);
    }

    [Fact]
    public void AQuestFulfilledInAGameIsMastered()
    {
        Start();
        Type("tap btnStart", "play 1 1 1");
        // With done, game over reports the quest mastered after 1 try and offers no Restart.
        string over = PlayGame("Normal", "play 900 2 50 done");
        Assert.Contains("lblQuestDone: Quest mastered in 1 tries!", over);
        Assert.DoesNotContain("btnRestart", over);
        Assert.Equal(GameOverState.CurrentDone, LevelController.Instance.result.state);
        string modes = Last("tap btnOK");
        Assert.Contains("btnNormal: Normal\n", modes);
        Assert.Contains("btnTime: Time [RGBA(1, 0.84, 0, 1)]", modes);
        Assert.Contains("[GameStart]", Last("tap btnNormal"));
        // Once the Normal quest is mastered, its start screen offers no skip.
        Assert.DoesNotContain("btnSkip", Last("tap btnBack", "tap btnNormal"));
    }

    [Fact]
    public void SkippingEveryQuestLevelsUpUntilTheCreditsRunOut()
    {
        Start();
        Type("tap btnStart");
        Assert.Contains("btnSkip: Skip quest / 10 C", Last("tap btnNormal"));
        // Skipping all four quests at level 1 leads to level 2. Credits fall from 100 to 100 - 4 ×
        // 10 = 60, and the banner shows no colors outside a game start.
        string modes = Last("tap btnSkip", "tap btnTime", "tap btnSkip", "tap btnSurvival", "tap btnSkip", "tap btnPlops", "tap btnSkip");
        Assert.Contains("btnNormal: Normal [RGBA(1, 0.84, 0, 1)]", modes);
        Assert.Contains("lblLevel: Level 2\n  lblCredits: 60 C", modes);
        Assert.DoesNotContain("banner: colors", modes);
        // At level 2 a skip costs 20 C.
        Assert.Contains("btnSkip: Skip quest / 20 C", Last("tap btnNormal"));
        Type("tap btnSkip", "tap btnTime", "tap btnSkip", "tap btnSurvival", "tap btnSkip");
        // Three skips take 60 - 3 × 20 = 0 C, so the fourth finds no credits.
        Assert.Contains("[NoCredits]", Last("tap btnPlops", "tap btnSkip"));
        Assert.Contains("[Modes]", Last("tap btnNo"));
        Assert.Contains("[Shop]", Last("tap btnPlops", "tap btnSkip", "tap btnYes"));
        // Just enough for one level-2 skip. Skipping the last quest reaches level 3 and shows the
        // rating message.
        GameController.Instance.credits = 20;
        Assert.Contains("lblMessage: Enjoying the game? Please rate it!", Last("tap btnBack", "tap btnStart", "tap btnPlops", "tap btnSkip"));
        Assert.Equal(3, GameController.Instance.level);
    }

    [Fact]
    public void ProgressSurvivesARestartAndResetClearsIt()
    {
        Start();
        Type("tap btnStart");
        PlayGame("Normal", "play 900 4 60");
        Type("tap btnBack", "tap btnTime", "tap btnSkip");
        string menu = Restart();
        // The game's 900 points gave no credits, and the Time skip cost 10 of the 100 C, leaving
        // 90 C.
        Assert.Contains("lblLevel: Level 1\n  lblCredits: 90 C", menu);
        Assert.Contains("lblPointsHigh: 900", Last("tap btnScores"));
        Assert.True(QuestController.Instance.currentPack.quests[GameMode.Time].IsDone);
        // Reset brings credits back to 100 C and clears highscores and done quests.
        Assert.Contains("lblCredits: 100 C", Last("tap btnBack", "tap btnReset"));
        Assert.Contains("lblPointsHigh: 0", Last("tap btnScores"));
        Assert.False(QuestController.Instance.currentPack.quests[GameMode.Time].IsDone);
    }

    [Fact]
    public void TheLastLevelLeadsToGameFinished()
    {
        Start();
        // Set after Start's DeleteAll but before Restart, so the new host reads level 20 with
        // every quest but Normal done.
        PlayerPrefs.SetInt("level", 20);
        PlayerPrefs.SetInt("questDoneTime", 1);
        PlayerPrefs.SetInt("questDoneSurvival", 1);
        PlayerPrefs.SetInt("questDonePlops", 1);
        Restart();
        Type("tap btnStart");
        // Mastering the last quest at this level ends with OK and LevelUp instead of Restart; OK
        // then leads to GameFinished.
        Assert.Contains("btnOK: OK", PlayGame("Normal", "play 10 1 1 done"));
        Assert.Equal(GameOverState.LevelUp, LevelController.Instance.result.state);
        Assert.Contains("[GameFinished]", Last("tap btnOK"));
        Assert.Contains("[MainMenu]", Last("tap btnOK"));
    }

    [Fact]
    public void TheTutorialShowsOnTheFirstStartOfAMode()
    {
        Start();
        Type("tap btnStart");
        Assert.Contains("lblTutorial: Tap plops to burst them", Last("tap btnNormal", "tap btnStart"));
        Type("tap btnPause", "tap btnBack", "tap btnRestart");
        // The second start of the same mode shows no tutorial.
        Assert.DoesNotContain("lblTutorial", Last("tap btnStart"));
    }

    [Fact]
    public void VolumesAreAppliedSavedAndShownAgain()
    {
        Start();
        Assert.Contains("sliderMusic: 1\n", Last("tap btnOptions"));
        // Moving the slider applies the volume at once, while the sound stays at 1.
        Assert.Contains("music: track 1 at 0.3, sound at 1", Last("slide sliderMusic 0.3"));
        Assert.Contains("sliderMusic: 0.3\n", Last("tap btnBack", "tap btnOptions"));
        Restart();
        // The 0.3 outlives a new host, so it was saved.
        Assert.Contains("sliderMusic: 0.3\n", Last("tap btnOptions"));
    }

    [Fact]
    public void TheEffectsToggleStopsTapWavesAndIsSavedOnQuit()
    {
        Start();
        Type("tap btnOptions");
        Assert.DoesNotContain("(tap wave)", Last("tap btnFXToggle"));
        // Quit must store the toggle, since the check after Restart still finds the waves off.
        Assert.DoesNotContain("(tap wave)", Last("tap btnBack", "quit"));
        Restart();
        Assert.DoesNotContain("(tap wave)", Last("tap btnOptions"));
        Assert.Contains("(tap wave)", Last("tap btnFXToggle"));
    }

    [Fact]
    public void BackgroundsUnlockWithTheLevel()
    {
        Start();
        string list = Last("tap btnOptions", "tap btnBackgrounds");
        // Only background 0 is open at level 1; background 1 is locked, yet tapping it still shows
        // it.
        Assert.Contains("scrollListBackgrounds 0: On\n  scrollListBackgrounds 1: Locked", list);
        Assert.Contains("background: background 1", Last("tap scrollListBackgrounds 1"));
        GameController.Instance.LevelUp();
        // One level up unlocks background 1 but not 2.
        Assert.Contains("scrollListBackgrounds 1: Off\n  scrollListBackgrounds 2: Locked", Last("tap btnBack", "tap btnBackgrounds"));
        list = Last("tap scrollListBackgrounds 1");
        Assert.Contains("scrollListBackgrounds 0: Off\n  scrollListBackgrounds 1: On", list);
        Assert.Contains("background: background 2", list);
    }

    [Fact]
    public void AMusicTrackPlaysAndIsMarked()
    {
        Start();
        string music = Last("tap btnOptions", "tap btnMusic", "tap btnTrack3");
        // Only the playing track is marked, with Color.yellow printed rounded to 0.02.
        Assert.Contains("btnTrack1: Track 1\n  btnTrack2: Track 2\n  btnTrack3: Track 3 [RGBA(1, 0.92, 0.02, 1)]", music);
        Assert.Contains("music: track 3 at 1", music);
        Assert.Contains("log: track selected, 3", Last("tap btnBack"));
        // Track 3 is stored as index 2, counting from zero.
        Assert.Equal(2, PlayerPrefs.GetInt("currentTrack", 0));
    }

    [Fact]
    public void ScoresAndAchievementsReachGameCenterOnIos()
    {
        Start();
        Type("tap btnStart");
        PlayGame("Plops", "play 40000 10 300");
        Type("tap btnRestart");
        PlayGame("Plops", "play 50000 6 200");
        Assert.Contains("lblPointsHigh: 50000", Last("tap btnBack", "tap btnBack", "tap btnScores"));
        // The leaderboard keeps the better of 40000 and 50000.
        Assert.Contains("com.example.game.Plops: 50000", Last("tap btnLeaderboard"));
        string achievements = Last("tap btnAchievements");
        Assert.Contains("com.example.game.chain: 50%", achievements);
        Assert.Contains("com.example.game.points: 90%", achievements);
    }

    [Fact]
    public void AndroidHasNoGameNetworkAndNoShop()
    {
        // Arguments select the platform; Android builds an AndroidController and hides the shop
        // and the game network buttons.
        string menu = Start("--platform", "Android");
        Assert.DoesNotContain("btnShop", menu);
        Assert.IsType<AndroidController>(PlatformController.Instance);
        string scores = Last("tap btnScores");
        Assert.DoesNotContain("btnLeaderboard", scores);
        Assert.DoesNotContain("btnAchievements", scores);
        Assert.Contains("open URL: http://garnetor.example", Last("tap btnBack", "tap btnGames"));
    }

    [Fact]
    public void TheBannerRotatesOpensItsPictureAndShowsColorsForAGame()
    {
        // The banner text runs from "banner: " up to the line's end; ten seconds later it differs.
        string first = Start().Split("banner: ")[1].Split('\n')[0];
        string next = Last("wait 10").Split("banner: ")[1].Split('\n')[0];
        Assert.NotEqual(first, next);
        Assert.Contains("open URL: itms-apps://itunes.com/apps/", Last("tap banner"));
        Type("tap btnStart");
        // Tapping the banner on a mode's start screen shows colors instead of opening a link.
        string start = Last("tap btnNormal", "tap banner");
        Assert.Contains("banner: colors", start);
        Assert.DoesNotContain("open URL", start);
        Assert.DoesNotContain("banner: colors", Last("tap btnBack"));
    }

    [Fact]
    public void KongOpensItsPageAndHdShowsHdPictures()
    {
        string menu = Start("--platform", "Kong", "--hd");
        // The HD flag adds " HD" to the banner picture.
        Assert.Contains(" HD\n", menu.Split("banner: ")[1]);
        Assert.Contains("run in page: top.location.href", Last("tap banner"));
    }

    [Fact]
    public void TheShopBuysCreditsThroughTheAppStore()
    {
        Start();
        Assert.Contains("btnCredits2: Credits 2 / 250 C", Last("tap btnShop"));
        string loading = Last("tap btnCredits1");
        Assert.Contains("[Loading]\n  lblLoading: Connecting to the App Store...", loading);
        Assert.Contains("app store: purchase com.example.game.1", loading);
        // The stub answers unpaid after one second, so the shop comes back with credits unchanged
        // at 100.
        string shop = Last("wait 1");
        Assert.Contains("[Shop]", shop);
        Assert.Contains("lblCredits: 100 C", shop);
        AppStore.answerPaid = true;
        try
        {
            shop = Last("tap btnCredits2", "wait 1");
        }
        finally
        {
            // Reset in finally, so a failing tap here cannot leave later purchases paid.
            AppStore.answerPaid = false;
        }
        Assert.Contains("sound: buy", shop);
        // A paid Credits 2 adds 250 to the 100 C, making 350.
        Assert.Contains("lblCredits: 350 C", shop);
        Assert.Equal(350, PlayerPrefs.GetInt("credits", 0));
    }

    [Fact]
    public void TextsComeFromTheLanguageFile()
    {
        Loca.SetLanguage(SystemLanguage.German);
        Assert.Equal("Aufgabe in 3 Versuchen gemeistert!", Loca.Text("questMastered", 3));
        Assert.Equal("Triff 5 Plops vom Typ Metall mit Schockwellen", new PlopTypeShockQuest { plops = 5, type = PlopType.Metal }.Description);
        // An unknown language falls back to English; a key with no text gives **missing**.
        Loca.SetLanguage(SystemLanguage.Unknown);
        Assert.Equal("Quest mastered in 3 tries!", Loca.Text("questMastered", 3));
        Assert.Equal("**missing**", Loca.Text("missing"));
    }

    [Fact]
    public void EveryLanguageHoldsTheKeysOfEnglishAndNoScreenMissesOne()
    {
        // Compares the name elements in file order, so each language must list the same keys in
        // the same order.
        string[] english = Keys("English");
        foreach (string language in new string[] { "German", "Italian", "French", "Spanish", "Portuguese" })
            Assert.Equal(english, Keys(language));
        foreach (string lang in new string[] { "en", "de", "it", "fr", "es", "pt" })
        {
            // A bare two-letter LANG is enough because only its first two letters choose the
            // language; Start is avoided since it would force English.
            Environment.SetEnvironmentVariable("LANG", lang);
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("level", 20);
            PlayerPrefs.SetInt("questDoneTime", 1);
            PlayerPrefs.SetInt("questDoneSurvival", 1);
            PlayerPrefs.SetInt("questDonePlops", 1);
            // Visits every screen and ends the last quest at level 20, so a missing text shows as
            // ** or a missing control.
            string screens = Restart() + Type("tap btnHelp", "tap btnBack", "tap btnOptions", "tap btnBackgrounds", "tap btnBack", "tap btnMusic",
                "tap btnBack", "tap btnBack", "tap btnScores", "tap btnAchievements", "tap btnBack", "tap btnShop", "tap btnCredits1", "wait 1",
                "tap btnBack", "tap btnStart", "tap btnNormal", "tap btnSkip", "tap btnNo", "tap btnNormal", "tap btnStart", "tap btnPause",
                "tap btnBack", "tap btnRestart", "tap btnStart", "play 1 1 1 done", "tap btnPause", "tap btnBack", "tap btnOK");
            Assert.Contains("[GameFinished]", screens);
            Assert.DoesNotContain("**", screens);
            Assert.DoesNotContain("no control", screens);
        }
    }

    private static string[] Keys(string language)
    {
        // Reads Resources/[language].xml beside the build output and takes every name element's
        // text.
        return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", language + ".xml")).Descendants("name").Select(n => n.Value).ToArray();
    }
}
