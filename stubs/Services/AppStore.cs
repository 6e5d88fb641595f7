// Stand-in for the app store (StoreKit): a purchase answers after a second, unpaid. Only a test's
// own call may set answerPaid.
using System;
using System.Collections;
using UnityEngine;

public static class AppStore
{
    public static bool answerPaid;

    /// <summary>
    /// A coroutine that asks the store for the product and hands the answer, paid or not, on.
    /// </summary>
    public static IEnumerator Purchase(string productId, Action<bool> answer)
    {
        Debug.Log("app store: purchase " + productId);
        yield return new WaitForSeconds(1);
        Debug.Log("app store: " + (answerPaid ? "paid" : "not paid"));
        answer(answerPaid);
    }
}
