using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest packs of QuestData, one for each level. GameController.LoadProgress fills them and
/// picks the pack of the player's level.
/// </summary>
public class QuestController : MonoBehaviour {
    public static QuestController Instance;

    public List<QuestPack> packs;
    public QuestPack currentPack;
    /// <summary>
    /// The current pack's quest for the mode being played.
    /// </summary>
    public Quest currentQuest;

    void Awake() {
        Instance = this;
    }

    public bool HasQuest {
        get {
            return currentQuest != null && !currentQuest.IsDone;
        }
    }

    public bool AllDone() {
        foreach (Quest quest in currentPack.quests.Values) {
            if (!quest.IsDone) {
                return false;
            }
        }
        return true;
    }
}
