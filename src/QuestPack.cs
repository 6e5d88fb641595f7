using System.Collections.Generic;

/// <summary>
/// The quests of one level, one for each mode.
/// </summary>
public class QuestPack {
    public Dictionary<GameMode, Quest> quests = new Dictionary<GameMode, Quest>();

    /// <summary>
    /// The quest gets its number in the pack, counted from 1.
    /// </summary>
    public void AddQuest(GameMode mode, Quest quest) {
        quest.id = quests.Count + 1;
        quests.Add(mode, quest);
    }
}
