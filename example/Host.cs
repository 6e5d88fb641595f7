// The host: plays the engine's part. It builds the scene as the engine would load it, runs its
// frames, takes typed commands and prints the screen.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scene by hand, then drives it one command at a time. Do parses a command, acts on a
/// control or the level, runs a frame and prints. Controls are found by field name through
/// reflection, first on the shown panel and then on GuiController.
/// </summary>
public class Host
{
    public readonly GuiController gui;
    private readonly GameController controller;

    public Host(string[] args)
    {
        Engine.Reset();
        Application.hasQuit = false;
        Settings.platform = Platform.IOS;
        Screen.SetResolution(480, 320, true);
        // --platform reads the next argument without regard to case, so "--platform android" gives
        // Platform.Android; a missing value or an unknown name throws. --hd gives 1024x768, which
        // Settings.IsHd counts as HD because the width is at least 1024.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--platform")
                Settings.platform = (Platform) Enum.Parse(typeof(Platform), args[++i], true);
            else if (args[i] == "--hd")
                Screen.SetResolution(1024, 768, true);
        }

        // QuestController goes on before GameController because GameController's Awake loads
        // progress into QuestController.Instance. Settings.platform is already final here because
        // that same Awake picks the platform component from it.
        GameObject game = new GameObject("GameController");
        game.AddComponent<QuestController>();
        LevelController level = game.AddComponent<LevelController>();
        level.colorGold = new Color(1f, 0.84f, 0f);
        Tutorial tutorial = game.AddComponent<Tutorial>();
        controller = game.AddComponent<GameController>();
        // music, sound and tracks are filled after GameController's Awake but before its Start,
        // which plays the saved track and applies the volumes.
        controller.music = game.AddComponent<AudioSource>();
        controller.sound = game.AddComponent<AudioSource>();
        controller.tracks = new AudioClip[] { new AudioClip { name = "track 1" }, new AudioClip { name = "track 2" }, new AudioClip { name = "track 3" } };

        GameObject plane = new GameObject("BackgroundPlane");
        controller.bgPlane = plane.AddComponent<BackgroundPlane>();
        controller.bgPlane.backgrounds = new GameObject[4];
        for (int i = 0; i < 4; i++)
            controller.bgPlane.backgrounds[i] = Child(plane, "background " + (i + 1));

        GameObject guiObject = new GameObject("GUI");
        GameObject header = Child(guiObject, "Header");
        GameObject ingameHeader = Child(header, "IngameHeader");
        // Inactive, so the header's controls count as hidden until ShowIngameHeader(true), because
        // IsHidden checks activeInHierarchy.
        ingameHeader.active = false;
        tutorial.lblTutorial = Control<SpriteText>(ingameHeader, "lblTutorial");
        tutorial.lblTutorial.Hide(true);

        GameObject bannerObject = Child(guiObject, "Banner");
        Banner banner = bannerObject.AddComponent<Banner>();
        banner.bannerPics = Textures("banner ", 3, "");
        banner.bannerPicsHD = Textures("banner ", 3, " HD");
        banner.bannerColors = new Texture2D { name = "colors" };
        banner.plane = Child(bannerObject, "plane");
        banner.button = Control<UIButton>(bannerObject, "button");
        // UIControl.Tap only sends TAP events, so the event type is not checked before
        // OnButtonClick.
        banner.button.AddInputDelegate(delegate(ref POINTER_INFO ptr) { banner.OnButtonClick(); });

        GameObject listItem = new GameObject("listItemBackground");
        listItem.AddComponent<UIListItemContainer>();
        BackgroundItem item = listItem.AddComponent<BackgroundItem>();
        item.toggle = Control<UIStateToggleBtn>(listItem, "toggle");
        item.plane = Child(listItem, "plane");

        // One panel per BasePanel subclass, named by its class less "Panel", with its controls.
        UIPanelManager manager = guiObject.AddComponent<UIPanelManager>();
        // Every BasePanel subclass in that assembly gets an object named by cutting the last five
        // characters off its type name, so ShopPanel becomes "Shop", the name BringIn("Shop")
        // looks for. A type name shorter than five characters would throw.
        BasePanel[] panels = Array.ConvertAll(Array.FindAll(typeof(BasePanel).Assembly.GetTypes(), t => t.IsSubclassOf(typeof(BasePanel))), t =>
        {
            GameObject panelObject = Child(guiObject, t.Name.Substring(0, t.Name.Length - "Panel".Length));
            BasePanel panel = (BasePanel) panelObject.AddComponent(t);
            panel.panel = panelObject.AddComponent<UIPanel>();
            // Only public fields are seen, so private ones such as ShopPanel's creditButtons stay
            // as built. Each public UIControl field, UIScrollList ones included, gets a child
            // object of the field's name holding a component of the field's type.
            foreach (FieldInfo field in t.GetFields())
                if (field.FieldType.IsSubclassOf(typeof(UIControl)))
                    field.SetValue(panel, Child(panelObject, field.Name).AddComponent(field.FieldType));
            return panel;
        });

        gui = guiObject.AddComponent<GuiController>();
        gui.panelManager = manager;
        gui.banner = banner;
        gui.lblLevel = Control<SpriteText>(header, "lblLevel");
        gui.lblCredits = Control<SpriteText>(header, "lblCredits");
        gui.lblMessage = Control<SpriteText>(header, "lblMessage");
        gui.ingameHeader = ingameHeader;
        gui.btnPause = Control<UIButton>(ingameHeader, "btnPause");
        gui.tapWave = new GameObject("TapWave");
        gui.tapWave.AddComponent<TapWave>();
        gui.soundBuy = new AudioClip { name = "buy" };
        level.gui = gui;
        foreach (BasePanel panel in panels)
        {
            panel.gui = gui;
            if (panel is BackgroundsPanel)
            {
                ((BackgroundsPanel) panel).listItemBackground = listItem;
                ((BackgroundsPanel) panel).backgroundIcons = Textures("icon ", 4, "");
            }
            else if (panel is GameOverPanel)
                ((GameOverPanel) panel).highscoreColor = new Color(1f, 0.5f, 0f);
        }
        Engine.Frame(0);
        // The TapWave template made above ran Awake and counted itself, so the count is cleared
        // before the first Print.
        TapWave.spawned = 0;
    }

    /// <summary>
    /// Runs one command, then a frame, then prints the screen.
    /// </summary>
    public void Do(string line)
    {
        Console.WriteLine("> " + line);
        string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : string.Empty;
        float seconds = 0;
        if (command == "tap" && words.Length > 1)
            Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : -1);
        else if (command == "slide" && words.Length > 2 && Find(words[1]) is UISlider slider && !slider.IsHidden())
            slider.Value = float.Parse(words[2], CultureInfo.InvariantCulture);
        else if (command == "wait" && words.Length > 1)
            seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
        else if (command == "play" && words.Length > 3 && LevelController.Instance.gameState == GameState.Running)
        {
            // Stands in for the play, which is not in this code.
            LevelController.Instance.result.points = int.Parse(words[1]);
            LevelController.Instance.result.longestChain = int.Parse(words[2]);
            LevelController.Instance.result.biggestPlop = int.Parse(words[3]);
            if (words.Length > 4 && words[4] == "done")
                QuestController.Instance.currentQuest.IsDone = true;
        }
        else if (command == "quit")
            Application.Quit();
        else
            Console.WriteLine("can't: " + line);
        Engine.Frame(seconds);
        Print();
    }

    /// <summary>
    /// Clearing TapWave.spawned at the end makes "(tap wave)" report only the copies made since the
    /// previous print.
    /// </summary>
    public void Print()
    {
        UIPanel shown = gui.panelManager.CurrentPanel;
        Console.WriteLine("[" + (shown == null ? "no panel" : shown.gameObject.name) + "]");
        if (shown != null)
            PrintFields(shown.GetComponent<BasePanel>());
        PrintFields(gui);
        Describe("lblTutorial", Tutorial.Instance.lblTutorial);
        Console.WriteLine("  banner: " + gui.banner.plane.renderer.material.mainTexture.name);
        foreach (GameObject background in controller.bgPlane.backgrounds)
            if (background.active)
                Console.WriteLine("  background: " + background.name);
        Console.WriteLine("  music: " + controller.music.clip.name + " at " + controller.music.volume + ", sound at " + controller.sound.volume);
        if (TapWave.spawned > 0)
            Console.WriteLine("  (tap wave)");
        TapWave.spawned = 0;
    }

    /// <summary>
    /// A scroll list is written item by item as "name 0", "name 1" and so on, each through its
    /// item's first button.
    /// </summary>
    private void PrintFields(object owner)
    {
        foreach (FieldInfo field in owner.GetType().GetFields())
        {
            if (field.FieldType == typeof(UIScrollList))
            {
                UIScrollList list = (UIScrollList) field.GetValue(owner);
                for (int i = 0; i < list.items.Count; i++)
                    Describe(field.Name + " " + i, ItemButton(list, i));
            }
            else if (field.FieldType.IsSubclassOf(typeof(UIControl)))
                Describe(field.Name, (UIControl) field.GetValue(owner));
        }
    }

    /// <summary>
    /// Hidden controls and empty labels give no line, and newlines show as " / ". A slider's value
    /// or a toggle's state name follows the text directly, so a slider with text "Music" and value
    /// 0.5 prints "Music0.5". A color other than white is added in brackets.
    /// </summary>
    private static void Describe(string name, UIControl control)
    {
        if (control.IsHidden() || (control is SpriteText && control.Text.Length == 0))
            return;
        string line = "  " + name + ": " + control.Text.Replace("\n", " / ");
        if (control is UISlider)
            line += ((UISlider) control).Value;
        if (control is UIStateToggleBtn)
            line += ((UIStateToggleBtn) control).StateName;
        if (!control.color.Equals(Color.white))
            line += " [" + control.color + "]";
        Console.WriteLine(line);
    }

    /// <summary>
    /// A field of the shown panel, else of the GUI; the banner's button for the banner.
    /// </summary>
    private UIControl Find(string name)
    {
        UIPanel shown = gui.panelManager.CurrentPanel;
        object owner = shown == null ? null : shown.GetComponent<BasePanel>();
        FieldInfo field = owner == null ? null : owner.GetType().GetField(name);
        if (field == null)
        {
            owner = gui;
            field = typeof(GuiController).GetField(name);
        }
        object value = field == null ? null : field.GetValue(owner);
        return value is Banner ? ((Banner) value).button : value as UIControl;
    }

    private void Tap(string name, int index)
    {
        UIControl control = Find(name);
        // With an index inside the list's range, that item's first button is tapped; any other
        // index taps the list itself.
        if (control is UIScrollList && index >= 0 && index < ((UIScrollList) control).items.Count)
            control = ItemButton((UIScrollList) control, index);
        if (control == null)
            Console.WriteLine("no control named " + name);
        else
            control.Tap();
    }

    private static UIButton ItemButton(UIScrollList list, int index)
    {
        // This is the first UIButton found in the item or below it; an item without one throws.
        return list.items[index].gameObject.GetComponentsInChildren<UIButton>()[0];
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    private static T Control<T>(GameObject parent, string name) where T : UIControl
    {
        return Child(parent, name).AddComponent<T>();
    }

    private static Texture2D[] Textures(string prefix, int count, string suffix)
    {
        Texture2D[] textures = new Texture2D[count];
        for (int i = 0; i < count; i++)
            textures[i] = new Texture2D { name = prefix + (i + 1) + suffix };
        return textures;
    }
}

/// <summary>
/// The tap wave effect's prefab; the host counts the copies made.
/// </summary>
public class TapWave : MonoBehaviour
{
    /// <summary>
    /// Counts every TapWave Awake, the template's included. GuiController.SpawnTapWave makes copies
    /// only while fxOn is 1.
    /// </summary>
    public static int spawned;

    void Awake()
    {
        spawned++;
    }
}
