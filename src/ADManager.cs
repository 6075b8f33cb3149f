/*
 * Shows a rewarded video, or skips it when the saved ADPass value is 1, and then pays the reward
 * chosen by eventNum. Only an eventNum of 2 has a reward, a summon bonus from CashShopManager.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ADManager : MonoBehaviour
{
    public static ADManager instance;

    public int eventNum;
    public int adPass;

    void Awake()
    {
        // The first ADManager to wake stays the instance, and later ones do not replace it.
        if (instance == null)
        { instance = this; }
    }

    void Start()
    {
        adPass = PlayerPrefs.GetInt("ADPass");
    }

    public void ShowRewardedAd()
    {
        if (adPass == 1)
        {
            Reward();
        }
        else if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // A skipped or failed video gives no reward.
        if (result == ShowResult.Finished)
        {
            Reward();
        }
    }

    void Reward()
    {
        if (eventNum == 2)
        {
            CashShopManager.instance.SummonBonus();
        }
    }
}
