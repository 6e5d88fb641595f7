/*
 * Sums reported points, capped at number; for example, 80 plus 50 with number 100 gives 100.
 */
using UnityEngine;

public class PointsAchievement : Achievement {
    public override void AddPoints(int newNumber) {
        currentNumber += newNumber;
        if (currentNumber > number) {
            currentNumber = number;
        }
    }
}
