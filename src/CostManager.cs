/*
 * Holds the player's diamond and gold balances. It loads them from PlayerPrefs in Start, saves
 * after every change and keeps the on-screen texts in step. Diamond changes and gold reward
 * notices spawn a pooled floating message under diaUpPos. The message is in English when
 * TranslationManager.curTrans is 1 and otherwise ends with a suffix from NotEnoughCostInfo. Two
 * timed popups show short notices, and each one drops new calls while it is already visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CostManager : MonoBehaviour
{
    public static CostManager instance;

    public ObjectPooler GoldUpAni;

    public ObjectPooler DiaUpAni;
    public Transform DiaPos;

    public GameObject DiaUpScreen;

    public ObjectPooler plusGolds;
    public ObjectPooler diaUpScreenObj;

    public GameObject notEnoughGold;
    public Text notEnoughGoldText;

    public GameObject infoScreen;
    public Text infoScreenText;

    public int SummonLevel;

    /// <summary>
    /// Balances have no floor here; SubToDia and SubToGold subtract as given, so callers compare
    /// first, as AddGoldBonus and PlusLevelUp do.
    /// </summary>
    public int diacost;
    public int goldcost;
    public Text diacostText;
    public Text goldcostText;

    public GameObject canvasUI;
    public GameObject diaUpPos;

    public GameObject FailText;
    public GameObject FailTextPos;

    bool infoAcitve;
    bool infoAcitve01;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    // Use this for initialization
    void Start()
    {
        SummonLevel = PlayerPrefs.GetInt("SummonLevel");
        goldcost = PlayerPrefs.GetInt("goldcost");
        diacost = PlayerPrefs.GetInt("diacost");
        goldcostText.text = "" + goldcost.ToString("F0");
        diacostText.text = "" + diacost.ToString("F0");
    }

    public void AddToDia(int a)
    {
        diacost += a;
        diacostText.text = "" + diacost.ToString("F0");
        PlayerPrefs.SetInt("diacost", diacost);

        // The pooled message is reparented and moved to DiaUpScreen's position, and its scale is
        // forced to one. SetParent keeps world scale by default, which would otherwise carry over
        // into the new parent.
        GameObject floatingText = diaUpScreenObj.GetPooledObject();
        floatingText.SetActive(true);
        floatingText.transform.SetParent(diaUpPos.transform);
        floatingText.transform.position = DiaUpScreen.transform.position;
        floatingText.GetComponent<OneDirection>().TransReset();
        floatingText.transform.localScale = Vector3.one;

        if (TranslationManager.instance.curTrans == 1)
        {
            // Mathf.Round turns the int into a float for concatenation: a = 100 gives "Get 100
            // diamonds.".
            floatingText.GetComponentInChildren<Text>().text = "Get " + Mathf.Round(a) + " diamonds.";
        }
        else
        {
            // Other languages put the number first and append suffix 4; spending uses suffix 5 and
            // gold rewards use suffix 6.
            floatingText.GetComponentInChildren<Text>().text = Mathf.Round(a) + TranslationManager.instance.NotEnoughCostInfo[4];
        }
    }

    public void SubToDia(int a)
    {
        diacost -= a;
        diacostText.text = "" + diacost.ToString("F0");
        PlayerPrefs.SetInt("diacost", diacost);

        

        GameObject floatingText = diaUpScreenObj.GetPooledObject();
        floatingText.SetActive(true);
        floatingText.transform.SetParent(diaUpPos.transform);
        floatingText.transform.position = DiaUpScreen.transform.position;
        floatingText.GetComponent<OneDirection>().TransReset();
        floatingText.transform.localScale = Vector3.one;

        if(TranslationManager.instance.curTrans == 1)
        {
            floatingText.GetComponentInChildren<Text>().text = "Use " + Mathf.Round(a) + " diamonds.";
        }
        else
        {
            floatingText.GetComponentInChildren<Text>().text = Mathf.Round(a) + TranslationManager.instance.NotEnoughCostInfo[5];
        }
    }

    /// <summary>
    /// Only shows the gold message; the gold itself must be added separately through AddToGold, as
    /// AddGoldBonussec does.
    /// </summary>
    public void AddAni(int a)
    {
        GameObject floatingText = diaUpScreenObj.GetPooledObject();
        floatingText.SetActive(true);
        floatingText.transform.SetParent(diaUpPos.transform);
        floatingText.transform.position = DiaUpScreen.transform.position;
        floatingText.GetComponent<OneDirection>().TransReset();
        floatingText.transform.localScale = Vector3.one;
        if (TranslationManager.instance.curTrans == 1)
        {
            floatingText.GetComponentInChildren<Text>().text = "Get " + Mathf.Round(a) + " gold.";
        }
        else
        {
            floatingText.GetComponentInChildren<Text>().text = Mathf.Round(a) + TranslationManager.instance.NotEnoughCostInfo[6];
        }
    }
    public void AddAniText(string a)
    {
        GameObject floatingText = diaUpScreenObj.GetPooledObject();
        floatingText.SetActive(true);
        floatingText.transform.SetParent(diaUpPos.transform);
        floatingText.transform.position = DiaUpScreen.transform.position;
        floatingText.GetComponent<OneDirection>().TransReset();
        floatingText.transform.localScale = Vector3.one;

        floatingText.GetComponentInChildren<Text>().text = a;
    }


    /// <summary>
    /// Gold changes show no floating message of their own.
    /// </summary>
    public void AddToGold(int Gold)
    {
        goldcost += Gold;
        goldcostText.text = "" + goldcost.ToString("F0");
        PlayerPrefs.SetInt("goldcost", goldcost);
    }
    public void SubToGold(int Gold)
    {
        goldcost -= Gold;
        goldcostText.text = "" + goldcost.ToString("F0");
        PlayerPrefs.SetInt("goldcost", goldcost);
    }

    public void FailList(string a)
    {
    }

    /// <summary>
    /// The popup stays for one second; calls made during that second are dropped, not queued.
    /// </summary>
    public void NotEnoughCost(string infoText)
    {
        if(!infoAcitve)
        {
            StartCoroutine(NotEnoughCostClose());
            notEnoughGold.SetActive(true);
            notEnoughGoldText.text = infoText;
            infoAcitve = true;
        }
    }

    IEnumerator NotEnoughCostClose()
    {
        yield return new WaitForSeconds(1.0f);
        infoAcitve = false;
        notEnoughGold.SetActive(false);
    }

    /// <summary>
    /// Uses its own flag, infoAcitve01, so this four-second popup is independent of the
    /// not-enough-cost popup.
    /// </summary>
    public void TextInfoScreen(string infoText)
    {
        if (!infoAcitve01)
        {
            StartCoroutine(InfoScreenClose());
            infoScreen.SetActive(true);
            infoScreenText.text = infoText;
            infoAcitve01 = true;
        }
    }

    IEnumerator InfoScreenClose()
    {
        yield return new WaitForSeconds(4.0f);
        infoAcitve01 = false;
        infoScreen.SetActive(false);
    }
}
