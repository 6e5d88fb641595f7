using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sells the credit packs of Settings through the app store; Loading shows while the store answers.
/// </summary>
public class ShopPanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnCredits1;
    public UIButton btnCredits2;
    public UIButton btnCredits3;

    /// <summary>
    /// Order matches Settings.Instance.credits, so index 0 is btnCredits1.
    /// </summary>
    private List<UIButton> creditButtons = new List<UIButton>();

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnBack.Text = Loca.Text("back");

        creditButtons.Add(btnCredits1);
        creditButtons.Add(btnCredits2);
        creditButtons.Add(btnCredits3);
        for (int i = 0; i < creditButtons.Count; i++)
        {
            Credit credit = Settings.Instance.credits[i];
            creditButtons[i].Text = credit.name + "\n" + credit.amount + " C";
            creditButtons[i].AddInputDelegate(OnBuy);
        }
    }

    public void OnBack(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        OnBack();
    }

    public override void OnBack()
    {
        gui.SpawnTapWave();
        gui.panelManager.BringIn("MainMenu");
    }

    /// <summary>
    /// Paid, the pack's credits are added and saved; the shop comes back either way.
    /// </summary>
    public void OnBuy(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();
        Credit credit = Settings.Instance.credits[creditButtons.IndexOf(ptr.targetObj as UIButton)];
        gui.panelManager.BringIn("Loading");
        StartCoroutine(AppStore.Purchase(credit.productId, delegate(bool paid)
        {
            if (paid)
            {
                GameController.Instance.credits += credit.amount;
                GameController.Instance.SaveProgress();
                gui.SetHeader();
                gui.PlayBuy();
            }
            gui.panelManager.BringIn("Shop");
        }));
    }
}
