/*
 * Keeps the highest level reported, and lower or equal levels change nothing.
 */
using UnityEngine;

public class LevelAchievement : Achievement {
    
    public override void AddLevel(int newNumber) {
        if (newNumber <= currentNumber) {
            return;
        }
        currentNumber = newNumber;
    }
}
