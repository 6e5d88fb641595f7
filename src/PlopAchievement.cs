/*
 * Adds plops of its own type only and caps the running count at number, so Progress tops out at
 * 100.
 */
using UnityEngine;

public class PlopAchievement : Achievement {
    public PlopType type;

    public override void AddPlop(int newNumber, PlopType newType) {
        if (newType != type) {
            return;
        }
        currentNumber += newNumber;
        if (currentNumber > number) {
            currentNumber = number;
        }
    }
}
