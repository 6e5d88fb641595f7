/*
 * Keeps the longest chain seen and ignores values that are not larger.
 */
using UnityEngine;

public class ChainAchievement : Achievement {

    public override void AddLongestChain(int newNumber) {
        if (newNumber <= currentNumber) {
            return;
        }
        currentNumber = newNumber;
    }
}
