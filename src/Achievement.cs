/*
 * Base for achievements: each subclass overrides only the Add method for the stat it tracks, and
 * the other Add methods stay empty. Progress and the localized Description read the shared
 * counters, and Description's text key is the runtime type name.
 */
using UnityEngine;

public abstract class Achievement {
    public string id;
    public int ofId;
    public int number;
    public int currentNumber;

    public float Progress {
        get {
            // Progress is currentNumber as a rounded percentage of number, capped at 100. For
            // example, 2 of 3 gives 66.67, which rounds to 67.
            if (0 == currentNumber) {
                return 0;
            }
            float fact = (float) currentNumber / number;
            fact *= 100;
            if (fact > 100) {
                fact = 100f;
            }
            return Mathf.Round(fact);
        }
    }

    public string Description {
        get {
            return Loca.Text(GetType().ToString(), number);
        }
    }
    
    public virtual void AddLongestChain(int newNumber) {
        
    }

    public virtual void AddBiggestPlop(int newNumber) {
        
    }
    
    public virtual void AddPoints(int newNumber) {
    }

    public virtual void AddPlop(int newNumber, PlopType type) {
    }

    public virtual void AddLevel(int newNumber) {
    }

    public virtual void AddQuest() {
    }
}
