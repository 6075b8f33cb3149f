/*
 * Keeps a list of counters that game events increment, shows each as a scroll item with its
 * progress and reward, and lets the player claim a reward once progress reaches the required
 * count. Start builds one button per entry, restores progress from PlayerPrefs and starts two
 * one-second timers. Each counter method bumps a fixed entry and calls UpdateItems, which caps,
 * redraws and saves every entry. ButtonUpdate runs every physics step to enable claimable buttons
 * and toggle newButton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

public class QuestManager : MonoBehaviour
{

    /// <summary>
    /// One quest entry: cost is the amount granted through CostManager.AddToDia on a claim, count
    /// is the progress each claim consumes, and curcount is current progress, capped at three times
    /// count.
    /// </summary>
    [System.Serializable]
    public class QuestManagerList
    {
       public string unitDescription;
       public string QuestDescription;
       public int cost;
       public int curcount;
       public int count;
       public int buttoncount;
    }
    public static QuestManager instance;
    public QuestManagerList[] List;
    public GameObject[] buttonITems;
    public GameObject button;
    public GameObject newButton;
    private int counter;
    public GameObject scroll;
    public string CostPlus;
    private int newButtonOn;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
      
        buttonITems = new GameObject[List.Length];
        counter = 0;
        for (int index = 0; index < List.Length; index++)
        {
            var go = Instantiate(button);
            buttonITems[counter] = go;
    
            QuestItem item = go.GetComponent<QuestItem>();
            // Progress is loaded per index from PlayerPrefs and capped, so with count 10 a saved
            // 42 becomes 30.
            List[index].curcount = PlayerPrefs.GetInt("QuestCount" + index);
            if(List[index].count*3<=List[index].curcount)
            {
                List[index].curcount = List[index].count * 3;
            }
            item.cost.text = List[index].cost.ToString("F0");
            item.count.text = List[index].count.ToString("F0");
            item.curcount.text = List[index].curcount.ToString("F0");
            item.unitDescription.text = TranslationManager.instance.questDescription[index];
         
            // Copying the entry into a local gives each listener its own entry; a lambda capturing
            // the for-loop variable would see its final value, List.Length.
            QuestManagerList thisItem = List[index];
            item.thisButton.onClick.AddListener(() => { Purchase(thisItem); });
            go.transform.SetParent(scroll.transform);
            go.transform.localScale = Vector3.one;
            counter++;

        }
        StartCoroutine(TimeFactory20());
        StartCoroutine(TimeFactory100());


    }

    /// <summary>
    /// A claim adds cost and subtracts count from progress; with count 10 and curcount 25 it leaves
    /// 15, so the button stays enabled for another claim.
    /// </summary>
    private void Purchase(QuestManagerList bought)
    {
        SoundManager.instance.UIButtonSound();
        CostManager.instance.AddToDia(bought.cost);
        bought.curcount -= bought.count;
        UpdateItems();
    }

    /// <summary>
    /// Each counter method is bound to a fixed position in List, so entries 0 to 9 must exist and
    /// keep this order.
    /// </summary>
    public void EnemyDeadCount()
    {
        List[0].curcount++;
        UpdateItems();
    }
    public void SummonCount()
    {
        List[1].curcount++;
        UpdateItems();
    }
    public void MemberUpCount()
    {
        List[2].curcount++;
        UpdateItems();
    }
    public void NECUpCount()
    {
        List[3].curcount++;
        UpdateItems();
    }
    public void SkillResetCount()
    {
        List[4].curcount++;
        UpdateItems();
    }
    public void StageCount()
    {
        List[5].curcount++;
        UpdateItems();
    }
    public void MixSuccessCount()
    {
        List[6].curcount++;
        UpdateItems();
    }
    public void CollrectCount()
    {
        List[7].curcount++;
        UpdateItems();
    }
    /// <summary>
    /// Each tick restarts its one-second timer, so this method and TimeFactory20 form a loop adding
    /// one per second while the component runs; the 100 variant does the same for entry 9.
    /// </summary>
    public void PlayTimeCount20()
    {
        List[8].curcount++;
        UpdateItems();
        StartCoroutine(TimeFactory20());

    }
    public void PlayTimeCount100()
    {
        List[9].curcount++;
        UpdateItems();
        StartCoroutine(TimeFactory100());

    }

    IEnumerator TimeFactory20()
    {
        yield return new WaitForSeconds(1f);
        PlayTimeCount20();
    }
    IEnumerator TimeFactory100()
    {
        yield return new WaitForSeconds(1f);
        PlayTimeCount100();
    }


    /// <summary>
    /// Reapplies the cap, redraws every item and writes each curcount back to PlayerPrefs so
    /// progress survives restarts; buttonITems must already be filled by Start.
    /// </summary>
    void UpdateItems()
    {
        
        counter = 0;
        for (int index = 0; index < List.Length; index++)
        {
            QuestItem item = buttonITems[counter].GetComponent<QuestItem>();

            if (List[index].count * 3 <= List[index].curcount)
            {
                List[index].curcount = List[index].count * 3;
            }
            item.cost.text = List[index].cost.ToString("F0");
            item.count.text = List[index].count.ToString("F0");
            item.curcount.text = List[index].curcount.ToString("F0");
            item.unitDescription.text = TranslationManager.instance.questDescription[index];
            PlayerPrefs.SetInt("QuestCount" + index, List[index].curcount);


            counter++;
        }

    }
    void FixedUpdate()
    {
        ButtonUpdate();
    }

    /// <summary>
    /// A button is enabled when curcount is at least count; newButton is shown if any one quest is
    /// claimable and hidden otherwise.
    /// </summary>
    public void ButtonUpdate()
    {
        counter = 0;
        newButtonOn = 0;
        for (int index = 0; index < List.Length; index++)
        {
            if (List[index].count > List[index].curcount)
            {
                buttonITems[counter].GetComponentInChildren<Button>().interactable = false;
            }
            else
            {
                buttonITems[counter].GetComponentInChildren<Button>().interactable = true;
                newButtonOn = 1;
            }
            counter++;
        }

        if (newButtonOn == 0)
        {
            newButton.SetActive(false);

        }
        else
        {
            newButton.SetActive(true);
        }

    }

}
