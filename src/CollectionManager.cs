/*
 * Builds the collection list from ItemDatabase and gives it one UI button per entry. Unlock,
 * reward-claim and plus-level state for each entry are kept in PlayerPrefs keyed by list index.
 * NewMonActive unlocks an entry and makes its reward claimable, and Purchase pays that reward in
 * diamonds. ABPurchase fills the upgrade screen, whose PlusLevelUp spends diamonds and pushes the
 * new level to live units and upgrade data. UpdateItems repaints every button from List and writes
 * the state back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class CollectionManager : MonoBehaviour {
    
    public static CollectionManager instance;

	public GameObject button;
    /// <summary>
    /// List index i corresponds to itembase.database[i + 1]; database entry 0 never gets a
    /// collection entry.
    /// </summary>
    public List<CollectionManagerList> List = new List<CollectionManagerList>();
    /// <summary>
    /// Parallel to List: buttonITems[i] is the button built for List[i].
    /// </summary>
    public List<GameObject> buttonITems = new List<GameObject>();

    int counter;
    public GameObject scroll;
    public ItemDatabase itembase;
    public GameObject newButton;

    public GameObject PlusUpgradeScreen;

    /// <summary>
    /// 1-based plusId of the entry open in the upgrade screen; set by ABPurchase, read by
    /// PlusLevelUp and InitPlusLevel.
    /// </summary>
    int curMonId;

    public bool newUnit;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }


    // Use this for initialization
    void Start ()
    {
        // Runs database.Count - 1 times, so 11 database items give 10 entries; an empty database
        // gives -1 and no entries.
        for(int i = 0; i < itembase.database.Count-1; i++)
        {
            List.Add(new CollectionManagerList());
            List[i].unitDescription = itembase.database[i+1].Title;
            List[i].unitIcon = itembase.database[i + 1].Sprite;
            
            
            // A stored 0, which is also what a missing key returns, is treated as plus level 1.
            if (PlayerPrefs.GetInt("Plus_Level" + i)!=0)
            {
                List[i].plusLevel = PlayerPrefs.GetInt("Plus_Level" + i);
            }
            else
            {
                List[i].plusLevel = 1;
            }
        }
        ListCount();
    }

    void ListCount()
    {
		for(int i = 0; i < List.Count; i++)
        {

            GameObject Item = Instantiate(this.button);
            buttonITems.Add(Item);
            QuestItem button = Item.GetComponent<QuestItem>();

            button.icon.GetComponent<Image>().sprite = List[i].unitIcon;
            button.unitDescription.text = List[i].unitDescription;

            List[i].rewardYet = PlayerPrefs.GetInt("CollectionRewardYet" + i);
            // A single shared CollectionCount key feeds every entry, so all entries hold the same
            // count; 0 is raised to 1.
            List[i].count = PlayerPrefs.GetInt("CollectionCount");
            if (List[i].count == 0)
            {
                List[i].count = 1;
            }


            List[i].newMon = PlayerPrefs.GetInt("CollectionNewMon" + i);            
            // Reward grows with claims made so far: count 3 makes this entry pay 300 diamonds.
            List[i].cost = 100 * List[i].count;
            button.cost.text = List[i].cost.ToString();

            // newMon 0 means not yet unlocked: the icon is darkened and both buttons are disabled.
            if (List[i].newMon == 0)
            {
                button.icon.color = new Color32(0, 0, 0, 200);
                button.dia.color = new Color32(255, 255, 255, 161);
                button.cost.color = new Color32(255, 255, 255, 161);
                button.plusUpButton.interactable = false;
                button.thisButton.interactable = false;
                
            }
            else
            {
                button.icon.color = new Color32(255, 255, 255, 255);
                button.dia.color = new Color32(255, 255, 255, 255);
                button.cost.color = new Color32(255, 255, 255, 255);    
            
                // rewardYet 0 means nothing to claim, 1 means claimable and 2 means claimed. A
                // claimed entry hides its claim button and cost and enables plus-up.
                if(List[i].rewardYet == 2)
                {
                    button.dia.gameObject.SetActive(false);
                    button.cost.gameObject.SetActive(false);
                    button.thisButton.gameObject.SetActive(false);
                    button.plusUpButton.interactable = true;                 
                }

                if(List[i].rewardYet == 1)
                {
                    newButton.SetActive(true);
                    button.thisButton.interactable = true;
                }
            }

            // Copied to a local so each listener captures its own entry; capturing i would see
            // List.Count by click time.
            CollectionManagerList thisItem = List[i];
            // 1-based to match the database index that ABPurchase reads stats from.
            List[i].plusId = i + 1;
            

            button.thisButton.onClick.AddListener(() => Purchase(thisItem));
            button.plusUpButton.onClick.AddListener(() => ABPurchase(thisItem));

            Item.transform.SetParent(scroll.transform);
            Item.transform.localScale = Vector3.one;
        }

    }

    /// <summary>
    /// id is 1-based and is decremented to a list index; the body runs only the first time an entry
    /// is unlocked.
    /// </summary>
    public void NewMonActive(int id)
    {
        id--;
        if (List[id].newMon == 0)
        {
            newButton.SetActive(true);
            List[id].newMon = 1;

            buttonITems[id].GetComponentInChildren<Button>().interactable = true;
            
            PlayerPrefs.SetInt("CollectionNewMon" + id, List[id].newMon);

            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[17]);
            // Set before UpdateItems so the repaint shows the entry as claimable; the explicit
            // save repeats what UpdateItems already wrote.
            List[id].rewardYet=1;
            UpdateItems();
            PlayerPrefs.SetInt("CollectionRewardYet" + id, List[id].rewardYet);
        }
    }

    void Purchase(CollectionManagerList bought)
    {
        SoundManager.instance.UIButtonSound();
        CostManager.instance.AddToDia(bought.cost);
        bought.rewardYet = 2;
        // Every entry's count rises, so each later claim pays 100 more: first 100, then 200, then
        // 300.
        for (int i =0; i < List.Count;i++)
        {
            List[i].count += 1;
        }       
        newButton.SetActive(false);
        UpdateItems();     
    }

    void ABPurchase(CollectionManagerList bought)
    {
        SoundManager.instance.UIButtonSound();
        PlusUpgradeScreen.SetActive(true);
        AbilityReceive ab = PlusUpgradeScreen.GetComponent<AbilityReceive>();
        ab.UpgradeIcon.GetComponent<Image>().sprite = bought.unitIcon;
        ab.nameText.text = bought.unitDescription;
        ab.levelText.text = bought.plusLevel.ToString();

        // Upgrade cost is level squared plus 100: level 4 costs 116 diamonds.
        ab.costText.text = ((bought.plusLevel* bought.plusLevel)+100).ToString();
        curMonId = bought.plusId;

        // Attack gains 100 and HP 200 per level above 1: at level 3 the base values rise by 200
        // and 400.
        ab.attText.text = (itembase.database[bought.plusId].Att + (bought.plusLevel-1) * 100).ToString();
        ab.hpText.text = (itembase.database[bought.plusId].Hp + (bought.plusLevel-1) * 200).ToString();            
    }

    public void PlusLevelUp()
    {
        // Same formula as the displayed cost, checked against the balance before SubToDia, which
        // itself has no floor.
        if ((List[curMonId-1].plusLevel * List[curMonId-1].plusLevel + 100) <= CostManager.instance.diacost)
        {
            CostManager.instance.SubToDia((List[curMonId - 1].plusLevel * List[curMonId - 1].plusLevel + 100));
            List[curMonId - 1].plusLevel += 1;

            // Stored under the 0-based index, matching the key read in Start.
            PlayerPrefs.SetInt("Plus_Level" + (curMonId-1), List[curMonId-1].plusLevel);//누적
            PlusUpgradeScreen.SetActive(false);
            InitPlusLevel();
            QuestManager.instance.CollrectCount();
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[10]);
            PlusUpgradeScreen.SetActive(false);
        }
    }
    /// <summary>
    /// Also writes CollectionCount once per entry; the values written are identical because
    /// Purchase raises every count together.
    /// </summary>
    void UpdateItems()
    {
        for (int i = 0; i < List.Count; i++)
        {
           
            QuestItem button = buttonITems[i].GetComponent<QuestItem>();
            CollectionManagerList bought = List[i];
            

            if (List[i].newMon == 0)
            {
                button.icon.color = new Color32(0, 0, 0, 200);
                button.dia.color = new Color32(255, 255, 255, 161);
                button.cost.color = new Color32(255, 255, 255, 161);
                button.plusUpButton.interactable = false;
                button.thisButton.interactable = false;
            }
            else
            {
                button.icon.color = new Color32(255, 255, 255, 255);
                button.dia.color = new Color32(255, 255, 255, 255);
                button.cost.color = new Color32(255, 255, 255, 255);
                if (List[i].rewardYet == 2)
                {
                    button.plusUpButton.interactable = true;
                    button.dia.gameObject.SetActive(false);
                    button.cost.gameObject.SetActive(false);
                    button.thisButton.gameObject.SetActive(false);
                }
            }

            

           


            List[i].cost = 100 * List[i].count;
            button.cost.text = List[i].cost.ToString();

            PlayerPrefs.SetInt("CollectionRewardYet" + i, List[i].rewardYet);
            PlayerPrefs.SetInt("CollectionCount", List[i].count);

            if (List[i].rewardYet == 1)
            {
                newButton.SetActive(true);
                button.thisButton.interactable = true;
            }
        }

    }

    public void InitPlusLevel()
    {
        StartCoroutine(UnitSearch(curMonId));
    }
    /// <summary>
    /// After a 0.2 second wait, refreshes the first Unit-tagged object whose unitNum equals id and
    /// the first UpgradeData with the same id. It then updates passive skills. id is the 1-based
    /// plusId.
    /// </summary>
    IEnumerator UnitSearch(int id)
    {
        yield return new WaitForSeconds(0.2f);
        Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            PlayerParams unit = Units[i].GetComponent<PlayerParams>();

            if (unit.unitNum == id)
            {
                unit.PlusLevelUpdate();
                break;
            }
        }
        for (int m = 0; m < UpgradeManager.instance.UpgradeDatas.Count; m++)
        {
            UpgradeData upgradedata = UpgradeManager.instance.UpgradeDatas[m].GetComponent<UpgradeData>();
            if (upgradedata.id == id)
            {
                upgradedata.PlusLevelUpdate();
                break;
            }
        }

        SkillCreate.instance.PassiveSkillActiveUpdate();
    }
    /// <summary>
    /// Refilled on every UnitSearch call; holds no state between searches.
    /// </summary>
    GameObject[] Units;

    /// <summary>
    /// Mutable per-entry state; being a class, the click listeners and List share the same
    /// instance.
    /// </summary>
    public class CollectionManagerList
    {
        public Sprite unitIcon;
        public string unitDescription;
        
        public int cost;
        public int count;
        public int newMon;

        public int rewardYet;

        public int plusId;
        public int plusLevel;
    }
}
