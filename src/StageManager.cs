/*
 * Manages the stage-select list, moving between the home stage (index 0) and combat stages, and
 * the countdown buttons shown while in a stage. Start builds one UI slot per StageClass entry and
 * restores the saved grade and unlock limit. UpdateStage then sets which slots can be clicked and
 * how they are coloured. Every stage change goes through WayPoint, which clears the old scene and
 * starts LoadNewStage; that coroutine commits curStageId only at its end. The home and boss button
 * coroutines, and the auto-advance countdowns, check curStageId each second and stop or change
 * course when it becomes 0.
 */
using System.Collections;
using System.Collections.Generic;
using System; //TimeSpan
using UnityEngine;
using UnityEngine.UI;

public class StageManager : MonoBehaviour {
    /// <summary>
    /// Singleton reference. Awake sets it only when it is still null, so a later StageManager does
    /// not replace the first.
    /// </summary>
    public static StageManager instance;

    public GameObject stagePanel;
    public GameObject stage;
    public GameObject blackScreen;

    /// <summary>
    /// Stage definitions in list order. Start overwrites each entry's stageNum with its index, and
    /// index 0 is always the home stage.
    /// </summary>
    public StageClass[] stages;
    /// <summary>
    /// Pools indexed by StageClass.stageObjId. The home stage reuses its pooled object, while other
    /// stages are instantiated from the pool's prefab.
    /// </summary>
    public ObjectPooler[] stageObjs;

    public Button[] thisStageButton;

    [System.Serializable]
    public class StageClass
    {
        public string stageName;
        /// <summary>
        /// Index into stageObjs. It also selects the music: ids 4, 5, 7 and 10 play the dark BGM.
        /// </summary>
        public int stageObjId;
        
        [System.Serializable]
        public class Monster
        {
            public int monsterId;
            public int monsterAmount;
        }
        public Monster[] monsters;
        public int bossId;
        public int stageNum;
    }

    /// <summary>
    /// Countdown in seconds shared by AutoNextStageSec and AutoNextGradeSec. Both reset it to 10
    /// whenever they finish or are cancelled.
    /// </summary>
    int AutoNextSec = 10;

    private int homeButtoncoolTimeMax = 15;
    private int bossButtoncoolTimeMax = 60;

    /// <summary>
    /// One UI slot per stage, created in Start in the same order as stages, so stageslots[i] always
    /// belongs to stages[i].
    /// </summary>
    public List<GameObject> stageslots = new List<GameObject>();
    public int curstageGrade = 0;
    public int curStageId;
    /// <summary>
    /// Number of slots, counted from home, whose buttons are enabled. UpdateStage keeps it between
    /// 2 and 31.
    /// </summary>
    public int stageLimit;
    public int stageGrade;   
    /// <summary>
    /// Set to 1 when a combat stage loads and to 15 when home loads.
    /// </summary>
    public int hpHomeRe;

    public Text stageGradeText;
    public ObjectPooler portalObj;
    public ObjectPooler chestObj;
    GameObject newPortal;

    public string[] StageGradeName;
    public int stageGradeLimit;

    public Sprite[] loadingImg;
    public Image loadingImgSpot;
    /// <summary>
    /// Set by StageLockOn and cleared 10 seconds later by StageUpLockSec, so repeated calls inside
    /// that window are ignored.
    /// </summary>
    bool stageUpLock = false;
    bool AutoNextCancle = false;
    public Text AutoSec;


    /// <summary>
    /// Seconds left before the home button unlocks. It is counted down by
    /// LoadhomeButtonButtonsTime.
    /// </summary>
    int homeButtoncoolTime = 0;
    public bool tutoHomeClose;
    /// <summary>
    /// Set to true when a combat stage's home cooldown starts. It is set back to false when the
    /// cooldown ends (unless tutoHomeClose is set) or when HomeTown is called.
    /// </summary>
    public bool portalClose = false;
    public Button homeButton;
    public Button bossButton;
    int bossButtoncoolTime = 0;
    /// <summary>
    /// True while a boss-button countdown coroutine is running. The start methods check it so that
    /// only one chain ticks at a time.
    /// </summary>
    bool activeBossTime = false;
    bool activeHomeTime = false;
    /// <summary>
    /// When true at the end of the boss countdown, the automatic NextStageBossSpon call is skipped
    /// once and the flag is cleared. WayPoint also clears it.
    /// </summary>
    public bool secondBossSummon = false;


    void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        

        // Builds the slot list. The button listener captures temp, a per-iteration local, so each
        // slot sends its own StageClass to WayPoint rather than the last one.
        for (int i = 0; i < stages.Length; i++)
        {
            //Setting Stage
            {
                stageslots.Add(Instantiate(this.stage));
                stageslots[i].transform.SetParent(stagePanel.transform);
                StageData stageData = stageslots[i].GetComponent<StageData>();
                stageData.StageNum.text = i.ToString();
                
                if (i == 0)
                {
                    // Slot 0 is the home stage, so it shows "HOME" and no number.
                    stageData.StageNum.text = string.Empty;
                    stageData.Stage.text = "HOME";
                    
                }
                stageData.StageName.text = TranslationManager.instance.stageName[i];
                stageData.StageEnter.text = TranslationManager.instance.stageEnter;
                stages[i].stageNum = i;
                StageClass temp = stages[i];
                stageData.thisButton.onClick.AddListener(delegate { WayPoint(temp); });
                    // All slots start disabled. UpdateStage at the end of Start enables the
                    // unlocked ones.
                    stageslots[i].GetComponent<StageData>().thisButton.interactable = false;
                stageslots[i].transform.localScale = Vector3.one;
            }            
        }

        //게임 시작시 스테이지 설정
        stageGrade = PlayerPrefs.GetInt("StageGrade");
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts at grade 1 with a
        // limit of 2 (home plus stage 1).
        if (stageGrade == 0)
        {
            stageGrade = 1;
        }
        curstageGrade = stageGrade;
        stageLimit = PlayerPrefs.GetInt("StageLimit" + stageGrade);
        if (stageLimit == 0)
        {
            stageLimit = 2;
        }

        // Shows the starting stage (stages[curStageId], normally home) from its pool without going
        // through WayPoint.
        GameObject stage = stageObjs[stages[curStageId].stageObjId].GetPooledObject();
        stage.SetActive(true);
        stage.transform.position = this.transform.position;
        bossButton.gameObject.SetActive(false);
        homeButton.gameObject.SetActive(false);
        homeButton.interactable = false;
        bossButton.interactable = false;
        homeButton.GetComponentInChildren<Text>().text = string.Empty;
        bossButton.GetComponentInChildren<Text>().text = string.Empty;

        hpHomeRe = 1;

        stageGradeLimit = PlayerPrefs.GetInt("StageGradeLimit");

        UpdateStage(stageGrade, stageLimit);
    }
    /// <summary>
    /// Grade can only change while at home (curStageId 0), and it cannot exceed stageGradeLimit.
    /// Away from home, text message 26 is shown instead. The stageLimit read here is replaced when
    /// UpdateStage reads it again.
    /// </summary>
    public void StageGradeUp()
    {
        if (curStageId == 0)
        {
            if (stageGrade < stageGradeLimit)
            {
                stageGrade++;
                stageLimit = PlayerPrefs.GetInt("StageLimit" + stageGrade);
                curstageGrade = stageGrade;
                UpdateStage(stageGrade, stageLimit);
            }
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[26]);
        }
    }
    /// <summary>
    /// Mirror of StageGradeUp, with grade 1 as the lower bound.
    /// </summary>
    public void StageGradeDown()
    {
        if (curStageId == 0)
        {
            if (stageGrade > 1)
            {
                stageGrade--;
                stageLimit = PlayerPrefs.GetInt("StageLimit" + stageGrade);
                curstageGrade = stageGrade;
                
                UpdateStage(stageGrade, stageLimit);
            }
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[26]);
        }
    }
    /// <summary>
    /// Records a newly reached grade and stage limit. stageGradeLimit and the saved per-grade limit
    /// only ever increase, and the current grade is always saved. Further calls are blocked for 10
    /// seconds by stageUpLock.
    /// </summary>
    public void StageLockOn(int Grade, int Limit)
    {
        if (!stageUpLock)
        {
            stageUpLock = true;
            stageLimit = Limit;
            stageGrade = Grade;
            // A grade of 0 is treated as grade 1, and the saved grade limit is set to 1 as well.
            if (stageGrade == 0)
            {
                stageGrade = 1;
                stageGradeLimit = stageGrade;
                PlayerPrefs.SetInt("StageGradeLimit", stageGradeLimit);
            }
            if (stageGradeLimit < Grade)
            {
                stageGradeLimit = Grade;
                PlayerPrefs.SetInt("StageGradeLimit", stageGradeLimit);
            }
            if (PlayerPrefs.GetInt("StageLimit" + stageGrade) < Limit)
            {
                PlayerPrefs.SetInt("StageLimit" + stageGrade, stageLimit);
            }
            PlayerPrefs.SetInt("StageGrade", stageGrade);
            UpdateStage(Grade, Limit);
            StartCoroutine(StageUpLockSec());
        }
    }
    IEnumerator StageUpLockSec()
    {
        yield return new WaitForSeconds(10f);
        stageUpLock = false;        
    }

    /// <summary>
    /// stageLimit is re-read from the saved value for Grade. It is clamped to 2–31 before enabling
    /// slots 0 to stageLimit-1. For example, a saved value of 5 enables home and stages 1–4. The
    /// current stage's slot is then disabled again.
    /// </summary>
    public void UpdateStage(int Grade, int Limit)
    {
        stageGrade = Grade;
        stageLimit = PlayerPrefs.GetInt("StageLimit" + stageGrade);
        if (stageLimit == 0)
        {
            stageLimit = 2;
        }
        if (stageLimit > 31)
        {
            stageLimit = 31;
        }
        for (int i = 0; i < stageslots.Count; i++)
        {
            stageslots[i].GetComponent<StageData>().thisButton.interactable = false;
        }
        for (int i = 0; i < stageLimit; i++)
        {
            stageslots[i].GetComponent<StageData>().thisButton.interactable = true;
        }
        stageslots[curStageId].GetComponent<StageData>().thisButton.interactable = false;
        for (int i = 0; i < stageslots.Count; i++)
        {
            stageslots[i].GetComponent<StageData>().Stage.color = RarityColor(stageGrade);
            stageslots[i].GetComponent<StageData>().StageNum.color = RarityColor(stageGrade);
            stageslots[i].GetComponent<StageData>().StageName.color = RarityColor(stageGrade);
        }
        stageGradeText.color = RarityColor(stageGrade);
        // Grades 1–5 use their own name entry. Higher grades use entry 7 plus a suffix: grade 8
        // shows name 7 followed by " - 3". These higher grades also get one random hue, at
        // saturation 0.3 for the slots and 0.7 for the grade text, which replaces the RarityColor
        // colours set above.
        if (stageGrade <= 5)
        {
            stageGradeText.text = StageGradeName[stageGrade];
        }
        else
        {
            stageGradeText.text = StageGradeName[7] + " - " + (stageGrade - 5);
            float h = UnityEngine.Random.Range(0f,1f);
            for(int i=0;i < stageslots.Count; i++)
            {
                stageslots[i].GetComponent<StageData>().Stage.color = Color.HSVToRGB(h, 0.3f, 1f);
                stageslots[i].GetComponent<StageData>().StageNum.color = Color.HSVToRGB(h, 0.3f, 1f);
                stageslots[i].GetComponent<StageData>().StageName.color = Color.HSVToRGB(h, 0.3f, 1f);
            }
            stageGradeText.color = Color.HSVToRGB(h, 0.7f, 1f);
        }

        // Dims the current stage's slot to alpha 0.6 to mark it. WayPoint restores alpha 1 on
        // every slot before moving.
        StageData temp = stageslots[curStageId].GetComponent<StageData>();
        temp.Stage.color = new Color(temp.Stage.color.r, temp.Stage.color.g, temp.Stage.color.b, 0.6f);
        temp.StageNum.color = new Color(temp.StageNum.color.r, temp.StageNum.color.g, temp.StageNum.color.b, 0.6f);
        temp.StageName.color = new Color(temp.StageName.color.r, temp.StageName.color.g, temp.StageName.color.b, 0.6f);

    }

    /// <summary>
    /// Shows the clear screen and starts the countdown to the next stage. The cancel flag is reset
    /// after StartCoroutine, which is early enough because the coroutine first reads the flag one
    /// second later.
    /// </summary>
    public void AutoNextStage()
    {
        UIManager.instance.StageBossClearScreen.SetActive(true);
        StartCoroutine(AutoNextStageSec());
        AutoNextCancle = false;
    }
    /// <summary>
    /// Starts the countdown that returns home and raises the grade. It is ignored when already at
    /// home.
    /// </summary>
    public void AutoNextGrade()
    {
        if (curStageId != 0)
        {
            UIManager.instance.StageBossClearScreen.SetActive(true);
            StartCoroutine(AutoNextGradeSec());
        }
    }
    public void AutoNextStageCancle()
    {
        AutoNextCancle = true;
        UIManager.instance.StageBossClearScreen.SetActive(false);
    }
    /// <summary>
    /// Re-launches itself once per second. The displayed value goes from 10 to 0, and the move to
    /// stages[curStageId + 1] happens on the tick after "0" (about 11 seconds in). If the player is
    /// home by the time a tick runs, the countdown just closes the screen and resets.
    /// </summary>
    IEnumerator AutoNextStageSec()
    {
        AutoSec.text = AutoNextSec.ToString();
        yield return new WaitForSeconds(1f);
        if (curStageId != 0)
        {
            AutoNextSec--;
            if (AutoNextCancle)
            {
                AutoNextSec = 10;
                AutoNextCancle = false;
            }
            else if (AutoNextSec < 0)
            {
                AutoNextSec = 10;
                WayPoint(stages[curStageId + 1]);
                UIManager.instance.StageBossClearScreen.SetActive(false);
            }
            else
            {
                AutoSec.text = AutoNextSec.ToString();
                StartCoroutine(AutoNextStageSec());
            }
        }
        else
        {
            UIManager.instance.StageBossClearScreen.SetActive(false);
            AutoNextSec = 10;
        }
    }
    /// <summary>
    /// Same countdown as AutoNextStageSec, but without the home check. When it runs out, it calls
    /// WayPoint(home) and then waits frame by frame until LoadNewStage sets curStageId to 0. It has
    /// to wait because StageGradeUp only works while at home.
    /// </summary>
    IEnumerator AutoNextGradeSec()
    {
        AutoSec.text = AutoNextSec.ToString();
        yield return new WaitForSeconds(1f);
        AutoNextSec--;
        if (AutoNextCancle)
        {
            AutoNextSec = 10;
            AutoNextCancle = false;
        }
        else if (AutoNextSec < 0)
        {
            AutoNextSec = 10;
            WayPoint(stages[0]);
            while (curStageId != 0) yield return null;
            StageGradeUp();
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[13]);
            UIManager.instance.StageBossClearScreen.SetActive(false);
        }
        else
        {
            AutoSec.text = AutoNextSec.ToString();
            StartCoroutine(AutoNextGradeSec());
        }
    }


    /// <summary>
    /// Calls ReviewOpenCount before travelling home, then clears portalClose.
    /// </summary>
    public void HomeTown()
    {        
        UIManager.instance.ReviewOpenCount();
        WayPoint(stages[0]);

        portalClose = false;
    }
    public void TotoStageGo()
    {
        WayPoint(stages[1]);//0은 홈타운        
    }
    /// <summary>
    /// Starting point for every stage change. It tears down the current stage right away: it hides
    /// the portal, resets slot alpha, clears the background, removes enemies and bosses and hides
    /// graves and chests. It then shows the black screen and hands the target index to
    /// LoadNewStage. curStageId still holds the old stage throughout this method.
    /// </summary>
    void WayPoint(StageClass stageClass)
    {
        int id = stageClass.stageNum;
        secondBossSummon = false;

        if (newPortal != null)
        {
            newPortal.SetActive(false);
        }

        for (int i=0; i<stageslots.Count;i++)
        {
            StageData temp = stageslots[i].GetComponent<StageData>();
            temp.Stage.color = new Color(temp.Stage.color.r, temp.Stage.color.g, temp.Stage.color.b, 1f);
            temp.StageNum.color = new Color(temp.StageNum.color.r, temp.StageNum.color.g, temp.StageNum.color.b, 1f);
            temp.StageName.color = new Color(temp.StageName.color.r, temp.StageName.color.g, temp.StageName.color.b, 1f);
        }

        UIManager.instance.StageScreen.SetActive(false);
        
        // A home background is pooled, so it is only deactivated, and the same is done when
        // curStageId is 999. Other stages' backgrounds were instantiated, so they are destroyed.
        // FindWithTag only returns active objects, so the second lookup does not see one that was
        // just deactivated.
        if(curStageId == 0)
        {
            GameObject.FindWithTag("BG").SetActive(false);
        }
        if(curStageId == 999)
        {
            GameObject.FindWithTag("BG").SetActive(false);
        }
        else
        {
            Destroy(GameObject.FindWithTag("BG"));
        }

        
        GameObject.FindWithTag("Player").GetComponent<PlayerFSM>().goIdle = true;
        
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject enemy in enemies)
        {
            Destroy(enemy);
        }
        GameObject[] bosses = GameObject.FindGameObjectsWithTag("Boss");
        foreach (GameObject boss in bosses)
        {
            Destroy(boss);
        }
        GameObject[] graves = GameObject.FindGameObjectsWithTag("Grave");
        foreach (GameObject grave in graves)
        {
            grave.SetActive(false);
        }
        GameObject[] chests = GameObject.FindGameObjectsWithTag("EventChest");
        foreach (GameObject chest in chests)
        {
            chest.SetActive(false);
        }
        GameObject eventPig = GameObject.FindGameObjectWithTag("EventPig");
        if(eventPig != null)
        {
           
            eventPig.gameObject.GetComponent<EventHamjel>().HamjelDead();
        }
        
        // The maximum of Random.Range for ints is exclusive, so indexes 0–8 are picked and
        // loadingImg needs at least nine sprites.
        int randomLoadImg = UnityEngine.Random.Range(0, 9);
        loadingImgSpot.sprite = loadingImg[randomLoadImg];
        blackScreen.SetActive(true);
        StartCoroutine(LoadNewStage(id));
    }

    /// <summary>
    /// Loads stage id behind the black screen in two one-second steps. It builds the stage, then
    /// populates it (or clears home), places the player and units, commits curStageId and
    /// curstageGrade, and finally lifts the black screen.
    /// </summary>
    IEnumerator LoadNewStage(int id)
    {

        MonsterManager.instance.stageBossSummoning = false;
        if (id == 0)
        {
            bossButton.gameObject.SetActive(false);
            homeButton.gameObject.SetActive(false);
        }

        Transform player = GameObject.FindWithTag("Player").transform;
        StageData stageData = stageslots[id].GetComponent<StageData>();
        // Re-enables the button of the stage being left, except when curStageId is 999, and
        // disables the target's button.
        if (curStageId != 999) stageslots[curStageId].GetComponent<StageData>().thisButton.interactable = true;

        stageData.thisButton.interactable = false;

        yield return new WaitForSeconds(1f);
        stageData.Stage.color = new Color(stageData.Stage.color.r, stageData.Stage.color.g, stageData.Stage.color.b, 0.6f);
        stageData.StageNum.color = new Color(stageData.StageNum.color.r, stageData.StageNum.color.g, stageData.StageNum.color.b, 0.6f);
        stageData.StageName.color = new Color(stageData.StageName.color.r, stageData.StageName.color.g, stageData.StageName.color.b, 0.6f);
        GameObject newStage;
        if (id == 0)
        {
            // Home reuses its pooled object. Any Enemy-tagged objects found after it activates are
            // deactivated, and this sweep is repeated one second later.
            newStage = stageObjs[stages[id].stageObjId].GetPooledObject();
            newStage.SetActive(true);
            newStage.transform.position = this.transform.position;
            SoundManager.instance.Bgm();

            GameObject[] newEnemies = GameObject.FindGameObjectsWithTag("Enemy");
            foreach (GameObject newEnemy in newEnemies)
            {
                newEnemy.SetActive(false);
            }
            if(TutorialManager.instance.missionClearNum == 2)
            {
                newStage.GetComponent<NPCManager>().newButton.SetActive(true);
            }
        }
        else
        {
            if(stages[id].stageObjId == 4 || stages[id].stageObjId == 5 || stages[id].stageObjId == 7 || stages[id].stageObjId == 10)
            {
                SoundManager.instance.BgmDark();
            }
            else
            {
                SoundManager.instance.Bgm();
            }
            // Combat stages get a new instance of the pool's prefab each time. WayPoint destroys
            // it through its BG tag on the next move.
            newStage = Instantiate(stageObjs[stages[id].stageObjId].pooledObject);
            newStage.transform.position = this.transform.position;
        }


        yield return new WaitForSeconds(1f);
        if (id == 0)
        {
            GameObject[] homeEnemies = GameObject.FindGameObjectsWithTag("Enemy");
            foreach (GameObject enemy in homeEnemies)
            {
                enemy.SetActive(false);
            }
            GameObject[] homeBosses = GameObject.FindGameObjectsWithTag("Boss");
            foreach (GameObject boss in homeBosses)
            {
                boss.SetActive(false);
            }
            GameObject[] homeGraves = GameObject.FindGameObjectsWithTag("Grave");
            foreach (GameObject grave in homeGraves)
            {
                grave.SetActive(false);
            }
            GameObject[] homeChests = GameObject.FindGameObjectsWithTag("EventChest");
            foreach (GameObject chest in homeChests)
            {
                chest.SetActive(false);
            }
            GameObject eventPig = GameObject.FindGameObjectWithTag("EventPig");
            if (eventPig != null)
            {
                eventPig.gameObject.GetComponent<EventHamjel>().HamjelDead();
            }
        }

        if (id != 0)
        {

            for (int i = 0; i < stages[id].monsters.Length; i++)
            {

                // Spawns each monster group, then the stage boss and the event chest units.
                MonsterManager.instance.MonsterSpon(stages[id].monsters[i].monsterId, stages[id].monsters[i].monsterAmount);

            }

            MonsterManager.instance.BossSpon(stages[id].bossId);
            MonsterManager.instance.EventChestUnitSpon();

            ////////////////포탈 생성
            newPortal = portalObj.GetPooledObject();
            newPortal.SetActive(true);
            newPortal.GetComponent<SortingOrder>().ResetRecheck();
            // The portal goes to a random point in x −15..15, y −19..19, and the player is placed
            // 0.5 below it. Both button cooldowns then restart.
            float randomPortalx = UnityEngine.Random.Range(-15f, 15f);
            float randomPortaly = UnityEngine.Random.Range(-19f, 19f);
            newPortal.transform.position = new Vector3(randomPortalx, randomPortaly);
            player.transform.position = new Vector3(randomPortalx, randomPortaly - 0.5f);
            LoadbossButtonButtonsTimeStart();
            LoadhomeButtonButtonsTimeStart();
            hpHomeRe = 1;
        }
        else
        {
            player.transform.position = new Vector3(0f, 0f);
            hpHomeRe = 15;
            newStage.gameObject.GetComponent<NPCManager>().Reseting();
        }

        GameObject[] Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            // Scatters every Unit-tagged object within ±2.5 on each axis around the player's new
            // position.
            float randomX = UnityEngine.Random.Range(-2.5f, 2.5f);
            float randomY = UnityEngine.Random.Range(-2.5f, 2.5f);
            Units[i].transform.position = new Vector3(player.position.x + randomX , player.position.y + randomY);
        }


        // curStageId changes only here, after loading. The countdown coroutines and the BGM and
        // button checks compare against this value.
        curStageId = id;
        curstageGrade = stageGrade;
        if (id == 0)
        {
            bossButton.gameObject.SetActive(false);
            homeButton.gameObject.SetActive(false);
            // At home, BossLevelManager's button timer restarts only if its cooldown is 0 or
            // below, and its portal is hidden.
            if (BossLevelManager.instance.homeButtoncoolTime <= 0)
            {
                BossLevelManager.instance.LoadButtonsTimeStart();
            }
            if (BossLevelManager.instance.newPortal != null)
            {
                BossLevelManager.instance.newPortal.SetActive(false);
            }
        }        
        blackScreen.SetActive(false);
    }

    /// <summary>
    /// Re-applies the BGM rule from LoadNewStage for the current stage.
    /// </summary>
    public void BGMChange()
    {
        if (stages[curStageId].stageObjId == 4 || stages[curStageId].stageObjId == 5 || stages[curStageId].stageObjId == 7 || stages[curStageId].stageObjId == 10)
        {
            SoundManager.instance.BgmDark();
        }
        else
        {
            SoundManager.instance.Bgm();
        }
    }

    /// <summary>
    /// Resets the home cooldown to the full 15 seconds and starts the ticking coroutine only if one
    /// is not already running. A running chain simply picks up the new value. It also sets
    /// portalClose.
    /// </summary>
    void LoadhomeButtonButtonsTimeStart()
    {
        homeButtoncoolTime = homeButtoncoolTimeMax;
        if (!activeHomeTime)
        {
            StartCoroutine(LoadhomeButtonButtonsTime());
            activeHomeTime = true;
        }
        portalClose = true;
    }
    /// <summary>
    /// Ticks once per second only while in a combat stage. At home or at 999 the chain ends with
    /// activeHomeTime cleared, ready for the next start. With the maximum of 15, the first tick
    /// shows "00:14" and the button becomes clickable on the fifteenth tick.
    /// </summary>
    IEnumerator LoadhomeButtonButtonsTime()
    {
        yield return new WaitForSeconds(1f);
        activeHomeTime = false;
        if (curStageId != 0 && curStageId != 999)
        {

            if (tutoHomeClose)
            {
                homeButton.gameObject.SetActive(false);
            }
            else
            {

                homeButton.gameObject.SetActive(true);
            }
            homeButtoncoolTime -= 1;

            if (homeButtoncoolTime > 0)
            {
                TimeSpan timeSpan = TimeSpan.FromSeconds(homeButtoncoolTime);
                // Formats the remaining seconds as mm:ss, so 14 shows as "00:14".
                string timeText = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);

                homeButton.GetComponentInChildren<Text>().text = timeText;
                homeButton.interactable = false;
                StartCoroutine(LoadhomeButtonButtonsTime());
                activeHomeTime = true;
            }
            else
            {
                if (!tutoHomeClose)
                {
                    portalClose = false;
                }
                homeButton.GetComponentInChildren<Text>().text = string.Empty;
                homeButton.interactable = true;
                homeButtoncoolTime = homeButtoncoolTimeMax;
            }
        }
    }

    /// <summary>
    /// Disables the boss button and resets its cooldown to 60 seconds. activeBossTime is set after
    /// StartCoroutine, which is safe because the coroutine yields before reading anything.
    /// </summary>
    public void LoadbossButtonButtonsTimeStart()
    {
        bossButton.interactable = false;
        bossButtoncoolTime = bossButtoncoolTimeMax;
        if (!activeBossTime)
        {
            StartCoroutine(LoadbossButtonButtonsTime());
            activeBossTime = true;
        }
    }

    /// <summary>
    /// Unlike the home timer, this keeps counting at home and only hides the button there. From 60
    /// the first tick shows "00:59". When it reaches 0 in a combat stage, it calls
    /// NextStageBossSpon unless secondBossSummon or tutoHomeClose is set. The cooldown then resets,
    /// the button is enabled, and the chain ends.
    /// </summary>
    IEnumerator LoadbossButtonButtonsTime()
    {
        yield return new WaitForSeconds(1f);
        if (curStageId != 0 && curStageId != 999)
        {
            if (tutoHomeClose)
            {
                bossButton.gameObject.SetActive(false);
            }
            else
            {
                if (curStageId != 0)
                {
                    bossButton.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            bossButton.gameObject.SetActive(false);
        }
        bossButtoncoolTime -= 1;

        if (bossButtoncoolTime > 0)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds(bossButtoncoolTime);
            string timeText = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);

            bossButton.GetComponentInChildren<Text>().text = timeText;
            bossButton.interactable = false;
            StartCoroutine(LoadbossButtonButtonsTime());
        }
        else
        {
            bossButton.GetComponentInChildren<Text>().text = string.Empty;
            if (curStageId != 0 && curStageId != 999)
            {
                if (!secondBossSummon)
                {
                    if (!tutoHomeClose)
                    {
                        MonsterManager.instance.NextStageBossSpon();
                    }
                }
                else
                {
                    secondBossSummon = false;
                }
                
            }
            bossButtoncoolTime = bossButtoncoolTimeMax;
            if (curStageId != 0 && curStageId != 999)
            {
                bossButton.gameObject.SetActive(true);
            }
            bossButton.interactable = true;
            activeBossTime = false;
        }
    }

    /// <summary>
    /// Maps a grade to a text colour: 1 white, 2 yellow, 3 red, 4 purple, 5 orange, 6 green, and 7
    /// or higher blue. Any other value, such as 0 or a negative grade, returns fully transparent
    /// black.
    /// </summary>
    Color RarityColor(int grade)
    {
        Color GradeColor = new Color32(0, 0, 0, 0);
        if (grade == 1)
        {
            GradeColor = new Color32(255, 255, 255, 255);
        }
        else if (grade == 6)
        {        
            GradeColor = new Color32(142, 203, 46, 255);
        }
        else if (grade == 2)
        {                        
            GradeColor = new Color32(248, 214, 92, 255);
        }
        else if (grade >= 7)
        {
            GradeColor = new Color32(69, 178, 255, 255);
        }
        else if(grade == 4)
        {
            GradeColor = new Color32(110, 97, 229, 255);
        }
        else if (grade == 5)
        {
            GradeColor = new Color32(255, 119, 66, 255);
        }
        else if (grade == 3)
        {
            GradeColor = new Color32(200, 31, 61, 255);
        }
        return GradeColor;
        
    }
}
