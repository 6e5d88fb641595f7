/*
 * Describes a credit amount whose product id is Settings.appId, a dot and the counter, so counter
 * 2 ends in ".2".
 */
using UnityEngine;

public class Credit {
    public string productId;
    public string name;
    public int amount;

    public Credit(int counter, int amount) {
        this.amount = amount;
        productId = Settings.appId + "." + counter;
        name = "Credits " + counter;
    }
}
