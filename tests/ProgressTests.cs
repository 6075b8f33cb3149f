// Language, stage list, travel, stage clear, timers and the boss level, and their faults.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : Game
{
    /// <summary>
    /// Slot reads the StageData on entry i of StageManager.instance.stageslots; entry 0 is the town
    /// entry, which StageList expects to show "HOME" and "마을".
    /// </summary>
    static StageData Slot(int i) { return StageManager.instance.stageslots[i].GetComponent<StageData>(); }

    // 전사가 치듯이 큰 피해를 준다
    static void Kill(GameObject go) { go.GetComponent<PlayerParams>().SetEnemyAttack(100000); }

    /// <summary>
    /// Taps the screen at the world position of the first object tagged "Portal", so a portal must
    /// already exist; indexing an empty result throws before any tap.
    /// </summary>
    static void OpenPortal()
    {
        Vector3 portal = Tagged("Portal")[0].transform.position;
        Tap(portal.x, portal.y);
    }

    /// <summary>
    /// The default text is Korean. Option 2 leaves the confirmation screen closed, while option 1
    /// opens it, and confirming stores TransNum 1 and relabels the stage list in English within a
    /// second.
    /// </summary>
    [Fact]
    public void Language()
    {
        Start();
        Assert.Equal("남쪽 숲 - 1", Slot(1).StageName.text);
        Click("ReStartTranNum2");
        Assert.False(UIManager.instance.L_SelectReCheckScreen.activeSelf);
        Click("ReStartTranNum1");
        Assert.True(UIManager.instance.L_SelectReCheckScreen.activeSelf);
        Click("ReStartGame");
        Wait(1f);
        Assert.Equal(1, PlayerPrefs.GetInt("TransNum"));
        Assert.Equal("South Forest-1", Slot(1).StageName.text);
        Assert.Equal("Enter", Slot(1).StageEnter.text);
    }

    [Fact]
    public void StageList()
    {
        // Grade limit 2 allows one step up, to Hard. A StageLimit value N unlocks the slots below
        // N for that grade, so StageLimit1 5 enables slot 4 and disables slot 5 in Normal, and
        // StageLimit2 3 enables slot 2 and disables slot 3 in Hard.
        Start(("StageGradeLimit", 2), ("StageLimit1", 5), ("StageLimit2", 3));
        OpenPortal();
        // Indexes 0 to 30 must all carry a name: the town entry plus thirty stages, the last of
        // which StageClearCancelAndLastStage enters.
        Assert.Equal(31, Enumerable.Range(0, 31).Count(i => Find<StageData>(i).StageName.text.Length > 0));
        Assert.Equal("HOME", Slot(0).Stage.text);
        Assert.Equal("마을", Slot(0).StageName.text);
        Assert.False(Slot(0).thisButton.interactable);
        Assert.True(Slot(4).thisButton.interactable);
        Assert.False(Slot(5).thisButton.interactable);
        // Unlocked Normal names are white, while the Hard check below expects (248, 214, 92), so
        // the name colour follows the selected grade.
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)Slot(4).StageName.color);
        Click("StageGradeUp");
        Assert.Equal("Hard", StageManager.instance.stageGradeText.text);
        Assert.True(Slot(2).thisButton.interactable);
        Assert.False(Slot(3).thisButton.interactable);
        Assert.Equal(new Color32(248, 214, 92, 255), (Color32)Slot(2).StageName.color);
        Click("StageGradeDown");
        Assert.Equal("Normal", StageManager.instance.stageGradeText.text);
        Assert.True(Slot(4).thisButton.interactable);
    }

    [Fact]
    public void TravelToStage()
    {
        Start();
        NPCManager npc = Tagged("BG").Single().GetComponent<NPCManager>();
        // Any of the first ten NPC lines is accepted, so the choice of line is not pinned down.
        Assert.Contains(npc.BongbaText.text, TranslationManager.instance.NPC_BongbaTextList.Take(10));
        Assert.True(SoundManager.instance.bgmSource.isPlaying);
        OpenPortal();
        // Presses the button of the StageData at index 1. The black screen covers the move and is
        // gone within three seconds.
        Click("StageData", 1, "thisButton");
        Assert.True(StageManager.instance.blackScreen.activeSelf);
        Wait(3f);
        Assert.False(StageManager.instance.blackScreen.activeSelf);
        Assert.Equal(1, StageManager.instance.curStageId);
        // Stage 1 builds exactly one background clone, seven enemies, a boss with unitNum 3, one
        // event chest and a portal within one unit of the player.
        Assert.Equal(new[] { "Background1(Clone)" }, Tagged("BG").Select(g => g.name).ToArray());
        Assert.Equal(7, Tagged("Enemy").Length);
        Assert.Equal(3, Tagged("Boss").Single().GetComponent<PlayerParams>().unitNum);
        Assert.Single(Tagged("EventChest"));
        Assert.True(Vector3.Distance(Tagged("Portal").Single().transform.position, Player.transform.position) < 1f);
        Assert.True(StageManager.instance.homeButton.gameObject.activeSelf);
        Assert.True(StageManager.instance.bossButton.gameObject.activeSelf);
        // The boss countdown reads as minutes and seconds, so "00:" means under a minute is left.
        Assert.StartsWith("00:", StageManager.instance.bossButton.GetComponentInChildren<Text>().text);

        // Timers shows the home button unlocking between 13.5 and 14.5 seconds after arrival, so
        // this 15-second wait clears that lock before HomeTown is pressed.
        Wait(15f);
        Click("HomeTown");
        Wait(3f);
        Assert.Equal(0, StageManager.instance.curStageId);
        Assert.Empty(Tagged("Enemy"));
        npc = Tagged("BG").Single().GetComponent<NPCManager>();
        Assert.Contains(npc.BongbaText.text, TranslationManager.instance.NPC_BongbaTextList.Take(10));
        PlayerParams player = Player.GetComponent<PlayerParams>();
        player.SetEnemyAttack(100);
        Wait(5.5f);
        // With HPRe 2, for example, the expected curHp is 100 + 2 × 15 = 130.
        Assert.Equal(100 + player.HPRe * 15, player.curHp);
    }

    [Fact]
    public void StageClear()
    {
        Start();
        Travel(1);
        // A single boss kill opens the clear screen with a 10-second auto countdown. It also
        // raises StageLimit1 to 3, which unlocks slot 2, and sets QuestCount5 to 1.
        Kill(Tagged("Boss")[0]);
        Assert.True(UIManager.instance.StageBossClearScreen.activeSelf);
        Assert.Equal("10", StageManager.instance.AutoSec.text);
        Assert.Equal(3, PlayerPrefs.GetInt("StageLimit1"));
        Assert.Equal(1, PlayerPrefs.GetInt("QuestCount5"));
        Assert.True(Slot(2).thisButton.interactable);
        // At 10 seconds the player is still in stage 1, and by 14 seconds the auto advance and its
        // transition have reached stage 2.
        Wait(10f);
        Assert.Equal(1, StageManager.instance.curStageId);
        Wait(4f);
        Assert.Equal(2, StageManager.instance.curStageId);
        Assert.False(UIManager.instance.StageBossClearScreen.activeSelf);
    }

    [Fact]
    public void Timers()
    {
        Start();
        Travel(1);
        // Checks the home-button lock on both sides, at 13.5 and at 14.5 seconds.
        Wait(13.5f);
        Assert.False(StageManager.instance.homeButton.interactable);
        Wait(1f);
        Assert.True(StageManager.instance.homeButton.interactable);
        Assert.Single(Tagged("Boss"));
        // About 59.5 seconds after entry, a second stage boss has spawned and its announcement
        // shows.
        Wait(45f);
        Assert.Equal(2, Tagged("Boss").Length);
        Assert.Equal("스테이지보스가 등장했습니다.", Info);
        Wait(4f);
        // A manual summon while one is pending is refused with a message, and the boss count stays
        // at 2.
        Click("NextStageBossSpon");
        Assert.Equal("보스를 이미 소환중입니다.", Info);
        Assert.Equal(2, Tagged("Boss").Length);
    }

    [Fact]
    public void BossLevel()
    {
        Start();
        Wait(1f);
        // Level 1 shows a reward of 10 and a reset cost of 1100.
        Click("BossLevelOpen");
        Assert.True(BossLevelManager.instance.BossLevelScreen.activeSelf);
        Assert.Equal("1", BossLevelManager.instance.bossLevelText.text);
        Assert.Equal("10", BossLevelManager.instance.bossLevelRewardText.text);
        Assert.Equal("1100", BossLevelManager.instance.bossLevelResetcostText.text);
        Click("WayPoint");
        Wait(2f);
        Assert.Equal(999, StageManager.instance.curStageId);
        // The boss level is stage id 999, and its timer starts just under five minutes.
        Assert.StartsWith("04:5", BossLevelManager.instance.curBossLevelSecText.text);
        Assert.Equal(100, Tagged("Enemy").Length);
        GameObject boss = Tagged("Boss").Single();
        Assert.InRange(boss.GetComponent<PlayerParams>().unitNum, 31, 38);
        // Every enemy dies before the boss, and the boss kill opens the boss-level reward screen
        // rather than the stage clear screen.
        foreach (GameObject enemy in Tagged("Enemy")) Kill(enemy);
        Kill(boss);
        Assert.True(BossLevelManager.instance.BossLevelRewardScreen.activeSelf);
        Assert.Equal("10", BossLevelManager.instance.bossLevelRewardRewardText.text);
        Assert.False(UIManager.instance.StageBossClearScreen.activeSelf);
        // Claiming adds 10 diamonds to a balance that starts at 0 and raises bossLevel to 2. The
        // return to town then falls between 6 and 9 seconds.
        Click("RewardDiaAdd");
        Assert.Equal(10, CostManager.instance.diacost);
        Assert.Equal(2, PlayerPrefs.GetInt("bossLevel"));
        Wait(6f);
        Assert.Equal(999, StageManager.instance.curStageId);
        Wait(3f);
        Assert.Equal(0, StageManager.instance.curStageId);
        // A cooldown stored as 500 to 600 seconds matches a red portal label that starts with
        // "09:" one second later.
        Assert.InRange(PlayerPrefs.GetInt("BossLevelCoolTime"), 500, 600);
        Wait(1f);
        Assert.StartsWith("09:", Tagged("RedPortalText").Single().GetComponent<Text>().text);
    }

    [Fact]
    public void StageButtonsRestInTownAndBossLevel()
    {
        Start();
        Travel(1);
        // Dying in a stage sends the player to town within three seconds. The home button stays
        // hidden there even after 15 seconds.
        Kill(Player);
        Wait(3f);
        Assert.Equal(0, StageManager.instance.curStageId);
        Wait(15f);
        Assert.False(StageManager.instance.homeButton.gameObject.activeSelf);
        // 다녀온 스테이지에 다시 들어가고, 그 보스 카운트다운이 보스레벨에서 끝난다
        Travel(1);
        Assert.Equal(1, StageManager.instance.curStageId);
        // Dying 54 seconds in, just before the second boss, leaves stage 1's countdown to expire
        // while the player is in the boss level. That level must still hide the boss button and
        // hold only its own boss.
        Wait(54f);
        Kill(Player);
        Wait(3f);
        Click("BossLevelOpen");
        Click("WayPoint");
        Wait(3f);
        Assert.Equal(999, StageManager.instance.curStageId);
        Assert.False(StageManager.instance.bossButton.gameObject.activeSelf);
        Assert.Single(Tagged("Boss"));
        Kill(Player);
        Wait(3f);
        Travel(1);
        // After coming back, a full minute in stage 1 again yields two bosses.
        Wait(60f);
        Assert.Equal(2, Tagged("Boss").Length);
    }

    [Fact]
    public void StunnedInBossLevelFindsExitPortalNextTime()
    {
        Start();
        Click("BossLevelOpen");
        Click("WayPoint");
        Wait(2f);
        Kill(Player);
        Wait(3f);
        Assert.Equal(0, StageManager.instance.curStageId);
        // Waiting 600 seconds outlasts the cooldown started by the death. On re-entry, exactly one
        // portal must appear within 1.5 seconds.
        Wait(600f);
        Click("BossLevelOpen");
        Click("WayPoint");
        Wait(1.5f);
        Assert.Equal(999, StageManager.instance.curStageId);
        Assert.Single(Tagged("Portal"));
    }

    [Fact]
    public void BossLevelCooldownAndReset()
    {
        // Level 5 shows a reward of 50 and a reset cost of 1500. With level 1's 10 and 1100, both
        // fit reward = 10 × level and cost = 1000 + 100 × level.
        Start(("TransNum", 1), ("BossLevelCoolTime", 100), ("bossLevel", 5), ("diacost", 1500));
        Click("BossLevelOpen");
        Assert.Equal("50", BossLevelManager.instance.bossLevelRewardText.text);
        Assert.Equal("1500", BossLevelManager.instance.bossLevelResetcostText.text);
        // With 100 seconds of cooldown left, WayPoint is refused with a message, and the player
        // stays in town with the screen open.
        Click("WayPoint");
        Assert.Equal("Should take some time.", Info);
        Wait(3f);
        Assert.Equal(0, StageManager.instance.curStageId);
        Assert.True(BossLevelManager.instance.BossLevelScreen.activeSelf);
        Wait(2f);
        Click("BossLevelResetScreen.SetActive");
        // A reset spends exactly the 1500 diamonds, leaving 0, and drops the level to 1. The next
        // reset is refused and takes nothing.
        Click("ResetBossLevel");
        Assert.Equal(0, CostManager.instance.diacost);
        Assert.Equal(1, PlayerPrefs.GetInt("bossLevel"));
        Assert.Equal("1", BossLevelManager.instance.bossLevelText.text);
        Assert.False(UIManager.instance.BossLevelResetScreen.activeSelf);
        Click("BossLevelResetScreen.SetActive");
        Click("ResetBossLevel");
        Assert.Equal("Not enough diamonds.", Info);
        Assert.Equal(0, CostManager.instance.diacost);
    }

    [Fact]
    public void StageClearCancelAndLastStage()
    {
        Start(("StageLimit1", 31));
        Travel(1);
        Kill(Tagged("Boss")[0]);
        // Cancelling closes the clear screen, and no auto advance follows within 15 seconds.
        Click("AutoNextStageCancle");
        Assert.False(UIManager.instance.StageBossClearScreen.activeSelf);
        Wait(15f);
        Assert.Equal(1, StageManager.instance.curStageId);
        Travel(30);
        // Clearing stage 30, the last one, returns the player to town within 14 seconds. It raises
        // the grade to Hard, shows textInfo[13] and sets StageGradeLimit to 2.
        Kill(Tagged("Boss")[0]);
        Assert.True(UIManager.instance.StageBossClearScreen.activeSelf);
        Wait(14f);
        Assert.Equal(0, StageManager.instance.curStageId);
        Assert.Equal("Hard", StageManager.instance.stageGradeText.text);
        Assert.Equal(TranslationManager.instance.textInfo[13], Info);
        Assert.Equal(2, PlayerPrefs.GetInt("StageGradeLimit"));
    }

    [Fact]
    public void DifficultyBoundsAndTownOnly()
    {
        Start(("StageGrade", 5), ("StageGradeLimit", 6));
        OpenPortal();
        // From grade 5, one step up shows "Infinity - 1" at grade 6. A second step stays at 6
        // because the limit is 6, and six steps down stop at grade 1.
        Click("StageGradeUp");
        Assert.Equal("Infinity - 1", StageManager.instance.stageGradeText.text);
        Click("StageGradeUp");
        Assert.Equal(6, StageManager.instance.stageGrade);
        for (int i = 0; i < 6; i++) Click("StageGradeDown");
        Assert.Equal("Normal", StageManager.instance.stageGradeText.text);
        Assert.Equal(1, StageManager.instance.stageGrade);
        Travel(1);
        Wait(4f);
        // A portal stands in the stage as well, but the grade cannot change there: the request is
        // refused with a message and the grade stays at 1.
        OpenPortal();
        Click("StageGradeUp");
        Assert.Equal("난이도 선택은 마을에서만 가능합니다.", Info);
        Assert.Equal(1, StageManager.instance.stageGrade);
    }
}
