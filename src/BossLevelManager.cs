/*
 * Runs a timed boss-level run. This singleton keeps the saved boss level and fills its screen with
 * the reward and reset cost. Through WayPoint it hides the current stage's objects and shows a
 * loading image, then LoadNewStage spawns a pooled background, monsters, a boss and a return
 * portal. Two one-second coroutines restart themselves: one counts down the run and sends the
 * player home at zero, the other counts down the saved entry cooldown and keeps portalClose true
 * while it runs. levelUpLock marks a live portal, so the teardown happens once.
 */
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class BossLevelManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it as it is.
    /// </summary>
    public static BossLevelManager instance;

    public GameObject BossLevelScreen; //활성 화면 미리 클릭 방지
    public ObjectPooler BossLevelBG; //백 생성
    public ObjectPooler portalObj; //포탈

    public int bossLevel;
    public int bossLevelReward;
    public int bossLevelSec;

    public Text bossLevelText;
    public Text bossLevelRewardText;
    public Text bossLevelSecText;
    public Text bossLevelResetcostText;

    public GameObject BossLevelRewardScreen; //보상 탭
    public Text bossLevelRewardRewardText;

    public GameObject newPortal; //포탈 없애기
    public int stageGrade; //성 마을
    public int curStageId;
    public bool levelUpLock;

    /// <summary>
    /// Length of one run in seconds; LoadNewStage copies it into curBossLevelSec, so 300 shows as
    /// 04:59 after the first tick.
    /// </summary>
    public int bossLevelSecMax = 300;
    public int curBossLevelSec;
    public Text curBossLevelSecText;
    public int mosterAmount;
    public int homeButtoncoolTime;
    /// <summary>
    /// Cooldown put on the entry by each WayPoint; 600 first shows as 09:59.
    /// </summary>
    private int homeButtoncoolTimeMax = 600;
    public bool portalClose;
    public GameObject portalText;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a key that was never saved, so a fresh save starts at level 1.
        bossLevel = PlayerPrefs.GetInt("bossLevel");
        if (bossLevel == 0)
        {
            bossLevel = 1;
        }
        // A missing key gives 0, so the first tick of LoadButtonsTime reaches -1 and opens the
        // entry after one second.
        homeButtoncoolTime = PlayerPrefs.GetInt("BossLevelCoolTime");
        LoadButtonsTimeStart();
    }

    public void BossLevelOpen()
    {
        BossLevelScreen.SetActive(true);
        bossLevelText.text = bossLevel.ToString();
        // The reward is ten per level and the reset cost is 1000 plus 100 per level; at level 5
        // these show 50 and 1500.
        bossLevelRewardText.text = (bossLevel * 10).ToString();
        bossLevelResetcostText.text = (1000 + 100 * bossLevel).ToString();
    }

    public void PortalSummon()
    {
        // levelUpLock stays set until GoHome or GoHomeSec clears it, so repeated calls spawn no
        // second portal.
        if (!levelUpLock)
        {
            levelUpLock = true;
            Transform mycharacter = GameObject.FindWithTag("Player").transform;
            newPortal = portalObj.GetPooledObject();
            newPortal.SetActive(true);
            newPortal.GetComponent<Portal>().PortalReset();
            newPortal.GetComponent<SortingOrder>().ResetRecheck();
            // Puts the portal half a unit right of and above the object tagged Player.
            newPortal.transform.position = new Vector3(mycharacter.transform.position.x + 0.5f, mycharacter.transform.position.y + 0.5f);
        }
    }

    public void RewardDiaAdd()
    {
        // Pays the current level's reward before raising the level, so clearing level 3 grants 30
        // and saves 4.
        CostManager.instance.AddToDia(bossLevel * 10);
        BossLevelRewardScreen.SetActive(false);
        bossLevel += 1;
        PlayerPrefs.SetInt("bossLevel", bossLevel);
    }
    public void ResetBossLevel()
    {
        // The cost uses the level before the reset; at level 10 the player needs 2000.
        if (CostManager.instance.diacost >= (1000 + 100 * bossLevel))
        {
            CostManager.instance.SubToDia(1000 + 100 * bossLevel);
            bossLevel = 1;
            bossLevelText.text = bossLevel.ToString();
            bossLevelRewardText.text = (bossLevel * 10).ToString();
            PlayerPrefs.SetInt("bossLevel", bossLevel);
            UIManager.instance.BossLevelResetScreen.SetActive(false);
            bossLevelResetcostText.text = (1000 + 100 * bossLevel).ToString();
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[10]);
        }

    }



    /// <summary>
    /// Counts the run down by starting a fresh copy of itself each second. The chain stops once the
    /// stage manager's curStageId is 0. When the count reaches zero it clears the label and calls
    /// GoHome.
    /// </summary>
    private IEnumerator BossLevelSec()
    {
        yield return new WaitForSeconds(1f);
        curBossLevelSec -= 1;
        if (curBossLevelSec > 0)
        {
            TimeSpan sec = TimeSpan.FromSeconds(curBossLevelSec);
            string curTime = string.Format("{0:D2}:{1:D2}", sec.Minutes, sec.Seconds);
            curBossLevelSecText.text = curTime;
            if (StageManager.instance.curStageId == 0)
            {
                curBossLevelSecText.gameObject.SetActive(false);
                curBossLevelSecText.text = string.Empty;
            }
            else
            {
                StartCoroutine(BossLevelSec());
            }
        }
        else
        {
            curBossLevelSecText.text = string.Empty;
            GoHome();
        }
    }

    /// <summary>
    /// The stage fields are cleared on every call, but the portal is removed and the town loaded
    /// only while levelUpLock is set, so a second call does nothing more.
    /// </summary>
    public void GoHome()
    {
        stageGrade = 0;
        curStageId = 0;
        if (levelUpLock)
        {
            levelUpLock = false;
            newPortal.GetComponent<Portal>().SelfDestroy();
            StageManager.instance.HomeTown();
        }
    }

    public void GohomeLate()
    {
        StartCoroutine(GoHomeSec());
    }

    /// <summary>
    /// Same teardown as GoHome, but the stage fields are cleared at once and the portal and town
    /// change wait seven seconds.
    /// </summary>
    IEnumerator GoHomeSec()
    {
        stageGrade = 0;
        curStageId = 0;
        yield return new WaitForSeconds(7f);
        if (levelUpLock)
        {
            levelUpLock = false;
            newPortal.GetComponent<Portal>().SelfDestroy();
            StageManager.instance.HomeTown();
        }
    }


    public void WayPoint()
    {
        // portalClose is true while the cooldown chain runs, so entry is refused until it reaches
        // zero.
        if (!portalClose)
        {
            homeButtoncoolTime = homeButtoncoolTimeMax;
            BossLevelScreen.SetActive(false);
            if (newPortal != null)
            {
                newPortal.GetComponent<Portal>().SelfDestroy();
            }
            stageGrade = 1; //성 마을 1은 방어던전 2는 소환던전 0은 마을 
            // The stage id is ten times the boss level, so level 4 gives 40.
            curStageId = bossLevel * 10;
            UIManager.instance.StageScreen.SetActive(false);
            // Needs an active object tagged BG, since FindWithTag finds only active objects.
            GameObject.FindWithTag("BG").SetActive(false);
            GameObject[] Monsters = GameObject.FindGameObjectsWithTag("Enemy");
            for (int i = 0; i < Monsters.Length; i++)
            {
                Monsters[i].SetActive(false);
            }
            GameObject[] Bosses = GameObject.FindGameObjectsWithTag("Boss");
            for (int i = 0; i < Bosses.Length; i++)
            {
                Bosses[i].SetActive(false);
            }
            GameObject[] Graves = GameObject.FindGameObjectsWithTag("Grave");
            for (int i = 0; i < Graves.Length; i++)
            {
                Graves[i].SetActive(false);
            }
            GameObject[] Chests = GameObject.FindGameObjectsWithTag("EventChest");
            for (int i = 0; i < Chests.Length; i++)
            {
                Chests[i].SetActive(false);
            }
            // Integer Range leaves out the upper bound, so the index into loadingImg is 0 to 8.
            int ran = UnityEngine.Random.Range(0, 9);
            StageManager.instance.loadingImgSpot.sprite = StageManager.instance.loadingImg[ran];
            StageManager.instance.blackScreen.SetActive(true);
            StartCoroutine(LoadNewStage());
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.NotEnoughCostInfo[10]);
        }
    }

    IEnumerator LoadNewStage()
    {
        curBossLevelSecText.gameObject.SetActive(true);
        // Starting the countdown before setting curBossLevelSec works because its first step waits
        // a second, and by then the value is bossLevelSecMax.
        StartCoroutine(BossLevelSec());
        curBossLevelSec = bossLevelSecMax;
        // A non-zero stage id keeps both countdown chains running and stops them from treating the
        // player as in town.
        StageManager.instance.curStageId = 999;

        Transform player = GameObject.FindWithTag("Player").transform;
        yield return new WaitForSeconds(1f);
        GameObject newStage = BossLevelBG.GetPooledObject();
        newStage.SetActive(true);
        newStage.transform.position = this.transform.position;
        // Integer ranges leave out the top, so these values fall in 31 to 38 and 18 to 27.
        int ranBossSummon = UnityEngine.Random.Range(31, 39);
        int ranEnemySummon = UnityEngine.Random.Range(18, 28);
        MonsterManager.instance.MonsterSpon(ranEnemySummon, 100);
        MonsterManager.instance.NextLevelBossSpon(ranBossSummon);
        float RandomPortalPosx = UnityEngine.Random.Range(-16f, 16f);
        float RandomPortalPosy = UnityEngine.Random.Range(-20f, 20f);
        // The player moves to a random world point with x in -16 to 16 and y in -20 to 20, lowered
        // by half a unit.
        player.transform.position = new Vector3(RandomPortalPosx, RandomPortalPosy - 0.5f);
        StageManager.instance.hpHomeRe = 1;
        GameObject[] Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            float RandomUnitPosx = UnityEngine.Random.Range(-2.5f, 2.5f);
            float RandomUnitPosy = UnityEngine.Random.Range(-2.5f, 2.5f);
            // Each Unit lands up to 2.5 units away on either axis from the player's new spot.
            Units[i].transform.position = new Vector3(player.position.x + RandomUnitPosx, player.position.y + RandomUnitPosy);
        }
        // Runs after the player moves, so the return portal appears beside the new position.
        PortalSummon();
        SoundManager.instance.BgmDark();
        // Restarts the cooldown chain with the 600 that WayPoint set; the earlier chain has
        // already ended, since portalClose was false.
        LoadButtonsTimeStart();
        StageManager.instance.blackScreen.SetActive(false);

    }

    public void LoadButtonsTimeStart()
    {
        StartCoroutine(LoadButtonsTime());
    }

    /// <summary>
    /// Counts the entry cooldown down by starting a new copy of itself each second. It keeps
    /// portalClose true meanwhile and saves each remaining value, so the cooldown survives a
    /// restart.
    /// </summary>
    private IEnumerator LoadButtonsTime()
    {
        portalClose = true;
        yield return new WaitForSeconds(1f);

        homeButtoncoolTime -= 1;
        if (homeButtoncoolTime > 0)
        {
            TimeSpan sec = TimeSpan.FromSeconds(homeButtoncoolTime);
            string curTime = string.Format("{0:D2}:{1:D2}", sec.Minutes, sec.Seconds);
            PlayerPrefs.SetInt("BossLevelCoolTime", homeButtoncoolTime);

            // The label is updated only while the stage id is 0 and an active object tagged
            // RedPortalText is found; otherwise the count runs without display.
            if (StageManager.instance.curStageId == 0)
            {
                portalText = GameObject.FindWithTag("RedPortalText");
                if (portalText != null)
                {
                    portalText.GetComponent<Text>().text = curTime;
                }
            }
            StartCoroutine(LoadButtonsTime());
        }
        else
        {
            // At zero the entry opens; the final value is written to PlayerPrefs only if this
            // happens in town.
            portalClose = false;
            if (StageManager.instance.curStageId == 0)
            {
                portalText = GameObject.FindWithTag("RedPortalText");
                if (portalText != null)
                {
                    portalText.GetComponent<Text>().text = string.Empty;
                }
                PlayerPrefs.SetInt("BossLevelCoolTime", homeButtoncoolTime);
            }
        }
    }
}
