// Money, quests, collection, shop and avatars, and their faults.
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test calls Start with key/value pairs under the same keys it later reads with
/// PlayerPrefs.GetInt. It then acts through Click, Tap, Travel and Wait, and checks manager fields,
/// labels and saved values.
/// </summary>
public class EconomyTests : Game
{
    // 떠 있는 알림 글 (OneDirection)
    static string[] Popups()
    {
        // The text of the first Text under each active object that has a OneDirection component;
        // an empty array means no such notice is showing.
        return Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<OneDirection>() != null)
            .Select(o => o.GetComponentInChildren<Text>().text).ToArray();
    }

    /// <summary>
    /// The tests that count kills expect this one call with 100000 to finish the target;
    /// QuestCount0 going from 299 to 300 depends on it.
    /// </summary>
    static void Kill(GameObject go) { go.GetComponent<PlayerParams>().SetEnemyAttack(100000); }

    // 도감 줄: 퀘스트 10줄 다음에 유닛 1..56
    const int QuestRows = 10;

    [Fact]
    public void Money()
    {
        // Gold for 100 diamonds: the 150 left at 50 is checked in the field, its label and
        // PlayerPrefs. The 10002 gold shows only after the 0.5 s wait, and both notices are gone
        // 1.5 s later.
        Start(("TransNum", 1), ("diacost", 150), ("StageGradeLimit", 1));
        Click("AddGoldBonusText");
        Click("AddGoldBonus");
        Assert.Equal(50, CostManager.instance.diacost);
        Assert.Equal("50", CostManager.instance.diacostText.text);
        Assert.Equal(50, PlayerPrefs.GetInt("diacost"));
        Assert.Contains("Use 100 diamonds.", Popups());
        Wait(0.5f);
        Assert.Equal(10002, CostManager.instance.goldcost);
        Assert.Equal("10002", CostManager.instance.goldcostText.text);
        Assert.Equal(10002, PlayerPrefs.GetInt("goldcost"));
        Assert.Contains("Get 10002 gold.", Popups());
        Wait(1.5f);
        Assert.Empty(Popups());
    }

    [Fact]
    public void NotEnoughDiamonds()
    {
        // With 50 diamonds, both the gold bonus and the boss entry give the same message.
        Start(("TransNum", 1), ("diacost", 50), ("BossLevelCoolTime", 100), ("CollectionNewMon0", 1), ("CollectionRewardYet0", 2));
        Click("AddGoldBonusText");
        Click("AddGoldBonus");
        Assert.Equal("Not enough diamonds.", Info);
        Click("BossLevelOpen");
        Click("WayPoint");
        Assert.Equal("Not enough diamonds.", Info);
        // The message is still there after 3.5 s but gone after 4 s in total, and no gold was paid
        // out in the meantime.
        Wait(3.5f);
        Assert.Equal("Not enough diamonds.", Info);
        Assert.Equal(0, CostManager.instance.goldcost);
        Wait(0.5f);
        Assert.Null(Info);

        // Row QuestRows is the first unit row. Its plus upgrade costs 101, more than the 50 held,
        // so it is refused: the screen closes, Plus_Level0 stays 0 and the diamonds are kept.
        Click("QuestItem", QuestRows, "plusUpButton");
        Assert.Equal("101", CollectionManager.instance.PlusUpgradeScreen.GetComponent<AbilityReceive>().costText.text);
        Click("PlusLevelUp");
        Assert.Equal("Not enough diamonds.", Info);
        Assert.False(CollectionManager.instance.PlusUpgradeScreen.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Plus_Level0"));
        Assert.Equal(50, CostManager.instance.diacost);
    }

    [Fact]
    public void Quests()
    {
        // The kill quest starts one short: its button is off at 299 and on at 300. Claiming it
        // gives 100 diamonds, sets the counter back to 0 and clears the new-quest marker.
        Start(("QuestCount0", 299));
        QuestItem kills = Find<QuestItem>(0);
        Assert.False(kills.thisButton.interactable);
        Assert.False(QuestManager.instance.newButton.activeSelf);
        Travel(1);
        Kill(Tagged("Enemy")[0]);
        Wait(0.1f);
        Assert.Equal(300, PlayerPrefs.GetInt("QuestCount0"));
        Assert.Equal("300", kills.curcount.text);
        Assert.True(kills.thisButton.interactable);
        Assert.True(QuestManager.instance.newButton.activeSelf);
        Click("QuestItem", 0, "thisButton");
        Assert.Equal(100, CostManager.instance.diacost);
        Assert.Equal(0, PlayerPrefs.GetInt("QuestCount0"));
        Assert.False(QuestManager.instance.newButton.activeSelf);
        Assert.True(PlayerPrefs.GetInt("QuestCount8") >= 4);
    }

    [Fact]
    public void QuestCapAndUnfinished()
    {
        // Row 2 stores 100 but shows 30, and claiming it gives 50 diamonds and leaves 20 stored.
        // Row 3 was never started, so claiming it gives nothing.
        Start(("QuestCount0", 899), ("QuestCount2", 100));
        Assert.Equal("30", Find<QuestItem>(2).curcount.text);
        Click("QuestItem", 3, "thisButton");
        Assert.Equal(0, CostManager.instance.diacost);
        Click("QuestItem", 2, "thisButton");
        Assert.Equal(50, CostManager.instance.diacost);
        Assert.Equal(20, PlayerPrefs.GetInt("QuestCount2"));
        Travel(1);
        // Two kills from 899 end at 900, not 901, so the kill counter stops at 900.
        Kill(Tagged("Enemy")[0]);
        Kill(Tagged("Enemy")[0]);
        Assert.Equal(900, PlayerPrefs.GetInt("QuestCount0"));
        Assert.Equal("900", Find<QuestItem>(0).curcount.text);
    }

    [Fact]
    public void Collection()
    {
        // Only one of the 56 unit icons starts without the dark tint (0,0,0,200). Killing a unit-1
        // monster and tapping where it fell lights row QuestRows.
        Start(("diacost", 1), ("CollectionNewMon1", 1), ("CollectionRewardYet1", 1));
        QuestItem row = Find<QuestItem>(QuestRows);
        Assert.Equal(55, Enumerable.Range(QuestRows, 56).Count(i => ((Color32)Find<QuestItem>(i).icon.color).Equals(new Color32(0, 0, 0, 200))));
        Assert.False(row.thisButton.interactable);
        Travel(1);
        Wait(4f);
        GameObject monster = Tagged("Enemy").First(e => e.GetComponent<PlayerParams>().unitNum == 1);
        Vector3 grave = monster.transform.position;
        Kill(monster);
        Tap(grave.x, grave.y);
        Assert.Equal("아주 강력한 몬스터가 소환되었습니다. 도감을 확인해서 보상을 받으세요", Info);
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)row.icon.color);
        Assert.True(CollectionManager.instance.newButton.activeSelf);
        Click("QuestItem", QuestRows, "thisButton");
        // The claim gives 100 on top of the 1 held, making 101, and moves the next row's price
        // label to 200.
        Assert.Equal(101, CostManager.instance.diacost);
        Assert.Equal("200", Find<QuestItem>(QuestRows + 1).cost.text);
        Assert.Equal(2, PlayerPrefs.GetInt("CollectionCount"));
        Assert.True(CollectionManager.instance.newButton.activeSelf);
        // A second claim on the same row makes Click throw ArgumentException and pays nothing.
        Assert.Throws<System.ArgumentException>(() => Click("QuestItem", QuestRows, "thisButton"));
        Assert.Equal(101, CostManager.instance.diacost);
        Click("QuestItem", QuestRows + 1, "thisButton");
        Assert.Equal(301, CostManager.instance.diacost);
        Assert.False(CollectionManager.instance.newButton.activeSelf);

        PlayerParams unit = Tagged("Unit").Single().GetComponent<PlayerParams>();
        int attack = unit.attackMin;
        Click("QuestItem", QuestRows, "plusUpButton");
        // The plus upgrade costs 101, so 301 − 101 = 200, and it adds 100 to the live unit's
        // attackMin.
        Click("PlusLevelUp");
        Wait(0.5f);
        Assert.Equal(200, CostManager.instance.diacost);
        Assert.Equal(2, PlayerPrefs.GetInt("Plus_Level0"));
        Assert.Equal(attack + 100, unit.attackMin);
    }

    [Fact]
    public void PlusUpgradeRaisesMember()
    {
        // 101 diamonds is exactly the plus-upgrade price. The member's curAtt rises by 100 and the
        // unit's maxHp by 200, and curAtt still shows the raise after a restart.
        Start(("diacost", 101), ("UpgradeManager0", 1), ("CollectionNewMon0", 1), ("CollectionRewardYet0", 2));
        UpgradeData member = Find<UpgradeData>(0);
        int att = member.curAtt;
        PlayerParams unit = Tagged("Unit").Single().GetComponent<PlayerParams>();
        int hp = unit.maxHp;
        Click("QuestItem", QuestRows, "plusUpButton");
        Click("PlusLevelUp");
        Wait(0.5f);
        Assert.Equal(att + 100, member.curAtt);
        Assert.Equal(hp + 200, unit.maxHp);
        Start();
        Assert.Equal(att + 100, Find<UpgradeData>(0).curAtt);
    }

    [Fact]
    public void Shop()
    {
        Start();
        Wait(1f);
        Click("AddGoldBonusText");
        // The watched ad starts a five-minute cooldown, and after 2 s the label shows 04:58.
        Click("SummonBonusAD");
        Assert.True(CashShopManager.instance.summonBonusIcon.activeSelf);
        Assert.Equal("05:00", CashShopManager.instance.summonSecText.text);
        Assert.False(CashShopManager.instance.summonBonusButton.interactable);
        Wait(2f);
        Assert.Equal("04:58", CashShopManager.instance.summonSecText.text);

        Click("Dia1000");
        // Before SetPaid(true) neither purchase changes the 0 diamonds. Once paid, Dia1000 gives
        // 1000 and unlocks player 3, and OneChance adds 100, unlocks player 2 and then turns its
        // own button off.
        Click("OneChance");
        Assert.Equal(0, CostManager.instance.diacost);
        Store.SetPaid(true);
        Click("Dia1000");
        Assert.Equal(1000, CostManager.instance.diacost);
        Assert.Equal(1, PlayerPrefs.GetInt("Player03On"));
        Assert.True(UnitManager.instance.player03Button.interactable);
        Click("OneChance");
        Assert.Equal(1100, CostManager.instance.diacost);
        Assert.Equal(1, PlayerPrefs.GetInt("ADPass"));
        Assert.True(UnitManager.instance.player02Button.interactable);
        Assert.False(CashShopManager.instance.oneChanceButton.interactable);
    }

    [Fact]
    public void SummonBonusAfterRestart()
    {
        // A saved 3 s of cooldown resumes on start and is over within the 2.5 s wait.
        Start(("CurSummonSec", 3));
        Assert.True(CashShopManager.instance.summonBonusIcon.activeSelf);
        Assert.False(CashShopManager.instance.summonBonusButton.interactable);
        Wait(2.5f);
        Assert.False(CashShopManager.instance.summonBonusIcon.activeSelf);
        Assert.True(CashShopManager.instance.summonBonusButton.interactable);
    }

    [Fact]
    public void Avatars()
    {
        // Player 2 is locked, so its click keeps unit 1 and leaves the screen open. Switching to
        // player 3 keeps the HP lost to the 50 damage, saves CurPlayerNum 3 and survives a
        // restart.
        Start(("Player03On", 1));
        PlayerParams before = Player.GetComponent<PlayerParams>();
        before.SetEnemyAttack(50);
        Click("AvatarSelectScreenOpen");
        Click("AvatarPlayer02");
        Assert.Equal(1, Player.GetComponent<PlayerFSM>().UnitNum);
        Assert.True(UIManager.instance.AvatarSelectScreen.activeSelf);
        Click("AvatarPlayer03");
        Assert.Equal(3, Player.GetComponent<PlayerFSM>().UnitNum);
        PlayerParams after = Player.GetComponent<PlayerParams>();
        Assert.Equal(before.curHp, after.curHp);
        Assert.Equal(before.maxHp, after.maxHp);
        Assert.Equal(before.attackMin, after.attackMin);
        Assert.Equal(3, PlayerPrefs.GetInt("CurPlayerNum"));
        Assert.False(UIManager.instance.AvatarSelectScreen.activeSelf);
        Start();
        Assert.Equal(3, Player.GetComponent<PlayerFSM>().UnitNum);
    }
}
