/*
 * Keeps the biggest single plop reported and ignores values that are not above it.
 */
using UnityEngine;

public class SinglePlopAchievement : Achievement {
    public override void AddBiggestPlop(int newNumber) {
        if (newNumber <= currentNumber) {
            return;
        }
        currentNumber = newNumber;
    }
}
