/*
 * Holds the game's localized UI text and fills it for one language, chosen by an integer saved
 * under the PlayerPrefs key "TransNum". On Start the component reads that number into curTrans,
 * allocates fixed-size string arrays, and calls InItTrans. InItTrans then sets .text on UI Text
 * components bound in the Inspector, or writes into the arrays and plain string fields, which are
 * exposed through the public static instance. Value 0 selects the Korean block, 1 and 2 select
 * English blocks, and any other value writes nothing. A language change takes two steps:
 * ReStartTranNum records the choice and opens a confirm screen, then ReStartGame saves it and
 * reloads the "Start" scene so Start runs again with the new value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Unity runs Awake before Start on this object. Every Text field that
/// InItTrans touches must be bound in the scene. Its .text is set without a null check, so an
/// unbound label throws at its first assignment and ends the rest of that language block.
/// </summary>
public class TranslationManager : MonoBehaviour
{
    /// <summary>
    /// Static handle to the first TranslationManager whose Awake ran. It is null until then, and
    /// Awake order across different objects is not fixed, so another script's Awake can see null
    /// here. A second manager never takes over the slot while the first is alive.
    /// </summary>
    public static TranslationManager instance = null;

    /// <summary>
    /// Active language index, read from PlayerPrefs in Start and tested by InItTrans: 0 is Korean,
    /// 1 and 2 are English. It is public and can be changed from outside, but strings only change
    /// when InItTrans runs again.
    /// </summary>
    public int curTrans;
    

    /// <summary>
    /// Names for the main character row (slot 0) and its seven upgrade rows (slots 1 to 7). Start
    /// replaces any Inspector contents with a new 8-slot array before InItTrans fills it, so values
    /// typed into the Inspector never survive.
    /// </summary>
    [SerializeField]
    public string[] mainName;

    /// <summary>
    /// Labels of the main upgrade panel. InItTrans only writes the ...Cur labels in this group. The
    /// ...Name labels declared beside them get no text from any block, so they keep what the scene
    /// gives them.
    /// </summary>
    [SerializeField]
    public Text mainLevelName;
    [SerializeField]
    public Text mainManaName;
    [SerializeField]
    public Text mainManaCur;
    [SerializeField]
    public Text mainManaReName;
    [SerializeField]
    public Text mainManaReCur;
    [SerializeField]
    public Text mainHpReName;
    [SerializeField]
    public Text mainHpReCur;
    [SerializeField]
    public Text mainAttSpeedName;
    [SerializeField]
    public Text mainAttSpeedCur;
    [SerializeField]
    public Text mainMoveSpeedName;
    [SerializeField]
    public Text mainMoveSpeedCur;
    [SerializeField]
    public Text summonTimeName;
    [SerializeField]
    public Text summonTimeCur;


    /// <summary>
    /// Unit display names indexed by unit number. Start sizes the array to 57, so valid indexes run
    /// 0 to 56. Slot 0 is an empty string in every block, so index 0 gives a blank name instead of
    /// an exception or null.
    /// </summary>
    [SerializeField]
    public string[] unitName;

    /// <summary>
    /// Texts for the add-member-slot dialog, the remove-member dialog and the bag slot dialog.
    /// Every language block sets these through .text.
    /// </summary>
    [SerializeField]
    public Text upgradeSlotScript;
    [SerializeField]
    public Text upgradeSlotUp;
    [SerializeField]
    public Text upgradeSlotCancle;
    [SerializeField]
    public Text upgradeABOut;
    [SerializeField]
    public Text upgradeOutScript01;
    [SerializeField]
    public Text upgradeOutScript02;
    [SerializeField]
    public Text upgradeOutScript03;
    [SerializeField]
    public Text upgradeOutScript04;
    [SerializeField]
    public Text bagSlotScript;
    [SerializeField]
    public Text bagSlotUp;
    [SerializeField]
    public Text bagSlotCancle;
    [SerializeField]
    public Text bagABAdd;
    [SerializeField]
    public Text bagABSell;
    /// <summary>
    /// Six labels for a unit's bonus stats. Slot 0 is the general entry, and slots 1 to 5 name
    /// attack, HP, recovery, attack speed and move speed, in the same order in every block.
    /// </summary>
    [SerializeField]
    public string[] unitAB;
    [SerializeField]
    public Text massSell;
    [SerializeField]
    public Text massSellScript;
    [SerializeField]
    public Text massSellSell01;
    [SerializeField]
    public Text massSellSell02;
    [SerializeField]
    public Text massSellSell03;
    [SerializeField]
    public Text massSellSell04;
    [SerializeField]
    public Text mixBoxName;
    [SerializeField]
    public Text mixBoxScript;
    [SerializeField]
    public Text mixBoxProbability;
    [SerializeField]
    public Text mixBoxMix;

    /// <summary>
    /// Three parallel 15-slot arrays that share one skill index: skillName[i], skillDescription[i]
    /// and skillSubDescript[i] all describe skill i. A new skill needs all three lengths raised in
    /// Start and the same slot filled in every language block.
    /// </summary>
    [SerializeField]
    public string[] skillName;
    [SerializeField]
    public string[] skillDescription;
    [SerializeField]
    public string[] skillSubDescript;
    [SerializeField]
    public Text skillResetDescription;
    [SerializeField]
    public Text skillResetDescription02;
    [SerializeField]
    public Text skillReset;
    [SerializeField]
    public Text skillCancle;
    /// <summary>
    /// Ten quest texts. Each target count, such as 300 kills or 20 minutes, is written inside the
    /// string itself. If a goal changes, the number in each language's string has to be edited by
    /// hand.
    /// </summary>
    [SerializeField]
    public string[] questDescription;
    [SerializeField]
    public Text collectionDescription;
    [SerializeField]
    public Text collectionplusDes;
    [SerializeField]
    public Text exitDescription;
    [SerializeField]
    public Text exitDescription01;
    [SerializeField]
    public Text exit;
    [SerializeField]
    public Text exitCancle;
    /// <summary>
    /// Thirty-one stage names. Slot 0 is the town, and slots 1 to 30 are ten areas of three stages
    /// each, numbered -1 to -3 within an area.
    /// </summary>
    [SerializeField]
    public string[] stageName;
    [SerializeField]
    public string stageEnter;
    /// <summary>
    /// Area names grouped the same way as stageName. Area k covers stages 3k-2 to 3k, so integer
    /// division gives area = (stage + 2) / 3. For example, stage 5 gives 7 / 3 = 2, Rabbit Plain,
    /// and stage 0 gives 2 / 3 = 0, Town. Only slots 0 to 10 are assigned; slots 11 to 30 stay
    /// null.
    /// </summary>
    [SerializeField]
    public string[] stageQuestName;
    [SerializeField]
    public Text gambleDescription;
    [SerializeField]
    public Text gambleResetText;
    /// <summary>
    /// Suffix that follows a name directly. The Korean form opens with a particle and the English
    /// form with an apostrophe-s, so it only reads correctly when appended with no space in
    /// between.
    /// </summary>
    [SerializeField]
    public string miniText;
    [SerializeField]
    public Text tierUpDescription01;
    [SerializeField]
    public Text tierUpDescription02;
    /// <summary>
    /// Two treasure chest popups with parallel fields. Only the first popup has the extra
    /// ...ADDescription01 line carrying the daily view limit.
    /// </summary>
    [SerializeField]
    public Text eventChestDescription;
    [SerializeField]
    public Text eventChestADDescription;
    [SerializeField]
    public Text eventChestADDescription01;
    [SerializeField]
    public Text eventChestCancle;
    [SerializeField]
    public Text eventChest01Description;
    [SerializeField]
    public Text eventChest01ADDescription;
    [SerializeField]
    public Text eventChest01Cancle;
    [SerializeField]
    public Text bossLevelDescription;
    [SerializeField]
    public Text bossLevelDescription01;
    [SerializeField]
    public Text bossLevelDescription02;
    [SerializeField]
    public Text bossLevelEnter;
    [SerializeField]
    public Text bossLevelClearDescription01;
    [SerializeField]
    public Text bossLevelClearDescription02;
    [SerializeField]
    public Text bossLevelClearDescription03;
    [SerializeField]
    public Text bossLevelClearEnter;
    [SerializeField]
    public Text stageLevelClearDescription01;
    [SerializeField]
    public Text stageLevelClearDescription02;
    [SerializeField]
    public Text stageLevelClearDescription03;
    [SerializeField]
    public Text stageLevelClearEnter;
    [SerializeField]
    public Text tierSellDescription;
    [SerializeField]
    public Text tierSellSell;
    [SerializeField]
    public Text tierSellCancle;
    [SerializeField]
    public Text sellDescription;
    [SerializeField]
    public Text sellSell;
    [SerializeField]
    public Text sellCancle;
    [SerializeField]
    public Text missionDescription;
    [SerializeField]
    public Text missionDescription01;
    [SerializeField]
    public Text missionReward;
    /// <summary>
    /// Shop panel labels for the summon bonus, the diamond-to-gold exchange, the one-time pack and
    /// the diamond packs.
    /// </summary>
    [SerializeField]
    public Text summonBonusName;
    [SerializeField]
    public Text summonBonusScript;
    [SerializeField]
    public Text summonBonusADDescription;
    [SerializeField]
    public Text addGoldName;
    [SerializeField]
    public Text addGoldScript;
    [SerializeField]
    public Text oneChanceName;
    [SerializeField]
    public Text oneChanceScript;
    [SerializeField]
    public Text oneChanceArvatar;
    /// <summary>
    /// The amount shown comes from the text, not the field name. In every block dia1000Name reads
    /// 800 and dia4000Name reads 3000, while dia100 and dia10000 match their names.
    /// </summary>
    [SerializeField]
    public Text dia100Name;
    [SerializeField]
    public Text dia100Descript;
    [SerializeField]
    public Text dia1000Name;
    [SerializeField]
    public Text dia1000Descript;
    [SerializeField]
    public Text dia1000Arvatar;
    [SerializeField]
    public Text dia4000Name;
    [SerializeField]
    public Text dia4000Descript;
    [SerializeField]
    public Text dia4000Arvatar;
    [SerializeField]
    public Text dia10000Name;
    [SerializeField]
    public Text dia10000Descript;
    /// <summary>
    /// Status messages in 31 slots. Slots 0 to 29 are assigned and slot 30 stays null. Slots 7 and
    /// 8 hold the same text, as do 9 and 14, so either index of a pair shows the same message.
    /// </summary>
    [SerializeField]
    public string[] textInfo;
    /// <summary>
    /// Marker added after a finished mission's text. It starts with a space in both languages, so
    /// plain concatenation keeps it apart from the mission text.
    /// </summary>
    [SerializeField]
    public string missionSlot;
    /// <summary>
    /// Cost and limit messages in 21 slots. Only slots 0 to 13 are assigned, so 14 to 20 stay null.
    /// Slots 4 to 6 carry an amount: the Korean forms begin with a space for a number placed in
    /// front, while the English forms hold () in the middle of the sentence.
    /// </summary>
    [SerializeField]
    public string[] NotEnoughCostInfo;
    /// <summary>
    /// Tutorial and dialogue lines in 24 slots. Slot 0 is a multi-line intro, slots 10 and 11 are
    /// speaker names, and 21 to 23 are empty strings.
    /// </summary>
    [SerializeField]
    public string[] tutoText;
    [SerializeField]
    public Text avatarSelect01;
    [SerializeField]
    public Text avatarSelect02;
    [SerializeField]
    public Text avatar01;
    [SerializeField]
    public Text avatar02;
    [SerializeField]
    public Text avatar03;
    [SerializeField]
    public Text avatar04;
    /// <summary>
    /// Boss level reset dialog: 01 is the question, 02 the reset button, 03 cancel.
    /// </summary>
    [SerializeField]
    public Text BossReset01;
    [SerializeField]
    public Text BossReset02;
    [SerializeField]
    public Text BossReset03;
    /// <summary>
    /// Rebirth panel with three effect lines and a button, followed by the second confirm dialog
    /// (birthRE...) that warns the level is reset.
    /// </summary>
    [SerializeField]
    public Text birthTitle;
    [SerializeField]
    public Text birthDescription01;
    [SerializeField]
    public Text birthDescription02;
    [SerializeField]
    public Text birthDescription03;
    [SerializeField]
    public Text birthButtonText;
    [SerializeField]
    public Text birthREDescription01;
    [SerializeField]
    public Text birthREDescription02;
    [SerializeField]
    public Text birthREAgree;
    [SerializeField]
    public Text birthRECancle;
    [SerializeField]
    public Text ReviewDescription01;
    [SerializeField]
    public Text ReviewAgree;
    [SerializeField]
    public Text skillResetInfoText;
    /// <summary>
    /// Restart dialog texts. They share the L_Select prefix with the UIManager screen that
    /// ReStartTranNum opens.
    /// </summary>
    [SerializeField]
    public Text L_SelectDescription01;
    [SerializeField]
    public Text L_SelecAgree;
    [SerializeField]
    public Text L_SelecCancle;


    /// <summary>
    /// Plain strings for world name plates: dungeon, portal and the three NPCs. Unlike Text fields,
    /// they change nothing on screen by themselves and only matter where another script reads them.
    /// </summary>
    [SerializeField]
    public string bossLevelText;
    [SerializeField]
    public string portalNameText;
    [SerializeField]
    public string nPC_BongbaNameText;
    [SerializeField]
    public string nPC_lilyNameText;
    [SerializeField]
    public string nPC_boyNameText;
    [SerializeField]
    public Text missonAgree;

    /// <summary>
    /// Idle lines for three NPCs. Each array has 20 slots with only 0 to 10 assigned. Slot 10 is an
    /// empty string for the first two lists, and slots 11 to 19 stay null in all three, so an index
    /// above 10 returns null.
    /// </summary>
    [SerializeField]
    public string[] NPC_BongbaTextList;
    [SerializeField]
    public string[] NPC_lilyTextList;
    [SerializeField]
    public string[] NPC_boyTextList;
    /// <summary>
    /// Avatar names in the same order as avatar01 to avatar04. Slots 0 to 3 are set and slot 4 of
    /// the 5 allocated stays null.
    /// </summary>
    [SerializeField]
    public string[] pc_avatarTextList;


    /// <summary>
    /// Language picked for the next run. It is kept separate from curTrans so the current session
    /// stays in its language until ReStartGame saves this value and reloads. It starts at 0, so
    /// calling ReStartGame without ReStartTranNum first saves Korean.
    /// </summary>
    private int curTransNum;
    

    /// <summary>
    /// First-come singleton claim. No DontDestroyOnLoad is used, so reloading the scene destroys
    /// this object and the new copy's Awake claims the slot.
    /// </summary>
    void Awake()
    {
        // Unity's overloaded == treats a destroyed object as null, so a stale reference left from
        // the previous scene does not block the new copy from registering.
        if (instance == null)
            instance = this;
    }


    /// <summary>
    /// Runs after every Awake in the scene. The order inside matters: read the language, allocate
    /// every array, then fill. InItTrans writes by index into arrays that only exist after these
    /// allocations.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so a first launch with nothing
        // saved lands in the Korean block.
        curTrans = PlayerPrefs.GetInt("TransNum");
        // Each allocation replaces any serialized array with a new one of exactly this length.
        // Every index InItTrans writes must fit. Adding an entry beyond a length without raising
        // it here throws IndexOutOfRangeException part way through InItTrans, leaving later texts
        // unset.
        unitName = new string[57];
        mainName = new string[8];
        unitAB = new string[6];
        skillName = new string[15];
        skillDescription = new string[15];
        skillSubDescript = new string[15];
        questDescription = new string[10];
        stageName = new string[31];
        stageQuestName = new string[31];
        textInfo = new string[31];
        NotEnoughCostInfo = new string[21];
        tutoText = new string[24];
        
        NPC_BongbaTextList = new string[20];
        NPC_lilyTextList = new string[20];
        NPC_boyTextList = new string[20];
        pc_avatarTextList = new string[5];

        // Called last, once curTrans and every array are ready. This is the only place the Text
        // labels get translated, so an exception before it leaves every label with its scene text.
        InItTrans();
        
    }

    /// <summary>
    /// First half of a language change. It records Num for ReStartGame and, unless Num is 2, asks
    /// UIManager.instance to open the restart confirm screen. For example, Num 1 stores 1 and opens
    /// the screen. Num 2 stores 2 and returns at once, so no screen opens but the stored value is
    /// still 2.
    /// </summary>
    public void ReStartTranNum(int Num)
    {
        curTransNum = Num;

        // 2 is the only value that skips the screen. Any other value, including ones InItTrans has
        // no block for, reaches UIManager.instance, which must already exist or the call throws.
        if (Num == 2)
            return;
        else
            UIManager.instance.L_SelectReCheckScreenOpen();
    }

    
    /// <summary>
    /// Second half of the language change: persists the pending choice under the same key Start
    /// reads, then reloads the scene.
    /// </summary>
    public void ReStartGame()
    {
        // Must come before LoadScene, so the Start method of the freshly loaded copy reads the new
        // value.
        PlayerPrefs.SetInt("TransNum", curTransNum);

        // A scene named Start must be in the build settings. LoadScene with the default single
        // mode unloads the current scene, destroying this object, and the new copy runs Awake and
        // Start again.
        SceneManager.LoadScene("Start");
    }


    /// <summary>
    /// Writes all localized text for curTrans. The three tests are separate ifs rather than
    /// else-if, but curTrans holds one value, so at most one block runs. A value outside 0 to 2
    /// writes nothing: the arrays stay all null and the labels keep their scene text. Calling it
    /// again overwrites in place without reallocating, so any slot a block does not assign keeps
    /// its earlier value.
    /// </summary>
    public void InItTrans()
    {
        // Korean block. It writes the same targets at the same indexes as the English blocks, so a
        // new entry needs the same index in all three blocks to keep the languages aligned.
        if(curTrans == 0)   //KOR
        {
            // Slot 0 is the character's own name. Slots 1 to 7 are its upgrade rows, in the same
            // order as in the English blocks.
            mainName[0] = "네크로맨서";
            mainName[1] = "네크로맨서 마나량 증가";
            mainName[2] = "네크로맨서 마나회복력 증가";
            mainName[3] = "네크로맨서 체력회복력 증가";
            mainName[4] = "네크로맨서 공격속도 증가";
            mainName[5] = "네크로맨서 이동속도 증가";
            mainName[6] = "영혼소환 최대수 증가";
            mainName[7] = "영혼소환 지속시간 증가";


            // mainManaReCur reads per second while mainHpReCur reads per five seconds, so the MP
            // and HP recovery values shown beside them use different time units.
            mainManaCur.text = "현재 MP량";
            mainManaReCur.text = "초당 회복 ";
            mainHpReCur.text = "5초당 회복 ";
            mainAttSpeedCur.text = "공격속도";
            mainMoveSpeedCur.text = "이동속도";
            summonTimeCur.text = "현재 쿨타임";

            // In the remove-member dialog, upgradeOutScript03 is the cancel button and
            // upgradeOutScript04 the confirm, while the slot dialogs name their buttons ...Up and
            // ...Cancle.
            upgradeSlotScript.text = "맴버 슬롯을 추가하시겠습니까?";
            upgradeSlotUp.text = "늘리기";
            upgradeSlotCancle.text = "취소";
            upgradeABOut.text = "제외";
            upgradeOutScript01.text = "정말 맴버에서 제외하시겠습니까?";
            upgradeOutScript02.text = "(제외된 맴버는 사라집니다.)";
            upgradeOutScript03.text = "취소";
            upgradeOutScript04.text = "해제";
            bagSlotScript.text = "가방 슬롯을 추가하시겠습니까?";
            bagSlotUp.text = "늘리기";
            bagSlotCancle.text = "취소";
            bagABAdd.text = "맴버 추가";
            bagABSell.text = "팔기";

            unitAB[0] = "추가 능력치";
            unitAB[1] = "추가 공격력";
            unitAB[2] = "추가 체력";
            unitAB[3] = "추가 회복력";
            unitAB[4] = "추가 공격속도";
            unitAB[5] = "추가 이동속도";

            // The blank slot 0 keeps unit numbers starting at 1 equal to the array index they
            // read.
            unitName[0] = string.Empty; 
            unitName[1] = "다람쥐";
            unitName[2] = "토끼";
            unitName[3] = "고양이";
            unitName[4] = "슬라임";
            unitName[5] = "드워프소녀";
            unitName[6] = "스켈레톤";
            unitName[7] = "박쥐";
            unitName[8] = "미라";
            unitName[9] = "전갈";
            unitName[10] = "유령";
            unitName[11] = "망령";
            unitName[12] = "얼음요정";
            unitName[13] = "빅풋";
            unitName[14] = "각시";
            unitName[15] = "무사";
            unitName[16] = "무녀";
            unitName[17] = "가디언";
            unitName[18] = "여우";
            unitName[19] = "서큐버스";
            unitName[20] = "거인";
            unitName[21] = "해골대장";
            unitName[22] = "아누비스";
            unitName[23] = "드라큘라";
            unitName[24] = "나이트메어";
            unitName[25] = "치우";
            unitName[26] = "발키리";
            unitName[27] = "검은고양이";
            unitName[28] = "봉바";
            unitName[29] = "검은마녀릴리";
            unitName[30] = "소꿉친구로이";
            unitName[31] = "제우스";
            unitName[32] = "오딘";
            unitName[33] = "오시리스";
            unitName[34] = "환인";
            unitName[35] = "가이아";
            unitName[36] = "프레이아";
            unitName[37] = "이시스";
            unitName[38] = "마고";
            unitName[39] = "쉐도우";
            unitName[40] = "좀비";
            unitName[41] = "마리오네트";
            unitName[42] = "리치";
            unitName[43] = "드래곤";
            unitName[44] = "루시퍼";
            unitName[45] = "검사";
            unitName[46] = "창병";
            unitName[47] = "용병";
            unitName[48] = "창기사";
            unitName[49] = "붉은기사";
            unitName[50] = "황금기사";
            unitName[51] = "흑기사";
            unitName[52] = "전설의흑기사";
            unitName[53] = "전설의마법사";
            unitName[54] = "전설의용병";
            unitName[55] = "전설의청기사";
            unitName[56] = "전설의백기사";

            // The four mass-sell buttons all get the same label. The mix box texts after them
            // state the same-grade, same-type mixing rule.
            massSell.text = "대량 판매";
            massSellScript.text = "대량 판매하시겠습니까?";
            massSellSell01.text = "판 매";
            massSellSell02.text = "판 매";
            massSellSell03.text = "판 매";
            massSellSell04.text = "판 매";
            mixBoxName.text = "합성상자";
            mixBoxScript.text = "등급과 종류가 같은 몬스터끼리 합성할수 있습니다.";
            mixBoxProbability.text = "성공 확률";
            mixBoxMix.text = "합 성";

            // Slots 5 and 13 share a name, as do 7 and 14. The descriptions tell them apart: 5 and
            // 7 are one-minute buffs, while 13 and 14 are passives.
            skillName[0] = "유령기사소환";
            skillName[1] = "버블탄";
            skillName[2] = "눈보라";
            skillName[3] = "벼락";
            skillName[4] = "유성";
            skillName[5] = "공격력 향상";
            skillName[6] = "공격속도 향상";
            skillName[7] = "체력 향상";
            skillName[8] = "랜덤 힐";
            skillName[9] = "전체 힐";
            skillName[10] = "이동속도 향상";
            skillName[11] = "회복속도 향상";
            skillName[12] = "스킬 쿨타임";
            skillName[13] = "공격력 향상";
            skillName[14] = "체력 향상";

            // Slots 0 to 4 summon effects, 5 to 9 are timed buffs or heals, and 10 to 14 carry a
            // bracketed passive tag at the start of the text.
            skillDescription[0] = "일정시간 동안 유령기사를 소환합니다.";
            skillDescription[1] = "폭발하는 거품을 소환합니다.";
            skillDescription[2] = "일정시간 동안 눈보라를 소환합니다.";
            skillDescription[3] = "일정시간 동안 벼락을 소환합니다.";
            skillDescription[4] = "일정시간 동안 유성을 소환합니다.";
            skillDescription[5] = "1분 동안 소환수 전원의 공격력이 향상됩니다.";
            skillDescription[6] = "1분 동안 소환수 전원의 공격 속도가 향상됩니다.";
            skillDescription[7] = "1분 동안 소환수 전원의 체력이 향상됩니다.";
            skillDescription[8] = "소환수의 체력을 랜덤으로 회복합니다.";
            skillDescription[9] = "소환수 전원의 체력을 즉시 회복합니다.";
            skillDescription[10] = "[패시브] 소환수 전원의 이동속도를 향상합니다.";
            skillDescription[11] = "[패시브] 소환수 전원의 체력을 지속적으로 회복합니다.";
            skillDescription[12] = "[패시브] 스킬 재사용 대기시간을 줄여줍니다.";
            skillDescription[13] = "[패시브] 소환수 전원의 공격력이 향상됩니다.";
            skillDescription[14] = "[패시브] 소환수 전원의 체력이 향상됩니다.";

            // Short caption for the number tied to each skill. Slots 0 to 4 all read damage, and 8
            // and 9 both read recovery.
            skillSubDescript[0] = "데미지";
            skillSubDescript[1] = "데미지";
            skillSubDescript[2] = "데미지";
            skillSubDescript[3] = "데미지";
            skillSubDescript[4] = "데미지";
            skillSubDescript[5] = "추가 공격력";
            skillSubDescript[6] = "추가 공격속도";
            skillSubDescript[7] = "추가 체력";
            skillSubDescript[8] = "회복력";
            skillSubDescript[9] = "회복력";
            skillSubDescript[10] = "추가 이동속도";
            skillSubDescript[11] = "추가 회복속도";
            skillSubDescript[12] = "감소시간";
            skillSubDescript[13] = "추가 공격력";
            skillSubDescript[14] = "추가 체력";

            // Skill replace dialog. Its second line points to skill locking, the same feature
            // behind textInfo 29 when every skill is locked.
            skillResetDescription.text = "스킬을 교체하시겠습니까?";
            skillResetDescription02.text = "필요한 스킬은 잠금 기능을 활용해보세요.";
            skillReset.text = "교체";
            skillCancle.text = "취소";

            // Counts such as 300, 10, 5, 50, 20 and 100 sit inside the strings. A changed goal
            // needs the same edit in each block.
            questDescription[0] = "몬스터 300번 처치하기";
            questDescription[1] = "몬스터 300번 소환하기";
            questDescription[2] = "고정 맴버 레벨업 10회";
            questDescription[3] = "네크로맨서 업그레이드 5회";
            questDescription[4] = "스킬 갱신하기 5회";
            questDescription[5] = "스테이지 클리어 50회";
            questDescription[6] = "합성 성공 5회";
            questDescription[7] = "명예의 전당 업그레이드 5회";
            questDescription[8] = "플레이 시간 20분 달성";
            questDescription[9] = "플레이 시간 100분 달성";
            // Collection help text, then the exit dialog: question, extra line, exit button,
            // cancel.
            collectionDescription.text = "G등급 몬스터를 획득하면 명예의 전당에 등록됩니다.";
            collectionplusDes.text = "몬스터가 가진 기본 능력치를 영구적으로 업그레이드 할수 있습니다.";
            exitDescription.text = "게임을 나가시겠습니까?";
            exitDescription01.text = "데빌에볼루션도 다운받아보세요!";
            exit.text = "나가기";
            exitCancle.text = "취소";

            // Town at slot 0, then ten areas of three stages each.
            stageName[0] = "마을";
            stageName[1] = "남쪽 숲 - 1";
            stageName[2] = "남쪽 숲 - 2";
            stageName[3] = "남쪽 숲 - 3";
            stageName[4] = "토끼 평원 - 1";
            stageName[5] = "토끼 평원 - 2";
            stageName[6] = "토끼 평원 - 3";
            stageName[7] = "슬라임 동굴 - 1";
            stageName[8] = "슬라임 동굴 - 2";
            stageName[9] = "슬라임 동굴 - 3";
            stageName[10] = "오래된 숲 - 1";
            stageName[11] = "오래된 숲 - 2";
            stageName[12] = "오래된 숲 - 3";
            stageName[13] = "지하 감옥 - 1";
            stageName[14] = "지하 감옥 - 2";
            stageName[15] = "지하 감옥 - 3";
            stageName[16] = "붉은 사막 - 1";
            stageName[17] = "붉은 사막 - 2";
            stageName[18] = "붉은 사막 - 3";
            stageName[19] = "유령 저택 - 1";
            stageName[20] = "유령 저택 - 2";
            stageName[21] = "유령 저택 - 3";
            stageName[22] = "겨울 고원 - 1";
            stageName[23] = "겨울 고원 - 2";
            stageName[24] = "겨울 고원 - 3";
            stageName[25] = "무릉도원 - 1";
            stageName[26] = "무릉도원 - 2";
            stageName[27] = "무릉도원 - 3";
            stageName[28] = "황금 신전 - 1";
            stageName[29] = "황금 신전 - 2";
            stageName[30] = "황금 신전 - 3";


            // Same area words as stageName without the stage suffix. Area k's stages are
            // stageName[3k-2] to stageName[3k]; for example, k = 3 gives slots 7, 8 and 9, the
            // three Slime Cave stages.
            stageQuestName[0] = "마을";
            stageQuestName[1] = "남쪽 숲";
            stageQuestName[2] = "토끼 평원";
            stageQuestName[3] = "슬라임 동굴";
            stageQuestName[4] = "오래된 숲";
            stageQuestName[5] = "지하 감옥";
            stageQuestName[6] = "붉은 사막";
            stageQuestName[7] = "유령 저택";
            stageQuestName[8] = "겨울 고원";
            stageQuestName[9] = "무릉도원";
            stageQuestName[10] = "황금 신전";
            stageEnter = "입장";
            

            // Monster shop texts. gambleResetText is the auto refresh label in Korean but reads
            // Replace in the English blocks.
            gambleDescription.text = "몬스터 상점에서는 다양한 몬스터를 바로 구매 할수 있습니다.";
            gambleResetText.text = "자동 갱신";
            miniText = "의 정수";

            // Result and reward popups. The daily limit of 25 views is written into
            // eventChestADDescription01 and, further down, into summonBonusADDescription.
            tierUpDescription01.text = "등급강화에 성공하였습니다.";
            tierUpDescription02.text = "소환수는 가방에 보관됩니다.";
            eventChestDescription.text = "보물상자를 발견했다!";
            eventChestADDescription.text = "획득";
            eventChestADDescription01.text = "1일 25회 시청가능";
            eventChestCancle.text = "취소";
            eventChest01Description.text = "보물상자를 발견했다!";
            eventChest01ADDescription.text = "획득";
            eventChest01Cancle.text = "취소";
            bossLevelDescription.text = "강력한 보스와 그의 부하들이 기다리고 있습니다.";
            bossLevelDescription01.text = "보스 도전";
            bossLevelDescription02.text = "보스처치시 보상";
            bossLevelEnter.text = "입장";
            bossLevelClearDescription01.text = "보스를 축하합니다!";
            bossLevelClearDescription02.text = "보스를 물리쳤습니다!";
            bossLevelClearDescription03.text = "보스 도전 레벨이 올라갑니다.";
            bossLevelClearEnter.text = "보상받기";
            stageLevelClearDescription01.text = "스테이지 보스를 물리쳤습니다!";
            // Starts mid-sentence with the unit for seconds, so it only forms a sentence when
            // shown after a count.
            stageLevelClearDescription02.text = "초후 다음 스테이지로 넘어갑니다.";
            stageLevelClearDescription03.text = "취소 시 현재 스테이지에서 계속 플레이 할수있습니다.";
            // Despite the Enter in its name, this button's text is cancel in every block, matching
            // the third line that cancelling keeps the current stage.
            stageLevelClearEnter.text = "취소";
            tierSellDescription.text = "정말 판매하시겠습니까?";
            tierSellSell.text = "팔기";
            tierSellCancle.text = "취소";
            sellDescription.text = "정말 판매하시겠습니까?";
            sellSell.text = "팔기";
            sellCancle.text = "취소";
            missionDescription.text = "미션 성공";
            missionDescription01.text = "용돈 받으렴.";
            missionReward.text = "보상받기";
            summonBonusName.text = "소환 보너스";
            // The 300-second duration is fixed in the text. A change to the bonus length needs
            // this string edited in each block.
            summonBonusScript.text = "300초 동안 몬스터 등급이 한등급 위로 나옵니다.";
            summonBonusADDescription.text = "1일 25회 시청가능";
            addGoldName.text = "추가 골드";
            addGoldScript.text = "다이아몬드를 골드로 교환합니다.";
            oneChanceName.text = "한번만 구매";
            oneChanceScript.text = "광고 삭제, 다이아 100";
            oneChanceArvatar.text = "+ 검은 마녀";
            // The ...Descript labels repeat the amount with no unit. The ...Arvatar labels name
            // the bonus avatar and match avatar02, avatar03 and avatar04 in turn.
            dia100Name.text = "다이아몬드 100";
            dia100Descript.text = "100";
            dia1000Name.text = "다이아몬드 800";
            dia1000Descript.text = "800";
            dia1000Arvatar.text = "+ 붉은 로브";
            dia4000Name.text = "다이아몬드 3000";
            dia4000Descript.text = "3000";
            dia4000Arvatar.text = "+ 불사신";
            dia10000Name.text = "다이아몬드 10000";
            dia10000Descript.text = "10000";

            // Boss level reset dialog, then the rebirth confirm dialog whose second line warns
            // that the level resets, matching birthDescription01 further down.
            BossReset01.text = "보스레벨을 정말 리셋 하시겠습니까?";
            BossReset02.text = "리셋";
            BossReset03.text = "취소";

            birthREDescription01.text = "정말 환생하시겠습니까?";
            birthREDescription02.text = "(네크로맨서 레벨이 리셋됩니다.)";
            birthREAgree.text = "확인";
            birthRECancle.text = "취소";

            ReviewDescription01.text = "리뷰 하시겠어요?";
            ReviewAgree.text = "리뷰 하기";

            // Restart dialog texts. The wording matches the scene reload ReStartGame performs.
            L_SelectDescription01.text = "게임을 다시 시작합니다.";
            L_SelecAgree.text = "다시 시작";
            L_SelecCancle.text = "취소";

            // Slot meanings are shared by all blocks, and callers pick messages by number.
            // Reordering any entry changes which message appears for that number in every
            // language.
            textInfo[0] = "한 영혼이 스스로 영혼가방으로 들어왔습니다.";
            textInfo[1] = "맴버슬롯이 가득 찼습니다. 기존 맴버를 제외하거나 슬롯을 늘려주세요.";
            textInfo[2] = "같은 종류의 몬스터가 이미 맴버슬롯에 있습니다.";
            textInfo[3] = "맴버슬롯에 추가됐습니다!";
            textInfo[4] = "햄젤이 나타났습니다. 마구 터치해보세요!";
            textInfo[5] = "스테이지보스가 등장했습니다.";
            textInfo[6] = "플레이어가 기절했습니다. 마을로 돌아갑니다";
            // Slots 7 and 8 hold the same message, so either index gives it.
            textInfo[7] = "같은 유닛, 같은 등급이 아니면 합성 할수 없습니다.";
            textInfo[8] = "같은 유닛, 같은 등급이 아니면 합성 할수 없습니다.";
            textInfo[9] = "가방슬롯이 가득 찼습니다.";
            textInfo[10] = "다이아몬드가 부족합니다";
            textInfo[11] = "등급업에 실패하였습니다.";
            textInfo[12] = "퀘스트를 성공하였습니다. 릴리에게 보상을 받으세요.";
            textInfo[13] = "스테이지 난이도가 변경되었습니다.";
            textInfo[14] = "가방슬롯이 가득 찼습니다.";
            textInfo[15] = "마나가 부족합니다.";
            textInfo[16] = "갱신할때마다 사용할수 있는 스킬이 늘어납니다.(6스킬까지 한계)";
            textInfo[17] = "아주 강력한 몬스터가 소환되었습니다. 도감을 확인해서 보상을 받으세요";
            textInfo[18] = "마을에서만 가능합니다.";
            textInfo[19] = "슬롯을 더이상 늘릴수 없습니다.";
            textInfo[20] = "보스를 이미 소환중입니다.";
            textInfo[21] = "환생레벨이 올랐습니다!";
            textInfo[22] = "네크로맨서 레벨이 리셋되었습니다!";
            textInfo[23] = "네크로맨서 능력이 상승하였습니다!";
            textInfo[24] = "맴버슬롯이 추가되었습니다!";
            textInfo[25] = "해당 몬스터는 잠금상태입니다.";
            textInfo[26] = "난이도 선택은 마을에서만 가능합니다.";
            textInfo[27] = "맴버슬롯은 네크로맨서 99레벨에 환생시 추가됩니다.";
            // Starts with a space and completes a sentence after a stage name placed before it.
            textInfo[28] = " 스테이지에 있습니다.";
            textInfo[29] = "스킬이 전부 잠겨있습니다.";
            missionSlot = " [완료]";

            // Avatar labels in the same order as pc_avatarTextList 0 to 3. Both select headers get
            // the same text.
            avatarSelect01.text = "내 캐릭터";
            avatarSelect02.text = "내 캐릭터";
            avatar01.text = "원피스";
            avatar02.text = "검은 마녀";
            avatar03.text = "붉은 로브";
            avatar04.text = "불사신";

            birthTitle.text = "환생하시겠습니까?";
            birthDescription01.text = "네크로맨서 레벨 리셋";
            birthDescription02.text = "네크로맨서 기본 능력치 상승";
            birthDescription03.text = "멤버 슬롯 + 1";
            birthButtonText.text = "환생";
            // The \n splits the message into two lines inside the Text label.
            skillResetInfoText.text = "스킬이 비어있습니다.\n위의 리셋버튼을 누르면 스킬을 배울수 있습니다.";

            pc_avatarTextList[0] = "원피스";
            pc_avatarTextList[1] = "검은 마녀";
            pc_avatarTextList[2] = "붉은 로브";
            pc_avatarTextList[3] = "불사신";

            // Plain strings for world name plates. Only missonAgree below is a Text and is set
            // through .text.
            bossLevelText = "무한던전";
            portalNameText = "포탈";
            nPC_BongbaNameText = "봉바";
            nPC_lilyNameText = "릴리";
            nPC_boyNameText = "로이";
            missonAgree.text = "수락";

            // Slot 7 repeats textInfo 15, the mana message, but the two arrays are indexed
            // separately, so both must be kept in step by hand.
            NotEnoughCostInfo[0] = "포탈이 다시 활성화 되기까지 약간의 시간이 필요합니다";
            NotEnoughCostInfo[1] = "마지막 레벨입니다.";
            NotEnoughCostInfo[2] = "골드가 부족합니다.";
            NotEnoughCostInfo[3] = "최대 레벨입니다.";
            // Slots 4 to 6 start with a space, so an amount concatenated in front stays separated;
            // for example, 100 followed by slot 4 reads as 100, a space, then the message.
            NotEnoughCostInfo[4] = " 다이아몬드를 획득하였습니다.";
            NotEnoughCostInfo[5] = " 다이아몬드를 사용하였습니다.";
            NotEnoughCostInfo[6] = " 골드를 획득하였습니다.";
            NotEnoughCostInfo[7] = "마나가 부족합니다.";
            NotEnoughCostInfo[8] = "맴버슬롯이 가득 찼습니다. 잠시 활동 후 가방에 보관 됩니다.";
            NotEnoughCostInfo[9] = "이미 같은 유닛을 고정소환중입니다. 잠시 활동 후 가방에 보관 됩니다.";
            NotEnoughCostInfo[10] = "일정시간이 지나야 합니다.";
            NotEnoughCostInfo[11] = "G등급은 합성 할수없습니다.";
            NotEnoughCostInfo[12] = "입장 후 5초가 지나면 활성화 됩니다.";
            NotEnoughCostInfo[13] = "마을에서 진행해야합니다.";


            // One string with \n breaks, shown as four lines.
            tutoText[0] = "제왕력 725년. 어느 마을에 죽은 이를 되살리는 능력을 가진 소녀가 있었다.\n하지만 그녀는 네크로맨서였고 그 소녀에 의해 되살려진 것은 그저 불사의 좀비일뿐이였다.\n마신의 은총을 받은 성녀이자 네크로맨서로 태어났지만\n그녀는 끝까지 자신을 성직자라고 착각하고 살고있다.";
            tutoText[1] = "튜토리얼";
            tutoText[2] = "이곳은 주인공의 마을입니다.";
            tutoText[3] = "그녀는 네크로맨서이고 몬스터들을 되살려 아군으로 만들수 있습니다.";
            tutoText[4] = "우선 포탈을 터치해봅시다.";
            tutoText[5] = "포탈을 통해 각 스테이지로 이동할수 있습니다.";
            tutoText[6] = "바닥을 터치하면 이동합니다.이후 자동이동도 가능합니다.";
            tutoText[7] = "몬스터 근처로 가면 자동으로 전투를 시작합니다.";
            tutoText[8] = "무덤을 터치하면 몬스터와 함께 전투할수 있습니다.";
            tutoText[9] = "마을로 귀환해봅시다. 마을에선 hp회복이 빠릅니다. ";
            // Slots 10 and 11 are speaker names for the dialogue in slots 12 to 20, not dialogue
            // lines themselves.
            tutoText[10] = "릴리";
            tutoText[11] = "나";
            tutoText[12] = "남쪽숲에서 몬스터를 구해주고 왔구나. 부탁하나만 들어줄래?";
            tutoText[13] = "너의 그 음.. 그 정화하는 힘으로 몬스터들의 정수를 구해줬으면 하는데 말이야. ";
            tutoText[14] = "되도록 많은 몬스터들의 영혼..아니 정수를 구해줬으면 좋겠어. 용돈도 줄거야. ";
            tutoText[15] = "그럼요. 릴리님. 신성하신 이시스님의 힘으로 최대한 많은 몬스터들을 구해볼게요! ";
            tutoText[16] = "그.. 그래.. 우선 이 몬스터들을 구해주렴.(오른쪽 상단에 퀘스트 목록이 생성되었습니다.)";
            tutoText[17] = "아직도 정수가 많이 부족해.";
            tutoText[18] = "구해줬으면 하는 정수가 있어.";
            tutoText[19] = "이번에는 이 몬스터들을 구해주렴.";
            tutoText[20] = "매번 고마워. 이번에도 잘 부탁해.";
            // Empty strings, not null, so reading 21 to 23 gives a blank instead of a null
            // reference.
            tutoText[21] = string.Empty;
            tutoText[22] = string.Empty;
            tutoText[23] = string.Empty;

            // NPC lines use \n for manual line breaks. Slot 10 is an empty string here and in the
            // next list.
            NPC_BongbaTextList[0] = "오토버튼을 누르면 필드에서 \n자동으로 사냥을 할수 있어.";
            NPC_BongbaTextList[1] = "몬스터가 기절해도 걱정마. \n시간이 지나면 다시 정신을 차릴거야.";
            NPC_BongbaTextList[2] = "날씨가 좋아!";
            NPC_BongbaTextList[3] = "언젠가 나도 같이 데려가줘!";
            NPC_BongbaTextList[4] = "죽은 이를 되살릴수 있다니.. 대단해!";
            NPC_BongbaTextList[5] = "봉바 배고프다.";
            NPC_BongbaTextList[6] = "봉바 몬스터상점도 이용해줘.";
            NPC_BongbaTextList[7] = "레벨 20이 되면 몬스터 상점을 열어줄게.";
            NPC_BongbaTextList[8] = "스테이지 난이도가 높아지면 \n높은 등급의 몬스터가 나올 확률이 높아져.";
            NPC_BongbaTextList[9] = "몬스터 상점에서 구입하면 \n높은 등급이 나올 확률이 높아."; 
            NPC_BongbaTextList[10] = string.Empty;
            NPC_lilyTextList[0] = "봉바 상점에서는 몬스터를 \n 바로 살수 있단다. 가끔 희귀한 몬스터도 나오지.";
            NPC_lilyTextList[1] = "같은 몬스터여도 등급이나 추가능력치가 달라. ";
            NPC_lilyTextList[2] = "성장시키고 싶은 몬스터가 있다면 \n높은 등급으로 만들면 강한 몬스터가 될수 있어.";
            NPC_lilyTextList[3] = "몬스터들이 너를 참 잘 따르는구나.";
            NPC_lilyTextList[4] = "죽음과 탄생이 곧 생명이란다. ";
            NPC_lilyTextList[5] = "너의 사악.. 아니 신성한 힘으로 \n저주받은 몬스터들을 구해주렴.";
            NPC_lilyTextList[6] = "루시퍼님.. 어쩌자고 저런 아이에게...";
            NPC_lilyTextList[7] = "너에게는 특별한 힘이 있구나.";
            NPC_lilyTextList[8] = "아주 먼곳에서 균열의 조짐이 보여.";
            NPC_lilyTextList[9] = "창세신화에 따르면 창조주께서 \n무려 '혼자서' 이 세상을 만들었다고 하지.";
            NPC_lilyTextList[10] = string.Empty;
            // This list fills slot 10 with text. In this block slot 2 also has a line, while the
            // English blocks leave slot 2 empty.
            NPC_boyTextList[0] = "고정으로 데리고 다닐수 있는 몬스터는 제한적이야.";
            NPC_boyTextList[1] = "새로운 보스난이도에 도전하면 \n몬스터들의 레벨한계제한이 더 높아지게돼.";
            NPC_boyTextList[2] = "신들의 시험대를 통과하면 큰 보상이 있지만 갈수록 아주 어려워져.";
            NPC_boyTextList[3] = "난 이 마을이 좋아.";
            NPC_boyTextList[4] = "나도 열심히 수련해서 마을을 지켜야지!";
            NPC_boyTextList[5] = "그.. 그래 넌 이시스님의 은총을 받은 아이지.";
            NPC_boyTextList[6] = "몇백년 전에 이 마을은 악마들이 지배했다고해..";
            NPC_boyTextList[7] = "나도 강해질수 있을까?";
            NPC_boyTextList[8] = "전설의 5인이 악마들에게서 이 세계에 평화를 가져온거야.";
            NPC_boyTextList[9] = "30레벨이 되면 무한던전으로 가는 문을 열어줄게.";
            NPC_boyTextList[10] = "어려운 스테이지일수록 몬스터도 \n높은 등급이 나올 확률이 높아.";
        }
        // First English block. It writes the same targets at the same indexes as the Korean block.
        // Several of the ...Cur labels end with a trailing space before the value shown beside
        // them.
        if (curTrans == 1)  //ENG
        {
            mainName[0] = "Necromancer";
            mainName[1] = "Necromancer MP";
            mainName[2] = "Necromancer MP recovery";
            mainName[3] = "Necromancer HP recovery";
            mainName[4] = "Necromancer attack speed";
            mainName[5] = "Necromancer move speed";
            mainName[6] = "The maximum number of summoned souls";
            mainName[7] = "Soul summoning duration";

            mainManaCur.text = "Current MP ";
            mainManaReCur.text = "Per sec ";
            mainHpReCur.text = "Per 5sec ";
            mainAttSpeedCur.text = "Attack speed ";
            mainMoveSpeedCur.text = "Move speed ";
            summonTimeCur.text = "CoolTime ";

            upgradeSlotScript.text = "Do you want to add member slots?";
            upgradeSlotUp.text = "Add";
            upgradeSlotCancle.text = "Cancel";
            upgradeABOut.text = "Except";
            upgradeOutScript01.text = "Are you sure you want to exclude members?";
            upgradeOutScript02.text = "(Excluded members will disappear.)";
            upgradeOutScript03.text = "Cancel";
            upgradeOutScript04.text = "Except";
            bagSlotScript.text = "Do you want to add a bag slot?";
            bagSlotUp.text = "Add";
            bagSlotCancle.text = "Cancel";
            bagABAdd.text = "Add";
            bagABSell.text = "Sell";

            unitAB[0] = "Add stats";
            unitAB[1] = "Add Attack";
            unitAB[2] = "Add HP";
            unitAB[3] = "Add HP recovery";
            unitAB[4] = "Add Attack speed";
            unitAB[5] = "Add Move speed";

            unitName[0] = string.Empty;
            unitName[1] = "Squirrel";
            unitName[2] = "Rabbit";
            unitName[3] = "Cat";
            unitName[4] = "Slime";
            unitName[5] = "Dwarf Girl";
            unitName[6] = "Skeleton";
            unitName[7] = "Bat";
            unitName[8] = "Mummy";
            unitName[9] = "Scorpion";
            unitName[10] = "Ghost";
            unitName[11] = "Shade";
            unitName[12] = "Ice fairy";
            unitName[13] = "Bigfoot";
            unitName[14] = "Gagsi";
            unitName[15] = "Musa";
            unitName[16] = "Pythoness";
            unitName[17] = "Guardian";
            unitName[18] = "Fox";
            unitName[19] = "Succubus";
            unitName[20] = "Giant";
            unitName[21] = "Skull Cap";
            unitName[22] = "Anubis";
            unitName[23] = "Dracula";
            unitName[24] = "Nightmare";
            unitName[25] = "Chiu";
            unitName[26] = "Valkyrie";
            unitName[27] = "Black cat";
            unitName[28] = "Bongba";
            unitName[29] = "Black Witch Lily";
            unitName[30] = "Friend Roy";
            unitName[31] = "Zeus";
            unitName[32] = "Odin";
            unitName[33] = "Osiris";
            unitName[34] = "Hwan-In";
            unitName[35] = "Gaia";
            unitName[36] = "Praya";
            unitName[37] = "Isis";
            unitName[38] = "Margo";
            unitName[39] = "Shadow";
            unitName[40] = "Zombie";
            unitName[41] = "Marionette";
            unitName[42] = "lich";
            unitName[43] = "Dragon";
            unitName[44] = "Lucifer";
            unitName[45] = "Sword Man";
            unitName[46] = "Spear Man";
            unitName[47] = "Mercenary";
            unitName[48] = "Spear knight";
            unitName[49] = "Red knight";
            unitName[50] = "Golden Knight";
            unitName[51] = "Black Knight";
            unitName[52] = "Legendary Black Knight";
            unitName[53] = "Legendary Wizard";
            unitName[54] = "Legendary Mercenary";
            unitName[55] = "Legendary Blue Knight";
            unitName[56] = "Legendary White Knight";

            massSell.text = "Bundle Sell";
            massSellScript.text = "Do you want to sell bundles?";
            massSellSell01.text = "Sell";
            massSellSell02.text = "Sell";
            massSellSell03.text = "Sell";
            massSellSell04.text = "Sell";
            mixBoxName.text = "Mix box";
            mixBoxScript.text = "Monsters of the same grade and type can be mixed";
            mixBoxProbability.text = "Probability";
            mixBoxMix.text = "Mix";

            skillName[0] = "Summon Ghost Knight";
            skillName[1] = "Bubble shot";
            skillName[2] = "Blizzard";
            skillName[3] = "Thunder";
            skillName[4] = "Meteor";
            skillName[5] = "Improve attack";
            skillName[6] = "Improve attack speed";
            skillName[7] = "Improve HP";
            skillName[8] = "Random Heal";
            skillName[9] = "Full Heal";
            skillName[10] = "Improve move speed";
            skillName[11] = "Improve recovery";
            skillName[12] = "Skill cool time";
            skillName[13] = "Improve attack";
            skillName[14] = "Improve HP";

            skillDescription[0] = "Summons a Ghost knight for a period of time.";
            skillDescription[1] = "Summons an explosive bubble.";
            skillDescription[2] = "Summons a Blizzard for a period of time.";
            skillDescription[3] = "Summons a Thunder for a period of time.";
            skillDescription[4] = "Summons a Meteor for a period of time.";
            skillDescription[5] = "Increases your summons attack for 1 minute.";
            skillDescription[6] = "Increases your summons attack speed for 1 minute.";
            skillDescription[7] = "Increases your summons HP for 1 minute.";
            skillDescription[8] = "Recovery your summons HP at random.";
            skillDescription[9] = "Recovery all your summons HP.";
            skillDescription[10] = "[Passive] Increases your summons move speed.";
            skillDescription[11] = "[Passive] Recovery your summons HP for continuously";
            skillDescription[12] = "[Passive] Reduces skill reuse wait time.";
            skillDescription[13] = "[Passive] Increases your summons attack.";
            skillDescription[14] = "[Passive] Increases your summons HP.";

            skillSubDescript[0] = "Damage";
            skillSubDescript[1] = "Damage";
            skillSubDescript[2] = "Damage";
            skillSubDescript[3] = "Damage";
            skillSubDescript[4] = "Damage";
            skillSubDescript[5] = "Add Attack";
            skillSubDescript[6] = "Add Attack speed";
            skillSubDescript[7] = "Add HP";
            skillSubDescript[8] = "HP recovery";
            skillSubDescript[9] = "HP recovery";
            skillSubDescript[10] = "Add Move speed";
            skillSubDescript[11] = "Add HP recovery";
            skillSubDescript[12] = "Decrease Time";
            skillSubDescript[13] = "Add Attack";
            skillSubDescript[14] = "Add HP";

            skillResetDescription.text = "Do you want to replace the skills?";
            skillResetDescription02.text = "Use the locking function for the skill you need.";
            skillReset.text = "Replace";
            skillCancle.text = "Cancel";

            questDescription[0] = "Defeat Monster 300 times";
            questDescription[1] = "Summon 300 monsters";
            questDescription[2] = "Fixed summon member level up 10 times.";
            questDescription[3] = "Necromancer upgrade 5 times";
            questDescription[4] = "Replace skills 5 times";
            questDescription[5] = "Stage clear 50 times";
            questDescription[6] = "Mix success 5 times";
            questDescription[7] = "Hall of Fame upgrade 5 times";
            questDescription[8] = "Achieve 20 minutes of play time";
            questDescription[9] = "Achieve 100 minutes of play time";
            collectionDescription.text = "If you get G-tier monsters, they will be registered in Hall of Fame.";
            collectionplusDes.text = "You can permanently upgrade a monster's basic abilities";
            exitDescription.text = "Do you want to exit the game?";
            exitDescription01.text = "Download Devil Evolution!";
            exit.text = "Exit";
            exitCancle.text = "Cancel";

            stageName[0] = "Town";
            stageName[1] = "South Forest-1";
            stageName[2] = "South Forest-2";
            stageName[3] = "South Forest-3";
            stageName[4] = "Rabbit Plain-1";
            stageName[5] = "Rabbit Plain-2";
            stageName[6] = "Rabbit Plain-3";
            stageName[7] = "Slime Cave-1";
            stageName[8] = "Slime Cave-2";
            stageName[9] = "Slime Cave-3";
            stageName[10] = "Old Forest-1";
            stageName[11] = "Old Forest-2";
            stageName[12] = "Old Forest-3";
            stageName[13] = "Dungeon-1";
            stageName[14] = "Dungeon-2";
            stageName[15] = "Dungeon-3";
            stageName[16] = "Red Desert-1";
            stageName[17] = "Red Desert-2";
            stageName[18] = "Red Desert-3";
            stageName[19] = "GhostMansion-1";
            stageName[20] = "GhostMansion-2";
            stageName[21] = "GhostMansion-3";
            stageName[22] = "WinterPlateau-1";
            stageName[23] = "WinterPlateau-2";
            stageName[24] = "WinterPlateau-3";
            stageName[25] = "Shangr-La-1";
            stageName[26] = "Shangri-La-2";
            stageName[27] = "Shangri-La-3";
            stageName[28] = "GoldenTemple-1";
            stageName[29] = "GoldenTemple-2";
            stageName[30] = "GoldenTemple-3";


            stageQuestName[0] = "Town";
            stageQuestName[1] = "South Forest";
            stageQuestName[2] = "Rabbit Plain";
            stageQuestName[3] = "Slime Cave";
            stageQuestName[4] = "Old Forest";
            stageQuestName[5] = "Dungeon";
            stageQuestName[6] = "Red Desert";
            stageQuestName[7] = "Ghost Mansion";
            stageQuestName[8] = "Winter Plateau";
            stageQuestName[9] = "Shangri-La";
            stageQuestName[10] = "Golden Temple";
            stageEnter = "Enter";


            gambleDescription.text = "You can purchase various monsters right from the monster store.";
            gambleResetText.text = "Replace";
            // Starts with an apostrophe, so a unit name placed right before it becomes possessive,
            // e.g. a name followed by this reads as that name's essence.
            miniText = "'s essence";

            tierUpDescription01.text = "Monster rating has been successfully enhanced.";
            tierUpDescription02.text = "Monster is kept in the bag.";
            eventChestDescription.text = "Found a treasure chest!";
            eventChestADDescription.text = "Get";
            eventChestADDescription01.text = "25 times a day";
            eventChestCancle.text = "Cancle";
            eventChest01Description.text = "Found a treasure chest!";
            eventChest01ADDescription.text = "Get";
            eventChest01Cancle.text = "Cancle";
            bossLevelDescription.text = "The powerful boss and his followers are waiting.";
            bossLevelDescription01.text = "Boss Challenge";
            bossLevelDescription02.text = "Reward for defeated boss.";
            bossLevelEnter.text = "Enter";
            bossLevelClearDescription01.text = "Congratulations!";
            bossLevelClearDescription02.text = "You defeated the boss!";
            bossLevelClearDescription03.text = "The boss challenge level is increased.";
            bossLevelClearEnter.text = "Reward";
            stageLevelClearDescription01.text = "You defeated the stage boss!";
            stageLevelClearDescription02.text = "seconds to move to the next stage.";
            stageLevelClearDescription03.text = "If canceled, you can continue to play in the current stage.";
            stageLevelClearEnter.text = "Cancle";
            tierSellDescription.text = "Do you really want to sell?";
            tierSellSell.text = "Sell";
            tierSellCancle.text = "Cancle";
            sellDescription.text = "Do you really want to sell?";
            sellSell.text = "Sell";
            sellCancle.text = "Cancle";
            missionDescription.text = "Mission success";
            missionDescription01.text = "Get your pocket money.";
            missionReward.text = "Reward";
            summonBonusName.text = "Summon Bonus";
            summonBonusScript.text = "Monster rating will be one higher for 300 seconds.";
            summonBonusADDescription.text = "25 times a day";
            addGoldName.text = "Add Gold";
            addGoldScript.text = "Exchange the diamonds with gold.";
            oneChanceName.text = "Buy only once";
            oneChanceScript.text = "Delete Ad, Diamonds 100";
            oneChanceArvatar.text = "+ Black witch";
            dia100Name.text = "Diamonds 100";
            dia100Descript.text = "100";
            dia1000Name.text = "Diamonds 800";
            dia1000Descript.text = "800";
            dia1000Arvatar.text = "+ Red Robe";
            dia4000Name.text = "Diamonds 3000";
            dia4000Descript.text = "3000";
            dia4000Arvatar.text = "+ Immortal";
            dia10000Name.text = "Diamonds 10000";
            dia10000Descript.text = "10000";

            BossReset01.text = "Do you really want to reset the boss level?";
            BossReset02.text = "Reset";
            BossReset03.text = "Cancle";

            birthREDescription01.text = "Do you really want to rebirth?";
            birthREDescription02.text = "(Necromancer level is reset.)";
            birthREAgree.text = "Confirm";
            birthRECancle.text = "Cancle";

            ReviewDescription01.text = "Would you like to review?";
            ReviewAgree.text = "Review";

            L_SelectDescription01.text = "Restart the game.";
            L_SelecAgree.text = "Restart";
            L_SelecCancle.text = "Cancle";
            // Same slot meanings as the Korean block; for example, slot 15 is the mana message in
            // both, so a caller's index shows the matching translation.
            textInfo[0] = "One soul came into the bag by itself.";
            textInfo[1] = "Member slot is full. Exclude existing members or increase slot.";
            textInfo[2] = "The same kind of monster is already in the member slot.";
            textInfo[3] = "Added to member slots!";
            textInfo[4] = "Hammel appeared. Touch it!";
            textInfo[5] = "Stage boss appeared.";
            textInfo[6] = "The player is stunned. Go back to town.";
            textInfo[7] = "Can not Mix without same unit, same grade.";
            textInfo[8] = "Can not Mix without same unit, same grade.";
            textInfo[9] = "The bag slot is full.";
            textInfo[10] = "Not enough diamonds.";
            textInfo[11] = "Rating up failed.";
            textInfo[12] = "Quest succeeded. Get a reward from Lily.";
            textInfo[13] = "Stage difficulty has changed.";
            textInfo[14] = "The bag slot is full.";
            textInfo[15] = "Not enough mana.";
            textInfo[16] = "There are more skills available for each renewal.(Limit to 6 Skills)";
            textInfo[17] = "A very powerful monster has been summoned. Check the Hall of Fame and get a reward.";
            textInfo[18] = "Only available in town.";
            textInfo[19] = "The slot can not be increased anymore.";
            textInfo[20] = "The boss is already being summoned.";
            textInfo[21] = "Rebirth level is up!";
            textInfo[22] = "The necromancer level has been reset!";
            textInfo[23] = "Necromancer ability has increased!";
            textInfo[24] = "Member slot added!";
            textInfo[25] = "The monster is locked.";
            textInfo[26] = "Difficulty choices are only available in towns.";
            textInfo[27] = "Member slot is added to Necromancer 99 level when Rebirth.";
            // Starts with a space and follows a stage name, giving the name followed by stage.
            textInfo[28] = " stage.";
            textInfo[29] = "All skills are locked.";




            missionSlot = " [Complete]";

            avatarSelect01.text = "My character";
            avatarSelect02.text = "My character";
            avatar01.text = "one piece";
            avatar02.text = "Black witch";
            avatar03.text = "Red Robe";
            avatar04.text = "Immortal";

            birthTitle.text = "Do you really want to rebirth?";
            birthDescription01.text = "Necromancer Level Reset";
            birthDescription02.text = "Necromancer Basic Ability Increase";
            birthDescription03.text = "Member slot + 1";
            birthButtonText.text = "Rebirth";
            skillResetInfoText.text = "Skills are empty.\nPress the reset button at the top to learn the skill.";

            pc_avatarTextList[0] = "one piece";
            pc_avatarTextList[1] = "Black witch";
            pc_avatarTextList[2] = "Red Robe";
            pc_avatarTextList[3] = "Immortal";

            bossLevelText = "Infinite dungeon";
            portalNameText = "Portal";
            nPC_BongbaNameText = "Bongba";
            nPC_lilyNameText = "Lily";
            nPC_boyNameText = "Roy";
            missonAgree.text = "Agree";

            NotEnoughCostInfo[0] = "It will take some time for the portal to reactivate.";
            NotEnoughCostInfo[1] = "The last level.";
            NotEnoughCostInfo[2] = "Not enough gold.";
            NotEnoughCostInfo[3] = "The maximum level.";
            // The English amount messages hold () mid-sentence instead of a leading space. Putting
            // a number in front gives a different shape than in Korean, where slots 4 to 6 begin
            // with a space.
            NotEnoughCostInfo[4] = "Get () diamonds";
            NotEnoughCostInfo[5] = "Use () diamonds";
            NotEnoughCostInfo[6] = "Get () gold";
            NotEnoughCostInfo[7] = "Not enough mana.";
            NotEnoughCostInfo[8] = "Member slot is full. After a short period of activity, it will be stored in your bag.";
            NotEnoughCostInfo[9] = "The same unit is already being summoned. After a short period of activity, it will be stored in your bag.";
            NotEnoughCostInfo[10] = "Should take some time.";
            NotEnoughCostInfo[11] = "Can not Mix a G rating.";
            NotEnoughCostInfo[12] = "Activate after 5 seconds of entry.";
            NotEnoughCostInfo[13] = "Only in town.";

            // Same four-part intro as the Korean slot 0, broken by \n.
            tutoText[0] = "In 725, there was a girl in a village who had the ability to bring back the dead.\nBut she was a necromancer and what was revived by the girl was just a zombie.\nEven though she was born a saint and a necromancer blessed by the devil god.\nShe lives under the illusion that she is a priest.";
            tutoText[1] = "Tutorial";
            tutoText[2] = "This is the town where she lives.";
            tutoText[3] = "She is a necromancer and can revive and make monsters into allies.";
            tutoText[4] = "Let's first touch the portal.";
            tutoText[5] = "You can move to each stage through the portal.";
            tutoText[6] = "Touch the ground to move.Automatic movement is possible afterwards.";
            tutoText[7] = "If you go near the monster, the battle will start automatically.";
            tutoText[8] = "If you touch the grave, you can fight with monsters.";
            tutoText[9] = "Let's go back to town. In town, HP recovery is fast.";
            tutoText[10] = "Lily";
            tutoText[11] = "Me";
            tutoText[12] = "You saved the monster from the south forest. Can I ask a favor?";
            tutoText[13] = "I was hoping you could use your power to get the essence of the monsters. ";
            tutoText[14] = "I want you to get as many monsters spirits as you can \n-- no, I want them to get me essence. I will also give you some pocket money. ";
            tutoText[15] = "of course. Lily. I will save as many monsters as possible with the power of divine Isis! ";
            tutoText[16] = "Yeah .. First of all, save these monsters.(A quest list has been created in the upper right.)";
            tutoText[17] = "I still do not have enough essence.";
            tutoText[18] = "I have a necessary essence this time.";
            tutoText[19] = "Save these monsters this time.";
            tutoText[20] = "Thank you every time. Good luck again this time.";
            tutoText[21] = string.Empty;
            tutoText[22] = string.Empty;
            tutoText[23] = string.Empty;
            // Same indexes as the Korean NPC lists, with slot 10 empty for the first two lists.
            NPC_BongbaTextList[0] = "You can automatically play \non the field by pressing the Auto button.";
            NPC_BongbaTextList[1] = "Do not worry if the monster faints. \nThey are get up again in time.";
            NPC_BongbaTextList[2] = "The weather is nice!";
            NPC_BongbaTextList[3] = "Please take me with you sometime!";
            NPC_BongbaTextList[4] = "How can you bring back the dead? Awesome!";
            NPC_BongbaTextList[5] = "Bongba hungry.";
            NPC_BongbaTextList[6] = "Please also use the bongba monster store!";
            NPC_BongbaTextList[7] = "I'll open a monster store for you when you get to level 20.";
            NPC_BongbaTextList[8] = "The higher the stage difficulty, \nthe higher the probability of a high-rank monster.";
            NPC_BongbaTextList[9] = "When you buy at the Monster store, \nyou're more likely to get a high rating.";
            NPC_BongbaTextList[10] = string.Empty;
            NPC_lilyTextList[0] = "You can buy monsters right away at Bongba store. \nSometimes there are rare monsters.";
            NPC_lilyTextList[1] = "The same monster has different ratings or add abilities. ";
            NPC_lilyTextList[2] = "If you have a monster you want to grow, \nmake it a higher grade and it can be a strong monster.";
            NPC_lilyTextList[3] = "The monsters are very good with you.";
            NPC_lilyTextList[4] = "Death and birth are life.";
            NPC_lilyTextList[5] = "Save your evil ... or monsters cursed by divine might.";
            NPC_lilyTextList[6] = "Lucifer ...How could you do that to that child...";
            NPC_lilyTextList[7] = "You have a special power.";
            NPC_lilyTextList[8] = "There's a sign of cracking in the distance.";
            NPC_lilyTextList[9] = "According to Genesis myth, \nthe creator created this world by 'himself'.";
            NPC_lilyTextList[10] = string.Empty;
            NPC_boyTextList[0] = "There are only a few monsters you can take with you.";
            NPC_boyTextList[1] = "Challenging the new boss's difficulty will increase their level limit.";
            // Empty string here, while the Korean block puts a line in this slot.
            NPC_boyTextList[2] = string.Empty;
            NPC_boyTextList[3] = "I like this town.";
            NPC_boyTextList[4] = "I must practice hard to protect the town, too!";
            NPC_boyTextList[5] = "Yeah ... yeah, you are the one who received Isis' s grace.";
            NPC_boyTextList[6] = "A few hundred years ago, this town was dominated by demons.";
            NPC_boyTextList[7] = "Can I be strong?";
            NPC_boyTextList[8] = "Five of the legend bring peace to this world from demons.";
            NPC_boyTextList[9] = "If you reach level 30, I will open the door to Infinite dungeon.";
            NPC_boyTextList[10] = "The more difficult the stage is, \nthe higher the probability that a monster will have a higher rating.";
        }
        // Second English block, reached when curTrans is 2. ReStartTranNum(2) opens no dialog but
        // still stores 2, so a later ReStartGame saves it and Start lands here.
        if (curTrans == 2)
        {
            // This block repeats block 1 entry for entry. An edit to one English block needs
            // copying into the other to keep values 1 and 2 alike.
            mainName[0] = "Necromancer";
            mainName[1] = "Necromancer MP";
            mainName[2] = "Necromancer MP recovery";
            mainName[3] = "Necromancer HP recovery";
            mainName[4] = "Necromancer attack speed";
            mainName[5] = "Necromancer move speed";
            mainName[6] = "The maximum number of summoned souls";
            mainName[7] = "Soul summoning duration";

            mainManaCur.text = "Current MP ";
            mainManaReCur.text = "Per sec ";
            mainHpReCur.text = "Per 5sec ";
            mainAttSpeedCur.text = "Attack speed ";
            mainMoveSpeedCur.text = "Move speed ";
            summonTimeCur.text = "CoolTime ";

            upgradeSlotScript.text = "Do you want to add member slots?";
            upgradeSlotUp.text = "Add";
            upgradeSlotCancle.text = "Cancel";
            upgradeABOut.text = "Except";
            upgradeOutScript01.text = "Are you sure you want to exclude members?";
            upgradeOutScript02.text = "(Excluded members will disappear.)";
            upgradeOutScript03.text = "Cancel";
            upgradeOutScript04.text = "Except";
            bagSlotScript.text = "Do you want to add a bag slot?";
            bagSlotUp.text = "Add";
            bagSlotCancle.text = "Cancel";
            bagABAdd.text = "Add";
            bagABSell.text = "Sell";

            unitAB[0] = "Add stats";
            unitAB[1] = "Add Attack";
            unitAB[2] = "Add HP";
            unitAB[3] = "Add HP recovery";
            unitAB[4] = "Add Attack speed";
            unitAB[5] = "Add Move speed";

            unitName[0] = string.Empty;
            unitName[1] = "Squirrel";
            unitName[2] = "Rabbit";
            unitName[3] = "Cat";
            unitName[4] = "Slime";
            unitName[5] = "Dwarf Girl";
            unitName[6] = "Skeleton";
            unitName[7] = "Bat";
            unitName[8] = "Mummy";
            unitName[9] = "Scorpion";
            unitName[10] = "Ghost";
            unitName[11] = "Shade";
            unitName[12] = "Ice fairy";
            unitName[13] = "Bigfoot";
            unitName[14] = "Gagsi";
            unitName[15] = "Musa";
            unitName[16] = "Pythoness";
            unitName[17] = "Guardian";
            unitName[18] = "Fox";
            unitName[19] = "Succubus";
            unitName[20] = "Giant";
            unitName[21] = "Skull Cap";
            unitName[22] = "Anubis";
            unitName[23] = "Dracula";
            unitName[24] = "Nightmare";
            unitName[25] = "Chiu";
            unitName[26] = "Valkyrie";
            unitName[27] = "Black cat";
            unitName[28] = "Bongba";
            unitName[29] = "Black Witch Lily";
            unitName[30] = "Friend Roy";
            unitName[31] = "Zeus";
            unitName[32] = "Odin";
            unitName[33] = "Osiris";
            unitName[34] = "Hwan-In";
            unitName[35] = "Gaia";
            unitName[36] = "Praya";
            unitName[37] = "Isis";
            unitName[38] = "Margo";
            unitName[39] = "Shadow";
            unitName[40] = "Zombie";
            unitName[41] = "Marionette";
            unitName[42] = "lich";
            unitName[43] = "Dragon";
            unitName[44] = "Lucifer";
            unitName[45] = "Sword Man";
            unitName[46] = "Spear Man";
            unitName[47] = "Mercenary";
            unitName[48] = "Spear knight";
            unitName[49] = "Red knight";
            unitName[50] = "Golden Knight";
            unitName[51] = "Black Knight";
            unitName[52] = "Legendary Black Knight";
            unitName[53] = "Legendary Wizard";
            unitName[54] = "Legendary Mercenary";
            unitName[55] = "Legendary Blue Knight";
            unitName[56] = "Legendary White Knight";

            massSell.text = "Bundle Sell";
            massSellScript.text = "Do you want to sell bundles?";
            massSellSell01.text = "Sell";
            massSellSell02.text = "Sell";
            massSellSell03.text = "Sell";
            massSellSell04.text = "Sell";
            mixBoxName.text = "Mix box";
            mixBoxScript.text = "Monsters of the same grade and type can be mixed";
            mixBoxProbability.text = "Probability";
            mixBoxMix.text = "Mix";

            skillName[0] = "Summon Ghost Knight";
            skillName[1] = "Bubble shot";
            skillName[2] = "Blizzard";
            skillName[3] = "Thunder";
            skillName[4] = "Meteor";
            skillName[5] = "Improve attack";
            skillName[6] = "Improve attack speed";
            skillName[7] = "Improve HP";
            skillName[8] = "Random Heal";
            skillName[9] = "Full Heal";
            skillName[10] = "Improve move speed";
            skillName[11] = "Improve recovery";
            skillName[12] = "Skill cool time";
            skillName[13] = "Improve attack";
            skillName[14] = "Improve HP";

            skillDescription[0] = "Summons a Ghost knight for a period of time.";
            skillDescription[1] = "Summons an explosive bubble.";
            skillDescription[2] = "Summons a Blizzard for a period of time.";
            skillDescription[3] = "Summons a Thunder for a period of time.";
            skillDescription[4] = "Summons a Meteor for a period of time.";
            skillDescription[5] = "Increases your summons attack for 1 minute.";
            skillDescription[6] = "Increases your summons attack speed for 1 minute.";
            skillDescription[7] = "Increases your summons HP for 1 minute.";
            skillDescription[8] = "Recovery your summons HP at random.";
            skillDescription[9] = "Recovery all your summons HP.";
            skillDescription[10] = "[Passive] Increases your summons move speed.";
            skillDescription[11] = "[Passive] Recovery your summons HP for continuously";
            skillDescription[12] = "[Passive] Reduces skill reuse wait time.";
            skillDescription[13] = "[Passive] Increases your summons attack.";
            skillDescription[14] = "[Passive] Increases your summons HP.";

            skillSubDescript[0] = "Damage";
            skillSubDescript[1] = "Damage";
            skillSubDescript[2] = "Damage";
            skillSubDescript[3] = "Damage";
            skillSubDescript[4] = "Damage";
            skillSubDescript[5] = "Add Attack";
            skillSubDescript[6] = "Add Attack speed";
            skillSubDescript[7] = "Add HP";
            skillSubDescript[8] = "HP recovery";
            skillSubDescript[9] = "HP recovery";
            skillSubDescript[10] = "Add Move speed";
            skillSubDescript[11] = "Add HP recovery";
            skillSubDescript[12] = "Decrease Time";
            skillSubDescript[13] = "Add Attack";
            skillSubDescript[14] = "Add HP";

            skillResetDescription.text = "Do you want to replace the skills?";
            skillResetDescription02.text = "Use the locking function for the skill you need.";
            skillReset.text = "Replace";
            skillCancle.text = "Cancel";

            questDescription[0] = "Defeat Monster 300 times";
            questDescription[1] = "Summon 300 monsters";
            questDescription[2] = "Fixed summon member level up 10 times.";
            questDescription[3] = "Necromancer upgrade 5 times";
            questDescription[4] = "Replace skills 5 times";
            questDescription[5] = "Stage clear 50 times";
            questDescription[6] = "Mix success 5 times";
            questDescription[7] = "Hall of Fame upgrade 5 times";
            questDescription[8] = "Achieve 20 minutes of play time";
            questDescription[9] = "Achieve 100 minutes of play time";
            collectionDescription.text = "If you get G-tier monsters, they will be registered in Hall of Fame.";
            collectionplusDes.text = "You can permanently upgrade a monster's basic abilities";
            exitDescription.text = "Do you want to exit the game?";
            exitDescription01.text = "Download Devil Evolution!";
            exit.text = "Exit";
            exitCancle.text = "Cancel";
            // Same layout as the other blocks. Worked through the area formula, stage 30 gives (30
            // + 2) / 3 = 10, stageQuestName[10], Golden Temple.
            stageName[0] = "Town";
            stageName[1] = "South Forest-1";
            stageName[2] = "South Forest-2";
            stageName[3] = "South Forest-3";
            stageName[4] = "Rabbit Plain-1";
            stageName[5] = "Rabbit Plain-2";
            stageName[6] = "Rabbit Plain-3";
            stageName[7] = "Slime Cave-1";
            stageName[8] = "Slime Cave-2";
            stageName[9] = "Slime Cave-3";
            stageName[10] = "Old Forest-1";
            stageName[11] = "Old Forest-2";
            stageName[12] = "Old Forest-3";
            stageName[13] = "Dungeon-1";
            stageName[14] = "Dungeon-2";
            stageName[15] = "Dungeon-3";
            stageName[16] = "Red Desert-1";
            stageName[17] = "Red Desert-2";
            stageName[18] = "Red Desert-3";
            stageName[19] = "GhostMansion-1";
            stageName[20] = "GhostMansion-2";
            stageName[21] = "GhostMansion-3";
            stageName[22] = "WinterPlateau-1";
            stageName[23] = "WinterPlateau-2";
            stageName[24] = "WinterPlateau-3";
            stageName[25] = "Shangr-La-1";
            stageName[26] = "Shangri-La-2";
            stageName[27] = "Shangri-La-3";
            stageName[28] = "GoldenTemple-1";
            stageName[29] = "GoldenTemple-2";
            stageName[30] = "GoldenTemple-3";

            // As in the other blocks, slots 0 to 10 are written and slots 11 to 30 of the 31
            // allocated stay null.
            stageQuestName[0] = "Town";
            stageQuestName[1] = "South Forest";
            stageQuestName[2] = "Rabbit Plain";
            stageQuestName[3] = "Slime Cave";
            stageQuestName[4] = "Old Forest";
            stageQuestName[5] = "Dungeon";
            stageQuestName[6] = "Red Desert";
            stageQuestName[7] = "Ghost Mansion";
            stageQuestName[8] = "Winter Plateau";
            stageQuestName[9] = "Shangri-La";
            stageQuestName[10] = "Golden Temple";
            stageEnter = "Enter";
            

            gambleDescription.text = "You can purchase various monsters right from the monster store.";
            gambleResetText.text = "Replace";
            miniText = "'s essence";

            tierUpDescription01.text = "Monster rating has been successfully enhanced.";
            tierUpDescription02.text = "Monster is kept in the bag.";
            eventChestDescription.text = "Found a treasure chest!";
            eventChestADDescription.text = "Get";
            eventChestADDescription01.text = "25 times a day";
            eventChestCancle.text = "Cancle";
            eventChest01Description.text = "Found a treasure chest!";
            eventChest01ADDescription.text = "Get";
            eventChest01Cancle.text = "Cancle";
            bossLevelDescription.text = "The powerful boss and his followers are waiting.";
            bossLevelDescription01.text = "Boss Challenge";
            bossLevelDescription02.text = "Reward for defeated boss.";
            bossLevelEnter.text = "Enter";
            bossLevelClearDescription01.text = "Congratulations!";
            bossLevelClearDescription02.text = "You defeated the boss!";
            bossLevelClearDescription03.text = "The boss challenge level is increased.";
            bossLevelClearEnter.text = "Reward";
            stageLevelClearDescription01.text = "You defeated the stage boss!";
            stageLevelClearDescription02.text = "seconds to move to the next stage.";
            stageLevelClearDescription03.text = "If canceled, you can continue to play in the current stage.";
            stageLevelClearEnter.text = "Cancle";
            tierSellDescription.text = "Do you really want to sell?";
            tierSellSell.text = "Sell";
            tierSellCancle.text = "Cancle";
            sellDescription.text = "Do you really want to sell?";
            sellSell.text = "Sell";
            sellCancle.text = "Cancle";
            missionDescription.text = "Mission success";
            missionDescription01.text = "Get your pocket money.";
            missionReward.text = "Reward";
            summonBonusName.text = "Summon Bonus";
            summonBonusScript.text = "Monster rating will be one higher for 300 seconds.";
            summonBonusADDescription.text = "25 times a day";
            addGoldName.text = "Add Gold";
            addGoldScript.text = "Exchange the diamonds with gold.";
            oneChanceName.text = "Buy only once";
            oneChanceScript.text = "Delete Ad, Diamonds 100";
            oneChanceArvatar.text = "+ Black witch";
            dia100Name.text = "Diamonds 100";
            dia100Descript.text = "100";
            dia1000Name.text = "Diamonds 800";
            dia1000Descript.text = "800";
            dia1000Arvatar.text = "+ Red Robe";
            dia4000Name.text = "Diamonds 3000";
            dia4000Descript.text = "3000";
            dia4000Arvatar.text = "+ Immortal";
            dia10000Name.text = "Diamonds 10000";
            dia10000Descript.text = "10000";

            BossReset01.text = "Do you really want to reset the boss level?";
            BossReset02.text = "Reset";
            BossReset03.text = "Cancle";

            birthREDescription01.text = "Do you really want to rebirth?";
            birthREDescription02.text = "(Necromancer level is reset.)";
            birthREAgree.text = "Confirm";
            birthRECancle.text = "Cancle";

            ReviewDescription01.text = "Would you like to review?";
            ReviewAgree.text = "Review";

            L_SelectDescription01.text = "Restart the game.";
            L_SelecAgree.text = "Restart";
            L_SelecCancle.text = "Cancle";

            // Same slot meanings as block 1. Slot 30 of the 31-slot array stays null in every
            // block.
            textInfo[0] = "One soul came into the bag by itself.";
            textInfo[1] = "Member slot is full. Exclude existing members or increase slot.";
            textInfo[2] = "The same kind of monster is already in the member slot.";
            textInfo[3] = "Added to member slots!";
            textInfo[4] = "Hammel appeared. Touch it!";
            textInfo[5] = "Stage boss appeared.";
            textInfo[6] = "The player is stunned. Go back to town.";
            textInfo[7] = "Can not Mix without same unit, same grade.";
            textInfo[8] = "Can not Mix without same unit, same grade.";
            textInfo[9] = "The bag slot is full.";
            textInfo[10] = "Not enough diamonds.";
            textInfo[11] = "Rating up failed.";
            textInfo[12] = "Quest succeeded. Get a reward from Lily.";
            textInfo[13] = "Stage difficulty has changed.";
            textInfo[14] = "The bag slot is full.";
            textInfo[15] = "Not enough mana.";
            textInfo[16] = "There are more skills available for each renewal.(Limit to 6 Skills)";
            textInfo[17] = "A very powerful monster has been summoned. Check the Hall of Fame and get a reward.";
            textInfo[18] = "Only available in town.";
            textInfo[19] = "The slot can not be increased anymore.";
            textInfo[20] = "The boss is already being summoned.";
            textInfo[21] = "Rebirth level is up!";
            textInfo[22] = "The necromancer level has been reset!";
            textInfo[23] = "Necromancer ability has increased!";
            textInfo[24] = "Member slot added!";
            textInfo[25] = "The monster is locked.";
            textInfo[26] = "Difficulty choices are only available in towns.";
            textInfo[27] = "Member slot is added to Necromancer 99 level when Rebirth.";
            textInfo[28] = " stage.";
            textInfo[29] = "All skills are locked.";

            missionSlot = " [Complete]";

            avatarSelect01.text = "My character";
            avatarSelect02.text = "My character";
            avatar01.text = "one piece";
            avatar02.text = "Black witch";
            avatar03.text = "Red Robe";
            avatar04.text = "Immortal";

            birthTitle.text = "Do you really want to rebirth?";
            birthDescription01.text = "Necromancer Level Reset";
            birthDescription02.text = "Necromancer Basic Ability Increase";
            birthDescription03.text = "Member slot + 1";
            birthButtonText.text = "Rebirth";
            // The one text in this block that differs from block 1: an extra period before the \n.
            skillResetInfoText.text = "Skills are empty..\nPress the reset button at the top to learn the skill.";

            pc_avatarTextList[0] = "one piece";
            pc_avatarTextList[1] = "Black witch";
            pc_avatarTextList[2] = "Red Robe";
            pc_avatarTextList[3] = "Immortal";

            bossLevelText = "Infinite dungeon";
            portalNameText = "Portal";
            nPC_BongbaNameText = "Bongba";
            nPC_lilyNameText = "Lily";
            nPC_boyNameText = "Roy";
            missonAgree.text = "Agree";

            NotEnoughCostInfo[0] = "It will take some time for the portal to reactivate.";
            NotEnoughCostInfo[1] = "The last level.";
            NotEnoughCostInfo[2] = "Not enough gold.";
            NotEnoughCostInfo[3] = "The maximum level.";
            // Amount messages use the same () form as block 1.
            NotEnoughCostInfo[4] = "Get () diamonds";
            NotEnoughCostInfo[5] = "Use () diamonds";
            NotEnoughCostInfo[6] = "Get () gold";
            NotEnoughCostInfo[7] = "Not enough mana.";
            NotEnoughCostInfo[8] = "Member slot is full. After a short period of activity, it will be stored in your bag.";
            NotEnoughCostInfo[9] = "The same unit is already being summoned. After a short period of activity, it will be stored in your bag.";
            NotEnoughCostInfo[10] = "Should take some time.";
            NotEnoughCostInfo[11] = "Can not Mix a G rating.";
            NotEnoughCostInfo[12] = "Activate after 5 seconds of entry.";
            NotEnoughCostInfo[13] = "Only in town.";

            tutoText[0] = "In 725, there was a girl in a village who had the ability to bring back the dead.\nBut she was a necromancer and what was revived by the girl was just a zombie.\nEven though she was born a saint and a necromancer blessed by the devil god.\nShe lives under the illusion that she is a priest.";
            tutoText[1] = "Tutorial";
            tutoText[2] = "This is the town where she lives.";
            tutoText[3] = "She is a necromancer and can revive and make monsters into allies.";
            tutoText[4] = "Let's first touch the portal.";
            tutoText[5] = "You can move to each stage through the portal.";
            tutoText[6] = "Touch the ground to move.Automatic movement is possible afterwards.";
            tutoText[7] = "If you go near the monster, the battle will start automatically.";
            tutoText[8] = "If you touch the grave, you can fight with monsters.";
            tutoText[9] = "Let's go back to town. In town, HP recovery is fast.";
            tutoText[10] = "Lily";
            tutoText[11] = "Me";
            tutoText[12] = "You saved the monster from the south forest. Can I ask a favor?";
            tutoText[13] = "I was hoping you could use your power to get the essence of the monsters. ";
            tutoText[14] = "I want you to get as many monsters spirits as you can \n-- no, I want them to get me essence. I will also give you some pocket money. ";
            tutoText[15] = "of course. Lily. I will save as many monsters as possible with the power of divine Isis! ";
            tutoText[16] = "Yeah .. First of all, save these monsters.(A quest list has been created in the upper right.)";
            tutoText[17] = "I still do not have enough essence.";
            tutoText[18] = "I have a necessary essence this time.";
            tutoText[19] = "Save these monsters this time.";
            tutoText[20] = "Thank you every time. Good luck again this time.";
            tutoText[21] = string.Empty;
            tutoText[22] = string.Empty;
            tutoText[23] = string.Empty;

            NPC_BongbaTextList[0] = "You can automatically play \non the field by pressing the Auto button.";
            NPC_BongbaTextList[1] = "Do not worry if the monster faints. \nThey are get up again in time.";
            NPC_BongbaTextList[2] = "The weather is nice!";
            NPC_BongbaTextList[3] = "Please take me with you sometime!";
            NPC_BongbaTextList[4] = "How can you bring back the dead? Awesome!";
            NPC_BongbaTextList[5] = "Bongba hungry.";
            NPC_BongbaTextList[6] = "Please also use the bongba monster store!";
            NPC_BongbaTextList[7] = "I'll open a monster store for you when you get to level 20.";
            NPC_BongbaTextList[8] = "The higher the stage difficulty, \nthe higher the probability of a high-rank monster.";
            NPC_BongbaTextList[9] = "When you buy at the Monster store, \nyou're more likely to get a high rating.";
            NPC_BongbaTextList[10] = string.Empty;
            NPC_lilyTextList[0] = "You can buy monsters right away at Bongba store. \nSometimes there are rare monsters.";
            NPC_lilyTextList[1] = "The same monster has different ratings or add abilities. ";
            NPC_lilyTextList[2] = "If you have a monster you want to grow, \nmake it a higher grade and it can be a strong monster.";
            NPC_lilyTextList[3] = "The monsters are very good with you.";
            NPC_lilyTextList[4] = "Death and birth are life.";
            NPC_lilyTextList[5] = "Save your evil ... or monsters cursed by divine might.";
            NPC_lilyTextList[6] = "Lucifer ...How could you do that to that child...";
            NPC_lilyTextList[7] = "You have a special power.";
            NPC_lilyTextList[8] = "There's a sign of cracking in the distance.";
            NPC_lilyTextList[9] = "According to Genesis myth, \nthe creator created this world by 'himself'.";
            NPC_lilyTextList[10] = string.Empty;
            NPC_boyTextList[0] = "There are only a few monsters you can take with you.";
            NPC_boyTextList[1] = "Challenging the new boss's difficulty will increase their level limit.";
            // Empty string, as in block 1.
            NPC_boyTextList[2] = string.Empty;
            NPC_boyTextList[3] = "I like this town.";
            NPC_boyTextList[4] = "I must practice hard to protect the town, too!";
            NPC_boyTextList[5] = "Yeah ... yeah, you are the one who received Isis' s grace.";
            NPC_boyTextList[6] = "A few hundred years ago, this town was dominated by demons.";
            NPC_boyTextList[7] = "Can I be strong?";
            NPC_boyTextList[8] = "Five of the legend bring peace to this world from demons.";
            NPC_boyTextList[9] = "If you reach level 30, I will open the door to Infinite dungeon.";
            // Last write of the method. There is no fallback after the three blocks, so a curTrans
            // outside 0 to 2 leaves everything unset.
            NPC_boyTextList[10] = "The more difficult the stage is, \nthe higher the probability that a monster will have a higher rating.";
        }
    }

}
