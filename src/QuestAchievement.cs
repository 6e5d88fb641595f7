/*
 * Counts one per AddQuest call, never going past number.
 */
using UnityEngine;

public class QuestAchievement : Achievement { 
    public override void AddQuest() {
        currentNumber++;
        if (currentNumber > number) {
            currentNumber = number;
        }
    }
}
