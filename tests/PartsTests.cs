// Skill slots, members, tables, tooltip, small parts and the saved game.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Game
{
    /// <summary>
    /// TransNum 1 gives English text, and skills 0 to 3 sit in slots 0 to 3.
    /// </summary>
    static readonly (string, int)[] English = { ("TransNum", 1), ("SkillManager0", 0), ("SkillManager1", 1), ("SkillManager2", 2), ("SkillManager3", 3) };

    /// <summary>
    /// Extra pairs come after English and PlayerPrefs.SetInt runs in order, so a repeated key such
    /// as "SkillManager0" takes the later value.
    /// </summary>
    static (string, int)[] With(params (string, int)[] more) { return English.Concat(more).ToArray(); }
    static int[] Held() { return SkillManager.instance.Skills.Select(s => s.ID).ToArray(); }
    /// <summary>
    /// FirstOrDefault gives null when no unit has the id, which Members relies on with Assert.Null.
    /// </summary>
    static PlayerParams Unit(int id) { return Tagged("Unit").Select(g => g.GetComponent<PlayerParams>()).FirstOrDefault(p => p.unitNum == id); }
    static AbilityReceive Ability() { return UIManager.instance.UnitAbilityScreen.GetComponent<AbilityReceive>(); }

    /// <summary>
    /// This Until waits the same way as the FieldTests one but collects no damage numbers.
    /// </summary>
    static bool Until(Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += 0.1f) Wait(0.1f);
        return done();
    }

    [Fact]
    public void SkillSlots()
    {
        Start(English);
        Assert.Equal("Blizzard", Find<SkillData>(2).titleText.text);
        Click("SkillData", 0, "thisButton");
        Assert.True(Find<SkillData>(0).LockOn.activeSelf);
        // Locking slot 0 shows its lock icon and saves "Skill_Lock0" as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Skill_Lock0"));

        Click("SkillReset");
        int[] held = Held();
        // The locked slot keeps skill 0, while slots 1 to 3 each get a skill other than the one
        // they held, saved under "SkillManager" plus the slot and shown by that slot's icon.
        Assert.Equal(0, held[0]);
        for (int i = 1; i < 4; i++)
        {
            Assert.NotEqual(i, held[i]);
            Assert.Equal(held[i], PlayerPrefs.GetInt("SkillManager" + i));
            Assert.Equal(held[i], Find<SkillData>(i).id);
        }
        // Of skill ids 0 to 14, a skill button is active only if that id is held.
        for (int id = 0; id < 15; id++)
            Assert.Equal(held.Contains(id), SkillCreate.instance.activeSkills[id].ActiveSkillButton.gameObject.activeSelf);
        // One reset counts 1 for quest 4.
        Assert.Equal(1, QuestManager.instance.List[4].curcount);

        SkillData icon = Find<SkillData>(1);
        Vector3 start = icon.transform.position;
        var pointer = new PointerEventData(EventSystem.current) { position = new Vector2(40, 30) };
        icon.OnBeginDrag(pointer);
        pointer.position = new Vector2(90, 70);
        icon.OnDrag(pointer);
        // During a drag the icon moves by the pointer's delta: (90,70) - (40,30) = (50,40).
        Assert.Equal(start + new Vector3(50, 40, 0), icon.transform.position);
        icon.OnEndDrag(pointer);
        // Ending the drag puts the icon back under slot 1 at the slot's position, with raycasts
        // blocked again.
        Assert.Equal(SkillManager.instance.Skillslots[1].transform, icon.transform.parent);
        Assert.Equal(SkillManager.instance.Skillslots[1].transform.position, icon.transform.position);
        Assert.True(icon.GetComponent<CanvasGroup>().blocksRaycasts);
    }

    [Fact]
    public void RandomSkillsAreNeverHeldTwice()
    {
        Start(("SkillManager0", 3));
        int[] held = Held();
        Assert.Equal(3, held[0]);
        // Only slot 0 was saved, yet all four slots are filled and saved.
        for (int i = 0; i < 4; i++) Assert.Equal(held[i], PlayerPrefs.GetInt("SkillManager" + i));
        for (int n = 0; n < 10; n++)
        {
            Assert.Equal(4, held.Distinct().Count());
            Click("SkillReset");
            // Over ten resets with no locks, the four skills stay distinct and every slot changes
            // each time.
            Assert.All(held.Zip(Held()), p => Assert.NotEqual(p.First, p.Second));
            held = Held();
        }
    }

    [Fact]
    public void ReplaceKeepsLockedSlotsAndSwitchesOffPassive()
    {
        Start(With(("SkillManager0", 13), ("Skill_Lock1", 1), ("Skill_Lock2", 1), ("Skill_Lock3", 1), ("UpgradeManager0", 20)));
        // Skill 13 in slot 0 raises unit 20's attack to 32; replacing it brings attack and row
        // text back to 22.
        Assert.Equal(32, Unit(20).attackMin);
        Click("SkillReset");
        Wait(1);
        Assert.NotEqual(13, Held()[0]);
        Assert.Equal(new[] { 1, 2, 3 }, Held().Skip(1));
        Assert.Equal(22, Unit(20).attackMin);
        Assert.Equal("22", Find<UpgradeData>().attText.text);

        Click("SkillData", 0, "thisButton");
        int[] held = Held();
        Click("SkillReset");
        // With all four slots locked, the reset is refused with a message, the skills stay the
        // same and quest 4 stays at 1.
        Assert.Equal("All skills are locked.", Info);
        Assert.Equal(held, Held());
        Assert.Equal(1, QuestManager.instance.List[4].curcount);
    }

    [Fact]
    public void Members()
    {
        Start(With(("UpgradeManager0", 20), ("Upgrade_Grade0", 2), ("Upgrade_attPlus0", 7), ("Upgrade_hpPlus0", 9), ("Upgrade_hpRe0", 3), ("diacost", 5000)));
        UpgradeData row = Find<UpgradeData>();
        Assert.Equal("Giant", row.nameText.text);
        Assert.Equal("22", row.attText.text);
        Assert.Equal("7", row.plusattText.text);
        // The saved bonuses add to the base: attack 22 + 7 = 29 and hp 100 + 9 = 109, with curHp
        // full.
        Assert.Equal(29, Unit(20).attackMin);
        Assert.Equal(109, Unit(20).maxHp);
        Assert.Equal(109, Unit(20).curHp);

        Click("UpgradeData", 0, "AbilityButton");
        Assert.True(UIManager.instance.UnitAbilityScreen.activeSelf);
        Assert.Equal("D", Ability().gradeText.text);
        // Grade 2 shows as "D" with a cost of 2000 diamonds, so receiving takes 5000 down to 3000.
        Assert.Equal("2000", Ability().costText.text);
        Assert.Contains("Add Attack7", Ability().AbilityText.text);

        Click("ReceiveButton");
        Assert.Equal(3000, PlayerPrefs.GetInt("diacost"));
        // The new attack bonus falls between 0 and 20, is saved, is shown, and is added to unit
        // 20's base of 22.
        Assert.InRange(row.attPlus, 0, 20);
        Assert.Equal(row.attPlus, PlayerPrefs.GetInt("Upgrade_attPlus0"));
        Assert.Equal(row.attPlus.ToString(), Ability().plusattText.text);
        Assert.Equal(22 + row.attPlus, Unit(20).attackMin);

        Click("UpgradeData", 0, "removeThisButton");
        Assert.True(UIManager.instance.UnitOutScreen.activeSelf);
        Click("UnitOut");
        Assert.False(UIManager.instance.UnitOutScreen.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UpgradeManager0"));
        Assert.Empty(UpgradeManager.instance.UpgradeDatas);
        // After removal the slot key is 0, the row list is empty and no unit 20 remains.
        Assert.Null(Unit(20));
    }

    [Fact]
    public void RaisedMonstersJoinMemberSlots()
    {
        // Member slots 1 and 3 hold units 2 and 4, and slot 0 is empty but has a leftover saved
        // attack bonus of 9.
        Start(With(("UpgradeManager1", 2), ("UpgradeManager3", 4), ("Upgrade_attPlus0", 9), ("CurSummonSec", 100), ("CollectionNewMon1", 1), ("CollectionNewMon2", 1), ("CollectionNewMon4", 1)));
        UnitManager.instance.UnitSummon(1);
        Assert.Equal(1, PlayerPrefs.GetInt("UpgradeManager0"));
        Assert.Equal(2, PlayerPrefs.GetInt("Upgrade_Grade0"));
        // Raising unit 1 fills the free slot 0 at grade 2 and resets the attack bonus to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Upgrade_attPlus0"));
        UpgradeData row = UpgradeManager.instance.UpgradeDatas.Last().GetComponent<UpgradeData>();
        Assert.Equal("Squirrel", row.nameText.text);
        Assert.Equal("0", row.plusattText.text);
        Wait(4);
        UnitManager.instance.UnitSummon(2);
        Assert.Equal("The same kind of monster is already in the member slot.", Info);
        Wait(4);
        UnitManager.instance.UnitSummon(3);
        Assert.Equal("Added to member slots!", Info);
        Wait(4);
        UnitManager.instance.UnitSummon(5);
        Assert.Equal("Member slot is full. Exclude existing members or increase slot.", Info);
        // Even with every member slot full, unit 5 is still summoned.
        Assert.NotNull(Unit(5));

        Start();
        // A fresh Start reloads the slots in order with ids 1 to 4, and grade 2 is kept.
        Assert.Equal(new[] { 1, 2, 3, 4 }, UpgradeManager.instance.UpgradeDatas.Select(d => d.GetComponent<UpgradeData>().id));
        Assert.Equal(2, Find<UpgradeData>().ranGrade);
    }

    [Fact]
    public void MemberPlusLevelAndRefusals()
    {
        Start(With(("UpgradeManager0", 20), ("Upgrade_Grade0", 2), ("Upgrade_attPlus0", 7), ("Plus_Level19", 3), ("diacost", 1999)));
        // With "Plus_Level19" 3 the row shows 222, and the unit's attack adds the bonus: 222 + 7 =
        // 229.
        Assert.Equal("222", Find<UpgradeData>().attText.text);
        Assert.Equal(229, Unit(20).attackMin);
        Click("UpgradeData", 0, "AbilityButton");
        Click("ReceiveButton");
        // With 1999 diamonds against a cost of 2000, the reroll is refused and neither diamonds
        // nor the saved bonus change.
        Assert.Equal("Not enough diamonds.", Info);
        Assert.Equal(1999, CostManager.instance.diacost);
        Assert.Equal(7, PlayerPrefs.GetInt("Upgrade_attPlus0"));

        Click("UpgradeData", 0, "removeThisButton");
        Click("UnitOutScreen.CloseScreen");
        // Closing the removal screen keeps the member in place.
        Assert.False(UIManager.instance.UnitOutScreen.activeSelf);
        Assert.Equal(20, PlayerPrefs.GetInt("UpgradeManager0"));
        Assert.NotNull(Unit(20));
    }

    [Fact]
    public void Tables()
    {
        Start(English);
        var units = Find<ItemDatabase>().database;
        Assert.Equal(57, units.Count);
        // 57 unit rows, each with an ID equal to its index; skill 15 does not exist, so ids run 0
        // to 14.
        Assert.All(units, u => Assert.Equal(units.IndexOf(u), u.ID));
        Assert.Equal("Giant", units[20].Title);
        Assert.Equal(22, units[20].Att);
        SkillDatabase skills = Find<SkillDatabase>();
        Assert.Equal("Blizzard", skills.FetchSkillByID(2).Title);
        Assert.Equal(1, skills.FetchSkillByID(2).Level);
        Assert.Null(skills.FetchSkillByID(15));

        Start(("TransNum", 0));
        // TransNum 0 loads the Korean titles for the same rows.
        Assert.Equal("거인", Find<ItemDatabase>().database[20].Title);
        Assert.Equal("눈보라", Find<SkillDatabase>().FetchSkillByID(2).Title);
    }

    [Fact]
    public void Tooltip()
    {
        Start(English);
        Tooltip tip = Engine.Objects.Single(o => o.name == "Tooltip").GetComponent<Tooltip>();
        Assert.False(tip.gameObject.activeSelf);
        tip.Activate(Find<ItemDatabase>().database[20]);
        Assert.True(tip.gameObject.activeSelf);
        // The tooltip shows the red English title, a blank line, the Korean title, then "Power:"
        // with the attack.
        Assert.Equal("<color=#ff0000>Giant</color>\n\n거인\nPower:22", tip.GetComponentInChildren<Text>().text);
        tip.Deactivate();
        Assert.False(tip.gameObject.activeSelf);
    }

    [Fact]
    public void SmallParts()
    {
        Start(("TransNum", 1), ("StageLimit1", 11), ("SkillManager0", 0), ("SkillManager1", 4), ("SkillManager2", 5), ("SkillManager3", 6));
        Tap(0, 5);
        Click("StageScreen.CloseScreen");
        Assert.False(UIManager.instance.StageScreen.activeSelf);
        Tap(3, -2);
        GameObject ring = Find<DragAndDrops>().ring;
        Wait(1.9f);
        // The tap ring stays visible past 1.9 seconds and is gone by 2.1.
        Assert.True(ring.activeSelf);
        Wait(0.2f);
        Assert.False(ring.activeSelf);

        SoundManager sound = SoundManager.instance;
        Travel(1);
        Assert.True(sound.bgmSource.isPlaying);
        Assert.Equal(sound.bgm, sound.bgmSource.clip);
        GameObject portal = Tagged("Portal")[0];
        // Sorting order is the negated y times 10, cut to an int; a portal at y = 1.25 gets -12.
        Assert.Equal(-(int)(portal.transform.position.y * 10), portal.GetComponent<SpriteRenderer>().sortingOrder);

        Wait(35);
        Click("ActiveSkillCreate0");
        Assert.Equal(sound.buttonSound, sound.effectSource.lastPlayed);
        Click("ActiveSkillCreate4");
        Wait(0.1f);
        GameObject meteor = Engine.Objects.First(o => o.name == "Skill4(Clone)" && o.activeSelf);
        Assert.Equal(-(int)(meteor.transform.position.y * 10), meteor.GetComponent<SpriteRenderer>().sortingOrder);
        GameObject knight = Tagged("Unit").First(g => g.name == "GhostKnight(Clone)");
        // The knight, found 0.1 seconds after the cast, is still active 19.5 seconds later and
        // gone half a second after that.
        Wait(19.5f);
        Assert.True(knight.activeSelf);
        Wait(0.5f);
        Assert.False(knight.activeSelf);

        Travel(10);
        // Stage 10 switches the music to bgmDark and keeps it playing.
        Assert.Equal(sound.bgmDark, sound.bgmSource.clip);
        Assert.True(sound.bgmSource.isPlaying);
    }

    [Fact]
    public void SavedGame()
    {
        Start(English);
        Click("SkillData", 0, "thisButton");
        Click("SkillReset");
        int[] held = Held();
        Travel(1);
        Click("AutoButton");
        Assert.True(Until(() => Tagged("Grave").Length > 0, 30));
        Click("AutoButton");
        GameObject grave = Tagged("Grave")[0];
        int id = grave.GetComponent<Grave>().MonNum;
        Tap(grave.transform.position.x, grave.transform.position.y);
        // The quest item at index 10 + id - 1 belongs to the raised monster, and claiming it
        // brings diamonds to 100.
        Click("QuestItem", 10 + id - 1, "thisButton");
        Assert.Equal(100, CostManager.instance.diacost);
        int kills = QuestManager.instance.List[0].curcount;

        Start();
        // After a reload, diamonds, kill count, held skills, the slot 0 lock, the new-monster mark
        // and the claimed quest button all keep their saved state.
        Assert.Equal("100", CostManager.instance.diacostText.text);
        Assert.Equal(kills, QuestManager.instance.List[0].curcount);
        Assert.Equal(held, Held());
        Assert.True(Find<SkillData>(0).LockOn.activeSelf);
        Assert.Equal(1, CollectionManager.instance.List[id - 1].newMon);
        Assert.False(CollectionManager.instance.buttonITems[id - 1].GetComponent<QuestItem>().thisButton.gameObject.activeSelf);
        Assert.Equal("Giant", Find<ItemDatabase>().database[20].Title);
    }
}
