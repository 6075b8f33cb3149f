/*
 * Runs the cash shop panel. It offers a rewarded-ad summon bonus with a per-second countdown kept
 * in PlayerPrefs, a diamond-for-gold exchange, a one-time offer, and diamond packs. Some of the
 * diamond packs also unlock avatars. Balances change only through CostManager, and avatar unlocks
 * set a PlayerOn flag in PlayerPrefs before asking UnitManager.SetAvatar to refresh. SummonBonus
 * starts the countdown, and SummonSec then reschedules itself once a second until it reaches zero
 * and re-enables the bonus button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CashShopManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; only the first instance to wake keeps it, so any later copy is ignored.
    /// </summary>
    public static CashShopManager instance;

    public Button summonBonusButton;
    public Button addGoldButton;
    public Button oneChanceButton;
    public Button dia100Button;
    public Button dia1000Button;
    public Button dia4000Button;
    public Button dia30000Button;

    public GameObject avatar01Button;
    public GameObject avatar02Button;
    public GameObject avatar03Button;

    public Text summonSecText;
    public Text addGoldCostText;

    /// <summary>
    /// Length of one summon bonus in seconds; curSummonSec counts down from it and is reset to it
    /// when a countdown ends.
    /// </summary>
    public int summonSecMax;
    int curSummonSec;

    public GameObject summonBonusIcon;
    public GameObject adIcon;

    /// <summary>
    /// True while a countdown runs; SummonBonusAD checks it so no ad is requested mid-bonus.
    /// </summary>
    public bool summonBonusing;

    int oneChance;
    int totalBonus;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    // Use this for initialization
    void Start()
    {
        oneChance = PlayerPrefs.GetInt("OneChance");
        if (oneChance == 1)
        {
            oneChanceButton.interactable = false;
        }

        curSummonSec = summonSecMax;
        // The saved value decides whether a countdown resumes. A value equal to summonSecMax
        // re-enables the button; any other value, including 0 when the key was never saved,
        // restarts the countdown from that number.
        curSummonSec = PlayerPrefs.GetInt("CurSummonSec");
        if (curSummonSec == summonSecMax)
        {
            summonBonusButton.interactable = true;
        }
        else
        {
            summonBonusIcon.SetActive(true);
            summonBonusing = true;
            StartCoroutine(SummonSec());
            adIcon.SetActive(false);
            summonBonusButton.interactable = false;
        }
    }

    public void SummonBonusAD()
    {
        if (!summonBonusing)
        {
            // The ad request is tagged with event number 2 before it is shown.
            ADManager.instance.eventNum = 2;
            ADManager.instance.ShowRewardedAd();
        }        
    }
    public void SummonBonus()
    {
        summonBonusIcon.SetActive(true);
        summonBonusing = true;
        adIcon.SetActive(false);
        curSummonSec = summonSecMax;
        StartCoroutine(SummonSec());

        // Minutes and Seconds are components, not totals, so hours are dropped: 300 gives "05:00",
        // 3700 gives "01:40".
        TimeSpan time = TimeSpan.FromSeconds(summonSecMax);
        string str = string.Format("{0:D2}:{1:D2}", time.Minutes, time.Seconds);
        summonSecText.text = str;

        summonBonusButton.interactable = false;
    }

    /// <summary>
    /// Each tick waits one second, decrements, and starts a fresh coroutine rather than looping.
    /// The remaining seconds are saved on every tick so a restart resumes near the same point.
    /// </summary>
    IEnumerator SummonSec()
    {
        yield return new WaitForSeconds(1.0f);
        curSummonSec -= 1;
        if (curSummonSec > 0)
        {
            TimeSpan time = TimeSpan.FromSeconds(curSummonSec);
            string str = string.Format("{0:D2}:{1:D2}", time.Minutes, time.Seconds);
            summonSecText.text = str;
            PlayerPrefs.SetInt("CurSummonSec", curSummonSec);
            StartCoroutine(SummonSec());
        }
        else
        {
            // On reaching zero the icon, button and ad marker are restored and curSummonSec is
            // reset in memory only.
            summonBonusIcon.SetActive(false);
            summonBonusButton.interactable = true;
            adIcon.SetActive(true);
            summonSecText.text = string.Empty;
            curSummonSec = summonSecMax;
            summonBonusing = false;
        }
    }

    public void AddGoldBonusText()
    {
        // Multiplication binds first, so this is stageLimit + stageGradeLimit * 10000; stageLimit
        // 12 and stageGradeLimit 3 give 30012. AddGoldBonus pays whatever totalBonus holds, so
        // this must run before it.
        totalBonus = StageManager.instance.stageLimit + StageManager.instance.stageGradeLimit * 5 * 2000;
        addGoldCostText.text = totalBonus.ToString();
    }
    public void AddGoldBonus()
    {
        // The exchange costs 100 diamonds; below that only the textInfo[10] notice is shown.
        if (CostManager.instance.diacost >= 100)
        {
            CostManager.instance.SubToDia(100);
            StartCoroutine(AddGoldBonussec());
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[10]);
        }
    }

    public IEnumerator AddGoldBonussec()
    {
        // Gold is credited 0.4 seconds after the diamonds are taken, using totalBonus as it stands
        // at that moment.
        yield return new WaitForSeconds(0.4f);
        CostManager.instance.AddToGold(totalBonus);       
        CostManager.instance.AddAni(totalBonus);
    }

    /// <summary>
    /// Grants the ad pass in memory and in PlayerPrefs, disables the offer permanently via the
    /// OneChance key, adds 100 diamonds and unlocks the Player02 avatar.
    /// </summary>
    public void OneChance()
    {
        ADManager.instance.adPass = 1;
        PlayerPrefs.SetInt("ADPass", 1);
        oneChanceButton.interactable = false;

        PlayerPrefs.SetInt("OneChance", 1);
        CostManager.instance.AddToDia(100);
        PlayerPrefs.SetInt("Player02On", 1);
        UnitManager.instance.SetAvatar();        
    }

    public void Dia100()
    {
        CostManager.instance.AddToDia(100);
    }

    public void Dia1000()
    {
        CostManager.instance.AddToDia(1000);
        PlayerPrefs.SetInt("Player03On", 1);
        UnitManager.instance.SetAvatar();
    }

    public void Dia4000()
    {
        Debug.Log("Dia4000");
        CostManager.instance.AddToDia(4000);
        PlayerPrefs.SetInt("Player04On", 1);
        UnitManager.instance.SetAvatar();        
    }

    /// <summary>
    /// Grants 20000 diamonds and, unlike Dia1000 and Dia4000, sets no avatar flag.
    /// </summary>
    public void Dia20000()
    {
        CostManager.instance.AddToDia(20000);
    }
}
