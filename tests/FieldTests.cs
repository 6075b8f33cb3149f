// Auto play, touch, fights, active skills, buffs and passive skills.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FieldTests : Game
{
    /// <summary>
    /// Holds the text of every damage popup seen while Until runs. xUnit builds a new instance for
    /// each test, so the set starts empty per test and keeps growing across all Until calls within
    /// it. Fights and ActiveSkills check it afterwards for exact values such as "10" or "22".
    /// </summary>
    readonly HashSet<string> numbers = new HashSet<string>();

    // 0.1초씩 기다리며 보이는 데미지 숫자를 모은다
    bool Until(Func<bool> done, float seconds)
    {
        // The condition is checked before each 0.1-second step, so a condition that is already
        // true costs no game time, and a false one runs at most about seconds / 0.1 steps.
        for (float t = 0; t < seconds && !done(); t += 0.1f)
        {
            Wait(0.1f);
            // Only clones named "Damage(Clone)" that are active in the hierarchy are sampled, once
            // per step, so a popup that appears and vanishes between two samples is never
            // recorded.
            foreach (GameObject go in Engine.Objects.Where(o => o.name == "Damage(Clone)" && o.activeInHierarchy))
                numbers.Add(go.GetComponentInChildren<Text>().text);
        }
        // done() is read once more after the loop, so a condition that became true during the
        // final wait still counts as met.
        return done();
    }

    static float Dist(GameObject go) { return Vector3.Distance(go.transform.position, Player.transform.position); }
    /// <summary>
    /// Enemies and bosses are ranked together by distance to the player; First throws if neither
    /// tag has any object.
    /// </summary>
    static GameObject Nearest() { return Tagged("Enemy").Concat(Tagged("Boss")).OrderBy(Dist).First(); }
    /// <summary>
    /// Unlike the PartsTests version, this uses First, so a missing unit number throws instead of
    /// giving null.
    /// </summary>
    static PlayerParams Unit(int id) { return Tagged("Unit").Select(g => g.GetComponent<PlayerParams>()).First(p => p.unitNum == id); }
    static UpgradeData Row() { return Find<UpgradeData>(); }
    /// <summary>
    /// Each channel is scaled from 0..1 to 0..255 and rounded, so white with zero alpha,
    /// Color(1,1,1,0), becomes "255,255,255,0".
    /// </summary>
    static string Rgba(Color c) { return string.Join(",", new[] { c.r, c.g, c.b, c.a }.Select(v => Mathf.Round(v * 255))); }
    /// <summary>
    /// activeSkills is indexed by skill id, not by slot, so Skill(3) is skill 3 wherever it sits.
    /// </summary>
    static SkillCreate.ActiveSkillList Skill(int id) { return SkillCreate.instance.activeSkills[id]; }

    [Fact]
    public void AutoPlay()
    {
        Start();
        Travel(1);
        Click("AutoButton");
        Assert.True(Player.GetComponent<PlayerFSM>().autoPlay);
        Assert.Equal("255,218,189,255", Rgba(UnitManager.instance.autoImage01.color));
        Assert.Equal("255,255,255,255", Rgba(UnitManager.instance.autoText.color));
        GameObject target = Nearest();
        // The target must start more than 5 units away, and after one second of auto play the gap
        // must shrink by over 2, which shows the player walks toward it without any tap.
        float far = Dist(target);
        Assert.True(far > 5);
        Wait(1);
        Assert.True(Dist(target) < far - 2);
        Assert.True(Until(() => !target.activeSelf, 20));
        Assert.NotEmpty(Tagged("Grave"));
        Click("AutoButton");
        Assert.False(Player.GetComponent<PlayerFSM>().autoPlay);
        // The off colours differ from the on colours in alpha: the image goes fully transparent
        // and the text drops to 170.
        Assert.Equal("255,255,255,0", Rgba(UnitManager.instance.autoImage01.color));
        Assert.Equal("255,255,255,170", Rgba(UnitManager.instance.autoText.color));
    }

    [Fact]
    public void Touch()
    {
        // TransNum 1 selects English text; Tables shows TransNum 0 giving the Korean titles.
        Start(("TransNum", 1));
        Tap(3, -2);
        GameObject ring = Find<DragAndDrops>().ring;
        Assert.True(ring.activeSelf);
        // The cast to Vector2 drops z, so only the x and y of the ring are compared with the tap
        // point.
        Assert.Equal(new Vector2(3, -2), (Vector2)ring.transform.position);
        Wait(2);
        Assert.True(Vector3.Distance(new Vector3(3, -2, 0), Player.transform.position) < 0.01f);

        // A press held for 0.1 seconds at (0, 5) and then released is what opens the stage screen
        // here.
        Engine.SetMouse(new Vector2(0, 5), true);
        Wait(0.1f);
        Engine.SetMouse(new Vector2(0, 5), false);
        Assert.True(UIManager.instance.StageScreen.activeSelf);
        Click("StageData", 1, "thisButton");
        Wait(3);
        GameObject chest = Tagged("EventChest")[0];
        Tap(chest.transform.position.x, chest.transform.position.y);
        Assert.True(chest.GetComponent<EventUnit>().chestScreen.activeSelf);
        GameObject pig = Tagged("EventPig")[0];
        Tap(pig.transform.position.x, pig.transform.position.y);
        // Tapping the pig event sets the saved "goldcost" to exactly 10.
        Assert.Equal(10, PlayerPrefs.GetInt("goldcost"));

        // Auto play runs only until the first grave exists and is then switched off, so the player
        // does not wander off before the grave is tapped.
        Click("AutoButton");
        Assert.True(Until(() => Tagged("Grave").Length > 0, 30));
        Click("AutoButton");
        GameObject grave = Tagged("Grave")[0];
        // MonNum is used as a unit number: after the tap, the unit with that number is no longer
        // an enemy. Quest 1 counts one more, and the collection key is zero-based, so MonNum 4
        // sets "CollectionNewMon3".
        int id = grave.GetComponent<Grave>().MonNum;
        int summons = QuestManager.instance.List[1].curcount;
        Tap(grave.transform.position.x, grave.transform.position.y);
        Assert.False(grave.activeSelf);
        Assert.False(Unit(id).enemy);
        Assert.Equal(summons + 1, QuestManager.instance.List[1].curcount);
        Assert.Equal(1, PlayerPrefs.GetInt("CollectionNewMon" + (id - 1)));
    }

    [Fact]
    public void Fights()
    {
        // UpgradeManager0 20 puts unit 20 (Giant, attack 22 in Tables) in member slot 0, and
        // skills 0 to 3 fill the four skill slots in order.
        Start(("UpgradeManager0", 20), ("SkillManager0", 0), ("SkillManager1", 1), ("SkillManager2", 2), ("SkillManager3", 3));
        Travel(1);
        GameObject target = Nearest();
        Vector3 at = Player.transform.position;
        Assert.True(Dist(target) > 5);
        Wait(3);
        // Without auto play or a tap, the player stays exactly in place for 3 seconds even with an
        // enemy more than 5 units away.
        Assert.Equal(at, Player.transform.position);

        // The tap lands 2.5 units to the right of the target, and the fight then runs until the
        // target is inactive.
        Tap(target.transform.position.x + 2.5f, target.transform.position.y);
        int unitNum = target.GetComponent<PlayerParams>().unitNum;
        Assert.True(Until(() => !target.activeSelf, 20));
        // The position is read from the target after it was deactivated; the grave must sit
        // exactly there and carry the target's unit number.
        Assert.Contains(Tagged("Grave"), g => g.transform.position == target.transform.position && g.GetComponent<Grave>().MonNum == unitNum);
        Assert.Equal(1, PlayerPrefs.GetInt("QuestCount0"));
        // Both "10" and "22" must have shown as damage; 22 matches unit 20's attack.
        Assert.Contains("10", numbers);
        Assert.Contains("22", numbers);
    }

    [Fact]
    public void StunnedPlayerGoesHomeAndFaintedUnitGetsUp()
    {
        Start(("TransNum", 1), ("StageLimit1", 31), ("UpgradeManager0", 1));
        Travel(30);
        Click("AutoButton");
        PlayerParams unit = Unit(1);
        // Unit 1 must reach 0 hp first, and the stun message must follow within another 10
        // seconds.
        Assert.True(Until(() => unit.curHp == 0, 10));
        Assert.True(Until(() => Info == "The player is stunned. Go back to town.", 10));
        Assert.Equal(200, Player.GetComponent<PlayerParams>().curHp);
        Wait(3);
        // Three seconds after the message the stage id is 0, while the fainted unit stays active
        // at 0 hp and then climbs back to exactly 40 within 10 seconds.
        Assert.Equal(0, StageManager.instance.curStageId);
        Assert.Equal(0, unit.curHp);
        Assert.True(unit.gameObject.activeSelf);
        Assert.True(Until(() => unit.curHp == 40, 10));
    }

    [Fact]
    public void ActiveSkills()
    {
        Start(("TransNum", 1), ("SkillManager0", 3), ("SkillManager1", 0), ("SkillManager2", 1), ("SkillManager3", 2));
        Wait(29);
        Travel(1);
        GameObject target = Nearest();
        Tap(target.transform.position.x + 2.5f, target.transform.position.y);
        Assert.True(Until(() => Player.GetComponent<PlayerFSM>().curEnemy != null, 5));

        int mp = SummonManager.instance.curMp;
        Assert.Equal(100, mp);
        Click("ActiveSkillCreate3");
        // Skill 3 costs 10 mana; the range also accepts 9, allowing for one point regained in the
        // same step.
        Assert.InRange(SummonManager.instance.curMp, mp - 10, mp - 9);
        Assert.False(Skill(3).ActiveSkillButton.interactable);
        Wait(1);
        // One second after the cast the timer reads "00:19", which fits the 20-second cooldown of
        // skill 3 seen in CooldownCutShortensEveryCooldown.
        Assert.Equal("00:19", Skill(3).ActiveSkillText.text);
        Assert.True(Until(() => numbers.Contains("30"), 0.5f));

        Click("ActiveSkillCreate0");
        Click("ActiveSkillCreate1");
        GameObject knight = Tagged("Unit").First(g => g.name == "GhostKnight(Clone)");
        // The summoned knight appears within 2.2 units of the player with attackMin 20, and the
        // Skill1 clone with attackMin 10.
        Assert.True(Dist(knight) < 2.2f);
        Assert.Equal(20, knight.GetComponent<PlayerParams>().attackMin);
        GameObject bubble = Tagged("Unit").First(g => g.name == "Skill1(Clone)");
        Assert.Equal(10, bubble.GetComponent<PlayerParams>().attackMin);
        mp = SummonManager.instance.curMp;
        Wait(3);
        // Mana regained over 3 seconds is exactly 3.
        Assert.Equal(mp + 3, SummonManager.instance.curMp);
    }

    [Fact]
    public void FrozenMonsterStandsStill()
    {
        Start(("SkillManager0", 2), ("SkillManager1", 0), ("SkillManager2", 1), ("SkillManager3", 3));
        Travel(1);
        // The first cast of skill 2 comes 22 seconds after travel, and the second cast below
        // follows 26 seconds after it.
        Wait(22);
        Click("ActiveSkillCreate2");
        Wait(26);
        GameObject target = Nearest();
        // Tapping 2.5 units above the target makes the player walk in until within 1.3 units of
        // it.
        Tap(target.transform.position.x, target.transform.position.y + 2.5f);
        Assert.True(Until(() => Dist(target) < 1.3f, 10));
        PlayerParams monster = target.GetComponent<PlayerParams>();
        int hp = monster.curHp;
        Click("ActiveSkillCreate2");
        // The second cast must take exactly 15 hp off the monster within one second.
        Assert.True(Until(() => monster.curHp == hp - 15, 1));
        Vector3 at = target.transform.position;
        Tap(Player.transform.position.x, Player.transform.position.y + 4);
        Wait(1.3f);
        // After the player walks 4 units up, the gap exceeds 3 while the monster's position is
        // unchanged to the exact vector, so the frozen monster has not moved.
        Assert.True(Dist(target) > 3);
        Assert.Equal(at, target.transform.position);
    }

    [Fact]
    public void SkillsRefusedWithoutMana()
    {
        Start(("TransNum", 1), ("SkillManager0", 3), ("SkillManager1", 5), ("SkillManager2", 0), ("SkillManager3", 1), ("UpgradeManager0", 20));
        Wait(60);
        // Mana is forced to 10 and forced again after the 4-second wait, because it regains about
        // 1 per second, as ActiveSkills shows.
        SummonManager.instance.curMp = 10;
        Click("ActiveSkillCreate3");
        Assert.Equal("Not enough mana.", Info);
        Wait(4);
        SummonManager.instance.curMp = 10;
        Click("BuffSkillCreate5");
        Assert.Equal("Not enough mana.", Info);
        // Both refused skills leave mana at 10, or 11 after one regained point, and their buttons
        // remain usable.
        Assert.InRange(SummonManager.instance.curMp, 10, 11);
        Assert.True(Skill(3).ActiveSkillButton.interactable);
        Assert.True(Skill(5).ActiveSkillButton.interactable);
        // A refused buff must not change unit 20's base attack of 22.
        Assert.Equal(22, Unit(20).attackMin);
    }

    [Fact]
    public void Buffs()
    {
        Start(("SkillManager0", 5), ("SkillManager1", 7), ("SkillManager2", 8), ("SkillManager3", 9), ("UpgradeManager0", 20));
        Wait(60);
        PlayerParams unit = Unit(20);
        Click("BuffSkillCreate5");
        // Buff 5 raises attack from 22 to 32, updates the member row text, and parents an active
        // "Buff(Clone)" to the unit.
        Assert.Equal(32, unit.attackMin);
        Assert.Equal("32", Row().attText.text);
        Assert.Contains(Engine.Objects, o => o.name == "Buff(Clone)" && o.activeSelf && o.transform.parent == unit.transform);

        Click("BuffSkillCreate7");
        // Buff 7 doubles maxHp from 100 to 200 but leaves curHp at 100.
        Assert.Equal(200, unit.maxHp);
        Assert.Equal(32, unit.attackMin);
        Assert.Equal("200", Row().hpText.text);
        Assert.Equal(100, unit.curHp);
        Click("BuffSkillCreate8");
        // Buff 8 heals 50 at once (100 to 150) and reaches the new maximum of 200 within 1.05
        // seconds.
        Assert.Equal(150, unit.curHp);
        Wait(1.05f);
        Assert.Equal(200, unit.curHp);
        unit.SetEnemyAttack(150);
        Click("BuffSkillCreate9");
        // After SetEnemyAttack(150) followed by buff 9, hp still reads 200.
        Assert.Equal(200, unit.curHp);

        Wait(60);
        // Sixty seconds later all buffs have run out: attack and maxHp are back to 22 and 100, the
        // row texts match, and no active "Buff(Clone)" remains.
        Assert.Equal(22, unit.attackMin);
        Assert.Equal(100, unit.maxHp);
        Assert.Equal("22", Row().attText.text);
        Assert.Equal("100", Row().hpText.text);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Buff(Clone)" && o.activeSelf);
    }

    [Fact]
    public void PassiveSkills()
    {
        Start(("SkillManager0", 10), ("SkillManager1", 11), ("SkillManager2", 13), ("SkillManager3", 14), ("UpgradeManager0", 20));
        PlayerParams unit = Unit(20);
        // Passives apply at scene start with no wait: attack 22 to 32, maxHp 100 to 150, HPRe 5
        // and move speed bonus 1.
        Assert.Equal(32, unit.attackMin);
        Assert.Equal(150, unit.maxHp);
        Assert.Equal(5, unit.HPRe);
        Assert.Equal(1, unit.GetComponent<UnitFSM>().moveSkillPlusSpeed);
        Assert.Equal("32", Row().attText.text);
        Assert.Equal("150", Row().hpText.text);
    }

    [Fact]
    public void BuffsLeaveTheMovePassive()
    {
        Start(("SkillManager0", 10), ("SkillManager1", 5), ("UpgradeManager0", 20));
        Wait(60);
        UnitFSM unit = Unit(20).GetComponent<UnitFSM>();
        Click("BuffSkillCreate5");
        // The move passive bonus must survive both the start and the end of buff 5.
        Assert.Equal(1, unit.moveSkillPlusSpeed);
        Wait(60);
        Assert.Equal(1, unit.moveSkillPlusSpeed);
    }

    [Fact]
    public void RaisedUnitsGetPlusLevelAndHeldPassives()
    {
        Start(("SkillManager0", 0), ("SkillManager1", 13), ("SkillManager2", 14), ("SkillManager3", 1), ("Plus_Level0", 3));
        Wait(30);
        Click("ActiveSkillCreate0");
        GameObject knight = Tagged("Unit").First(g => g.name == "GhostKnight(Clone)");
        // With passive 13 held, the knight's attackMin is 30, against 20 without it in
        // ActiveSkills.
        Assert.Equal(30, knight.GetComponent<PlayerParams>().attackMin);
        // 둘째는 같은 종류라 맴버 슬롯에 못 들어간다
        UnitManager.instance.UnitSummon(1);
        Wait(0.1f);
        UnitManager.instance.UnitSummon(1);
        // Both raised units with number 1 exist, including the one refused a member slot.
        PlayerParams[] raised = Tagged("Unit").Select(g => g.GetComponent<PlayerParams>()).Where(p => p.unitNum == 1).ToArray();
        Assert.Equal(2, raised.Length);
        // Each raised unit starts at full health: curHp 490 equals the maxHp sum 40 + 400 + 50.
        Assert.All(raised, unit => Assert.Equal((5 + 200 + 10, 40 + 400 + 50, 490), (unit.attackMin, unit.maxHp, unit.curHp)));
    }

    [Fact]
    public void CooldownCutShortensEveryCooldown()
    {
        Start(("SkillManager0", 3), ("SkillManager1", 12), ("SkillManager2", 5), ("SkillManager3", 0));
        // Skill 3 has a normal maximum of 20 seconds, yet with skill 12 held it becomes usable
        // between 14 and 15 seconds after start; skill 0 is ready by 25 seconds.
        Wait(14);
        Assert.False(Skill(3).ActiveSkillButton.interactable);
        Wait(1);
        Assert.True(Skill(3).ActiveSkillButton.interactable);
        Assert.False(Skill(0).ActiveSkillButton.interactable);
        Wait(10);
        Assert.True(Skill(0).ActiveSkillButton.interactable);
        // 패시브를 바꾸면 줄었던 쿨타임이 돌아온다
        foreach (int slot in new[] { 0, 2, 3 }) Click("SkillData", slot, "thisButton");
        Click("SkillReset");
        Assert.Equal(new[] { 20, 60, 30 }, new[] { 3, 5, 0 }.Select(id => Skill(id).ActiveSkillCoolCountMax));
    }
}
