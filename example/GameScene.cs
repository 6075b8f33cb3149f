// The scene "Start", built in code: the objects, prefabs, data and buttons that the game's scene file would hold.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in one pass through Build. Every helper below reads the three static
/// fields, so Build sets them before it calls any helper.
/// </summary>
public static class GameScene
{
    public const string Name = "Start";

    /// <summary>
    /// This is the root of all UI. Screens, buttons and the placeholders that Ui makes all hang
    /// under it.
    /// </summary>
    static GameObject canvas;
    /// <summary>
    /// This is the holder for every template that Prefab makes. Because the holder is inactive, its
    /// templates are never activeInHierarchy, so the lookups in Host, which skip inactive objects,
    /// never find them.
    /// </summary>
    static GameObject prefabs;
    /// <summary>
    /// This collects every object that Screen makes. Near the end of Build, each one gets a Close
    /// component and its own close button.
    /// </summary>
    static List<GameObject> screens;

    public static void Register()
    {
        // Program loads the scene through the same Name constant, so Build runs when the scene
        // loads.
        Engine.RegisterScene(Name, Build);
    }

    public static void Build()
    {
        canvas = new GameObject("Canvas");
        prefabs = new GameObject("Prefabs");
        // Prefabs is deactivated before anything is parented to it. From then on, each template is
        // inactive in the hierarchy from the moment Prefab creates it.
        prefabs.SetActive(false);
        screens = new List<GameObject>();

        // Unity의 스크립트 실행 순서: 번역, 유닛 표, 스킬 표, 스킬 매니저, 스킬 생성, 나머지
        TranslationManager translation = Manager<TranslationManager>();
        ItemDatabase itembase = Manager<ItemDatabase>();
        // Units goes on the same object as ItemDatabase because ItemDatabase.Start finds it with
        // GetComponent. Without it, ItemDatabase would build no items.
        itembase.gameObject.AddComponent<Units>();
        SkillDatabase skillbase = Manager<SkillDatabase>();
        // Skills is placed beside SkillDatabase on one object, following the same pairing as Units
        // and ItemDatabase.
        skillbase.gameObject.AddComponent<Skills>();
        SkillManager skillManager = Manager<SkillManager>();
        SkillCreate skillCreate = Manager<SkillCreate>();
        CostManager cost = Manager<CostManager>();
        SoundManager sound = Manager<SoundManager>();
        UIManager ui = Manager<UIManager>();
        // ADManager and TutorialManager are created without keeping a reference because Build sets
        // none of their fields.
        Manager<ADManager>();
        Manager<TutorialManager>();
        QuestManager quest = Manager<QuestManager>();
        CollectionManager collection = Manager<CollectionManager>();
        SummonManager summon = Manager<SummonManager>();
        MonsterManager monster = Manager<MonsterManager>();
        CashShopManager cash = Manager<CashShopManager>();
        UnitManager unit = Manager<UnitManager>();
        UpgradeManager upgrade = Manager<UpgradeManager>();
        StageManager stage = Manager<StageManager>();
        BossLevelManager bossLevel = Manager<BossLevelManager>();
        DragAndDrops drag = Manager<DragAndDrops>();

        // Unity's Camera.main looks for the tag MainCamera, so this camera is the one that lookup
        // returns.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        // The EventSystem is written into DragAndDrops' non-public field eventSystem by
        // reflection. If that field is renamed, GetField returns null and the SetValue call
        // throws.
        drag.GetType().GetField("eventSystem", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(drag, new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>());
        Text(new GameObject("Tooltip").AddComponent<Tooltip>().gameObject, "Text");
        new GameObject("Inventory").AddComponent<Inventory>().gameObject.AddComponent<Slot>();

        // 프리팹
        GameObject[] avatars = new GameObject[4];
        // Makes four avatar templates, Avatar1 to Avatar4. Each gets PlayerFSM.UnitNum 1 to 4 and
        // fighter stats of attack 10, HP 200 and HP regeneration 5.
        for (int i = 0; i < 4; i++)
        {
            avatars[i] = Fighter("Avatar" + (i + 1), "Player", 10, 200, 5);
            avatars[i].AddComponent<PlayerFSM>().UnitNum = i + 1;
        }
        // Only Avatar1 is instantiated into play. All four templates stay referenced by
        // UnitManager further down.
        UnityEngine.Object.Instantiate(avatars[0]);

        // There are 56 pools indexed by id minus one, so unit 1 lands in Units[0] and unit 56 in
        // Units[55]. MonsterManager.MonsterMake uses the same offset when it turns these units
        // into monsters.
        summon.Units = new ObjectPooler[56];
        for (int id = 1; id <= 56; id++)
        {
            GameObject go = Fighter("Unit" + id, "Unit", 10, 100, 1);
            go.GetComponent<PlayerParams>().unitNum = id;
            go.AddComponent<UnitFSM>();
            summon.Units[id - 1] = Pool(go);
        }
        // The ghost knight shares the Unit tag and UnitFSM with the regular units, but it has no
        // HP regeneration, and Destroyself is added to it.
        GameObject knight = Fighter("GhostKnight", "Unit", 10, 100, 0);
        knight.AddComponent<UnitFSM>();
        knight.AddComponent<Destroyself>();
        summon.ghostKnight = Pool(knight);
        summon.itembase = itembase;
        summon.slotCount = 4;
        summon.maxMp = 100;
        summon.curMp = 100;
        summon.mpRe = 1;
        summon.summonTime = 20;

        // The Popup and Damage templates each get a child Text named "Text" and a OneDirection
        // component. Host.Popups finds floating text through exactly that pair.
        GameObject popup = Prefab("Popup");
        popup.AddComponent<OneDirection>();
        Text(popup, "Text");
        cost.diaUpScreenObj = Pool(popup);
        GameObject damage = Prefab("Damage");
        damage.AddComponent<OneDirection>();
        Text(damage, "Text");
        // One Damage template backs four separate pools. The player, enemy, heal and godTier
        // numbers are therefore all built from the same object.
        unit.demagePlayer = Pool(damage);
        unit.demageEnemy = Pool(damage);
        unit.demageHeal = Pool(damage);
        unit.godTier = Pool(damage);
        // Field gives the grave a non-trigger collider of radius 0.5. Unity only sends OnMouseDown
        // to objects with a collider, and Grave relies on that for its touch.
        GameObject grave = Field(Prefab("Grave", "Grave"), 0.5f, false);
        grave.AddComponent<Grave>();
        unit.Grave = Pool(grave);
        // One portal template feeds two pools, one for StageManager and one for BossLevelManager.
        GameObject portal = PortalObject(Prefab("Portal"));
        stage.portalObj = Pool(portal);
        bossLevel.portalObj = Pool(portal);
        // ChestScreen is made with Screen, so it starts hidden and receives a close button.
        // EventUnit.OpenUI on the chest shows it.
        GameObject chestScreen = Screen("ChestScreen");
        GameObject chest = Field(Prefab("Chest", "EventChest"), 0.5f, false);
        chest.AddComponent<EventUnit>().chestScreen = chestScreen;
        stage.chestObj = Pool(chest);
        GameObject pig = Field(Prefab("Pig", "EventPig"), 0.5f, false);
        pig.AddComponent<EventHamjel>();
        monster.eventPig = Pool(pig);

        // 배경: 0은 마을 (NPC와 포탈)
        stage.stageObjs = new ObjectPooler[11];
        for (int i = 0; i < stage.stageObjs.Length; i++)
        {
            GameObject bg = Prefab("Background" + i, "BG");
            // Only the town background gets an NPCManager, a town portal and the boss level
            // countdown text.
            if (i == 0)
            {
                NPCManager npc = bg.AddComponent<NPCManager>();
                // "newButton" is passed as hidden, so if that NPCManager field is an unset
                // GameObject, it starts switched off.
                Ui(npc, bg, "newButton");
                GameObject townPortal = PortalObject(new GameObject("TownPortal"));
                townPortal.transform.SetParent(bg.transform);
                // The town portal sits at local (0, 5), and its text is placed at (1.5, 5), just
                // to its right.
                townPortal.transform.localPosition = new Vector3(0f, 5f, 0f);
                // 보스 레벨 입장 대기 시간 (BossLevelManager가 태그로 찾는다)
                GameObject portalText = Text(bg, "RedPortalText").gameObject;
                // The tag is set on the Text's object after creation, because the Text helper
                // gives it no tag.
                portalText.tag = "RedPortalText";
                portalText.transform.localPosition = new Vector3(1.5f, 5f, 0f);
            }
            stage.stageObjs[i] = Pool(bg);
        }
        // The boss level has its own background pool, separate from the 11 stage backgrounds.
        bossLevel.BossLevelBG = Pool(Prefab("BossLevelBackground", "BG"));

        // 스테이지: 0은 마을, 각 스테이지는 배경, 몬스터 둘, 보스
        stage.stages = new StageManager.StageClass[31];
        for (int i = 0; i < 31; i++)
        {
            StageManager.StageClass s = new StageManager.StageClass();
            // Worked example: stages 1 to 3 use background 1, stages 4 to 6 use background 2, and
            // stage 30 gives 1 + 29 / 3 = 10, which is the last stageObjs index.
            s.stageObjId = i == 0 ? 0 : 1 + (i - 1) / 3;
            // Stage 5 spawns 4 of monster 5 and 3 of monster 6. Stage 30 uses monsters 30 and 31
            // and boss 32, all inside the 56 unit pools.
            s.monsters = i == 0 ? new StageManager.StageClass.Monster[0] : new[]
            {
                new StageManager.StageClass.Monster { monsterId = i, monsterAmount = 4 },
                new StageManager.StageClass.Monster { monsterId = i + 1, monsterAmount = 3 },
            };
            // The boss id is stage plus two for every stage, stage 0 included, which gets boss 2.
            s.bossId = i + 2;
            stage.stages[i] = s;
        }
        // Index 0 is an empty name, and indexes 1 to 7 name the grades.
        stage.StageGradeName = new[] { "", "Normal", "Hard", "Hell", "Nightmare", "Chaos", "Abyss", "Infinity" };
        // Loads the sprites 0 to 8 from Resources. Resources.Load returns null for a sprite that
        // does not exist, leaving a null entry in the array.
        stage.loadingImg = Enumerable.Range(0, 9).Select(i => Resources.Load<Sprite>("Sprites/Loading/" + i)).ToArray();
        GameObject stageScreen = Screen("StageScreen");
        stage.stagePanel = Child(stageScreen, "StagePanel");
        // StageSlot is one template with StageData. Ui fills StageData's unset UI fields with
        // placeholder children of the slot.
        GameObject slot = Prefab("StageSlot");
        Ui(slot.AddComponent<StageData>(), slot);
        stage.stage = slot;
        ui.StageScreen = stageScreen;

        // 퀘스트 10개: 번역의 퀘스트 설명대로 (플레이 시간은 초)
        int[] questCost = { 100, 100, 50, 50, 30, 100, 50, 50, 50, 200 };
        // The two arrays pair by index, so quest i gets questCost[i] and questCount[i]. Both must
        // keep 10 entries, because the loop reads indexes 0 to 9.
        int[] questCount = { 300, 300, 10, 5, 5, 50, 5, 5, 1200, 6000 };
        quest.List = new QuestManager.QuestManagerList[10];
        for (int i = 0; i < 10; i++)
        {
            quest.List[i] = new QuestManager.QuestManagerList { cost = questCost[i], count = questCount[i] };
        }
        // One Row template, with QuestItem and its thisButton, serves as the button template for
        // both QuestManager and CollectionManager.
        GameObject row = Prefab("Row");
        QuestItem item = row.AddComponent<QuestItem>();
        item.thisButton = Button(row, "thisButton");
        Ui(item, row);
        quest.button = row;
        quest.scroll = Child(canvas, "QuestScroll");
        collection.button = row;
        collection.scroll = Child(canvas, "CollectionScroll");
        collection.itembase = itembase;
        // PlusUpgradeScreen gets its own AbilityReceive, separate from the one on
        // UnitAbilityScreen.
        collection.PlusUpgradeScreen = Screen("PlusUpgradeScreen");
        Ui(collection.PlusUpgradeScreen.AddComponent<AbilityReceive>(), collection.PlusUpgradeScreen);

        // 스킬 15개: 0~4 액티브, 5~9 버프, 10~14 패시브
        int[] skillDamage = { 20, 10, 15, 30, 50, 10, 50, 100, 50, 1000, 1, 5, 5, 10, 50 };
        // All three arrays are read by skill id. For example, skill 9 has damage 1000, count 1 and
        // cooldown 60.
        int[] skillCount = { 1, 3, 3, 3, 3, 60, 60, 60, 5, 1, 1, 1, 1, 1, 1 };
        int[] skillCool = { 30, 20, 25, 20, 40, 60, 60, 60, 30, 60, 10, 10, 10, 10, 10 };
        GameObject buff = Prefab("Buff");
        buff.AddComponent<SpriteRenderer>();
        buff.AddComponent<Destroyself>();
        skillCreate.BuffEffect = Pool(buff);
        GameObject heal = Prefab("Heal");
        heal.AddComponent<SpriteRenderer>();
        heal.AddComponent<Destroyself>();
        // Heal gets one animation event at 1 second that calls DestroySelf. Buff gets no events.
        Clip(heal, (1f, "DestroySelf"));
        skillCreate.healEffect = Pool(heal);
        for (int id = 0; id < 15; id++)
        {
            SkillCreate.ActiveSkillList s = new SkillCreate.ActiveSkillList();
            s.ActiveSkillLevel = 1;
            // At level 1, the base damage and the current damage start equal.
            s.ActiveSkillBaseDamage = skillDamage[id];
            s.ActiveSkillDamage = skillDamage[id];
            s.ActiveSkillCountMax = skillCount[id];
            s.ActiveSkillCoolCountMax = skillCool[id];
            // C# shares one for-loop variable across all iterations. Copying id gives each lambda
            // its own value; capturing id itself would make every button pass 15.
            int skill = id;
            // Ids 0 to 4 call ActiveSkillCreate, and ids 5 to 9 call BuffSkillCreate. Ids 10 to 14
            // get a button with no listener.
            if (id < 5) s.ActiveSkillButton = Button(canvas, "ActiveSkillCreate" + id, () => skillCreate.ActiveSkillCreate(skill));
            else if (id < 10) s.ActiveSkillButton = Button(canvas, "BuffSkillCreate" + id, () => skillCreate.BuffSkillCreate(skill));
            else s.ActiveSkillButton = Button(canvas, "PassiveSkill" + id);
            // The Button helper always adds a child Text named "Text", so this lookup finds it.
            s.ActiveSkillText = s.ActiveSkillButton.GetComponentInChildren<Text>();
            // Only ids 1 to 4 get a pooled skill object. The other ids leave ActiveSkillObjects
            // unset.
            if (id >= 1 && id <= 4) s.ActiveSkillObjects = Pool(SkillObject(id));
            skillCreate.activeSkills.Add(s);
        }
        skillManager.database = skillbase;
        skillManager.SkillSlotAmount = 4;
        GameObject skillPanel = Child(canvas, "SkillPanel");
        // Creates four slots, SkillSlot0 to SkillSlot3, to match SkillSlotAmount.
        skillManager.Skillslots = Enumerable.Range(0, 4).Select(i => Child(skillPanel, "SkillSlot" + i)).ToArray();
        GameObject skillSlot = Prefab("SkillData");
        SkillData skillData = skillSlot.AddComponent<SkillData>();
        skillSlot.AddComponent<CanvasGroup>();
        skillData.thisButton = Button(skillSlot, "thisButton");
        skillData.thisButton.onClick.AddListener(skillData.LockSkill);
        // LockOn and LockOff start hidden if they are unset GameObject fields that Ui fills.
        Ui(skillData, skillSlot, "LockOn", "LockOff");
        skillManager.skillSlot = skillSlot;

        // 맴버 슬롯
        GameObject member = Prefab("UpgradeData");
        UpgradeData upgradeData = member.AddComponent<UpgradeData>();
        upgradeData.removeThisButton = Button(member, "removeThisButton");
        upgradeData.removeThisButton.onClick.AddListener(upgradeData.RemoveButton);
        upgradeData.AbilityButton = Button(member, "AbilityButton");
        upgradeData.AbilityButton.onClick.AddListener(upgradeData.AbilityReceiveButton);
        Ui(upgradeData, member, "LockOn");
        upgrade.upgradeSlot = member;
        upgrade.upgradePanel = Child(canvas, "MemberPanel");
        upgrade.itembase = itembase;
        upgrade.gameObject.name = "UpgradeManager";

        // 화면
        ui.UnitAbilityScreen = Screen("UnitAbilityScreen");
        AbilityReceive ability = ui.UnitAbilityScreen.AddComponent<AbilityReceive>();
        Ui(ability, ui.UnitAbilityScreen);
        ui.UnitOutScreen = Screen("UnitOutScreen");
        ui.BossLevelResetScreen = Screen("BossLevelResetScreen");
        ui.StageBossClearScreen = Screen("StageBossClearScreen");
        ui.AvatarSelectScreen = Screen("AvatarSelectScreen");
        ui.ReviewScreen = Screen("ReviewScreen");
        ui.L_SelectReCheckScreen = Screen("L_SelectReCheckScreen");
        GameObject shop = Screen("ShopScreen");
        bossLevel.BossLevelScreen = Screen("BossLevelScreen");
        bossLevel.BossLevelRewardScreen = Screen("BossLevelRewardScreen");
        // Stores a summon timer limit of 300 for CashShopManager.
        cash.summonSecMax = 300;
        drag.ring = Child(canvas, "ring");
        drag.ring.AddComponent<DestroyAfter>();
        // Two AudioSources on the same object keep background music and effects on separate
        // sources.
        sound.bgmSource = sound.gameObject.AddComponent<AudioSource>();
        sound.effectSource = sound.gameObject.AddComponent<AudioSource>();
        // The clips are empty and exist only to carry a name. Host.Describe prints these names
        // when a source plays.
        sound.bgm = new AudioClip { name = "bgm" };
        sound.bgmDark = new AudioClip { name = "bgmDark" };
        sound.buttonSound = new AudioClip { name = "buttonSound" };
        // The four avatar templates from the top of Build are handed to UnitManager in order.
        unit.Player01 = avatars[0];
        unit.Player02 = avatars[1];
        unit.Player03 = avatars[2];
        unit.Player04 = avatars[3];

        // 씬 버튼: 이름은 부르는 함수 (int 인자가 있으면 붙여서)
        for (int n = 0; n <= 2; n++)
        {
            // n is copied so that each of the three buttons, ReStartTranNum0 to ReStartTranNum2,
            // passes its own number.
            int num = n;
            Button(canvas, "ReStartTranNum" + n, () => translation.ReStartTranNum(num));
        }
        Button(ui.L_SelectReCheckScreen, "ReStartGame", translation.ReStartGame);
        Button(canvas, "AutoButton", unit.AutoButton);
        Button(canvas, "AvatarSelectScreenOpen", ui.AvatarSelectScreenOpen);
        unit.player01Button = Button(ui.AvatarSelectScreen, "AvatarPlayer01", unit.AvatarPlayer01);
        unit.player02Button = Button(ui.AvatarSelectScreen, "AvatarPlayer02", unit.AvatarPlayer02);
        unit.player03Button = Button(ui.AvatarSelectScreen, "AvatarPlayer03", unit.AvatarPlayer03);
        unit.player04Button = Button(ui.AvatarSelectScreen, "AvatarPlayer04", unit.AvatarPlayer04);
        Button(stageScreen, "StageGradeUp", stage.StageGradeUp);
        Button(stageScreen, "StageGradeDown", stage.StageGradeDown);
        Button(ui.StageBossClearScreen, "AutoNextStageCancle", stage.AutoNextStageCancle);
        // Buttons are kept in a field only where the manager holds a reference to them.
        stage.homeButton = Button(canvas, "HomeTown", stage.HomeTown);
        stage.bossButton = Button(canvas, "NextStageBossSpon", monster.NextStageBossSpon);
        Button(canvas, "BossLevelOpen", bossLevel.BossLevelOpen);
        Button(bossLevel.BossLevelScreen, "WayPoint", bossLevel.WayPoint);
        // The button is named after the call it makes and only shows the reset screen.
        Button(bossLevel.BossLevelScreen, "BossLevelResetScreen.SetActive", () => ui.BossLevelResetScreen.SetActive(true));
        Button(ui.BossLevelResetScreen, "ResetBossLevel", bossLevel.ResetBossLevel);
        Button(bossLevel.BossLevelRewardScreen, "RewardDiaAdd", bossLevel.RewardDiaAdd);
        Button(collection.PlusUpgradeScreen, "PlusLevelUp", collection.PlusLevelUp);
        Button(ui.UnitAbilityScreen, "ReceiveButton", ability.ReceiveButton);
        Button(ui.UnitOutScreen, "UnitOut", upgrade.UnitOut);
        Button(canvas, "SkillReset", skillManager.SkillReset);
        // Opening the shop and calling AddGoldBonusText happen in one click, in that order.
        Button(canvas, "AddGoldBonusText", () => { shop.SetActive(true); cash.AddGoldBonusText(); });
        cash.summonBonusButton = Button(shop, "SummonBonusAD", cash.SummonBonusAD);
        cash.addGoldButton = Button(shop, "AddGoldBonus", cash.AddGoldBonus);
        // 결제 버튼은 스토어를 거친다 (대역은 미결제로 답한다)
        cash.oneChanceButton = Button(shop, "OneChance", () => Store.Buy("delete_ad", cash.OneChance));
        cash.dia100Button = Button(shop, "Dia100", () => Store.Buy("dia100", cash.Dia100));
        cash.dia1000Button = Button(shop, "Dia1000", () => Store.Buy("dia1000", cash.Dia1000));
        cash.dia4000Button = Button(shop, "Dia4000", () => Store.Buy("dia4000", cash.Dia4000));
        cash.dia30000Button = Button(shop, "Dia20000", () => Store.Buy("dia20000", cash.Dia20000));
        // This loop runs after the last Screen call. Every screen made above gets Close, but a
        // screen made after this point would not.
        foreach (GameObject screen in screens)
        {
            Close close = screen.AddComponent<Close>();
            // Using the screen's name plus ".CloseScreen" keeps each close button's name distinct,
            // which Host.Click by name depends on.
            Button(screen, screen.name + ".CloseScreen", close.CloseScreen);
        }

        // 나머지 UI 참조는 자리표시 오브젝트로
        Ui(translation, canvas);
        Ui(cost, canvas, "notEnoughGold", "infoScreen", "FailText");
        Ui(unit, canvas);
        Ui(quest, canvas, "newButton");
        Ui(collection, canvas, "newButton");
        Ui(cash, canvas, "summonBonusIcon");
        Ui(stage, canvas, "blackScreen");
        Ui(bossLevel, canvas);
        Ui(ui, canvas);
    }

    /// <summary>
    /// The new object is named after the component type, for example "SoundManager".
    /// </summary>
    static T Manager<T>() where T : Component
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// The template is parented under the inactive Prefabs object. A null tag leaves Unity's
    /// default tag.
    /// </summary>
    static GameObject Prefab(string name, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        go.transform.SetParent(prefabs.transform);
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// A screen starts hidden and is recorded in screens for the close-button pass.
    /// </summary>
    static GameObject Screen(string name)
    {
        GameObject go = Child(canvas, name);
        go.SetActive(false);
        screens.Add(go);
        return go;
    }

    static Text Text(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<Text>();
    }

    /// <summary>
    /// The pool object is named after the template plus "Pool", so the four pools built from Damage
    /// are all called "DamagePool". The template itself stays under Prefabs.
    /// </summary>
    static ObjectPooler Pool(GameObject prefab)
    {
        ObjectPooler pool = new GameObject(prefab.name + "Pool").AddComponent<ObjectPooler>();
        pool.pooledObject = prefab;
        return pool;
    }

    /// <summary>
    /// Adds a SpriteRenderer and a circle collider with the given radius and trigger setting, then
    /// returns the same object for chaining.
    /// </summary>
    static GameObject Field(GameObject go, float radius, bool trigger)
    {
        go.AddComponent<SpriteRenderer>();
        CircleCollider2D collider = go.AddComponent<CircleCollider2D>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        return go;
    }

    /// <summary>
    /// A fighter is a Field of radius 0.5 under Prefabs with a PlayerParams. The given stats go
    /// into its Receive fields.
    /// </summary>
    static GameObject Fighter(string name, string tag, int att, int hp, int hpRe)
    {
        GameObject go = Field(Prefab(name, tag), 0.5f, false);
        PlayerParams p = go.AddComponent<PlayerParams>();
        p.attackMinReceive = att;
        p.maxHpReceive = hp;
        p.HPReReceive = hpRe;
        return go;
    }

    /// <summary>
    /// Used both on a Prefab template and on the town's own portal. Either way, the object gets the
    /// Portal tag and a solid collider of radius 0.8.
    /// </summary>
    static GameObject PortalObject(GameObject go)
    {
        go.tag = "Portal";
        Field(go, 0.8f, false);
        go.AddComponent<Portal>();
        go.AddComponent<SortingOrder>();
        return go;
    }

    // 1 거품(아군처럼 싸운다), 2 눈보라, 3 번개, 4 메테오
    static GameObject SkillObject(int id)
    {
        // Skill 1 is tagged Unit, and the others AttEffect. Every skill object gets a trigger
        // collider of radius 2.
        GameObject go = Field(Prefab("Skill" + id, id == 1 ? "Unit" : "AttEffect"), 2f, true);
        // The bubble calls SkillDamage at 9.5 seconds and selfDestroy at 10. The other skills do
        // the same at 0.5 and 1 second.
        if (id == 1) Clip(go, (9.5f, "SkillDamage"), (10f, "selfDestroy"));
        else Clip(go, (0.5f, "SkillDamage"), (1f, "selfDestroy"));
        ActiveSkill skill = go.AddComponent<ActiveSkill>();
        EffectAni ani = go.AddComponent<EffectAni>();
        ani.thisObj = go;
        ani.activeSkill = skill;
        // Only the bubble fights as a unit. It gets 100 HP and is marked disposable on both
        // PlayerParams and UnitFSM.
        if (id == 1)
        {
            PlayerParams p = go.AddComponent<PlayerParams>();
            p.maxHpReceive = 100;
            p.disposable = true;
            go.AddComponent<UnitFSM>().disposable = true;
        }
        return go;
    }

    // 애니메이션 클립의 이벤트 (시간, 함수 이름)
    static void Clip(GameObject go, params (float time, string function)[] events)
    {
        // The events are stored as two parallel arrays, where entry k of eventTimes goes with
        // entry k of eventFunctions. SkillObject(1) gives [9.5, 10] and [SkillDamage,
        // selfDestroy].
        Animator animator = go.AddComponent<Animator>();
        animator.eventTimes = events.Select(e => e.time).ToArray();
        animator.eventFunctions = events.Select(e => e.function).ToArray();
    }

    static Button Button(GameObject parent, string name, Action onClick = null)
    {
        Button button = Child(parent, name).AddComponent<Button>();
        Text(button.gameObject, "Text");
        // Wrapping onClick in a lambda adapts the Action to the UnityAction that AddListener
        // takes.
        if (onClick != null) button.onClick.AddListener(() => onClick());
        return button;
    }

    // 씬 파일이 채웠을 UI 참조: 비어 있으면 자리표시 오브젝트 (hidden에 든 것은 꺼진 채로)
    static void Ui(Component c, GameObject parent, params string[] hidden)
    {
        // Only public instance fields are considered, so private references are never filled.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // o is typed as UnityEngine.Object, so Unity's null check applies. A destroyed object
            // counts as empty and is replaced.
            if (f.GetValue(c) is UnityEngine.Object o && o != null) continue;
            if (f.Name == "newPortal" || f.Name == "portalText") continue; // BossLevelManager이 실행 중에 채운다
            object value = null;
            // Text and Image fields get a child object named after the field, carrying that
            // component.
            if (f.FieldType == typeof(Text) || f.FieldType == typeof(Image)) value = Child(parent, f.Name).AddComponent(f.FieldType);
            else if (f.FieldType == typeof(Button)) value = Button(parent, f.Name);
            else if (f.FieldType == typeof(Transform)) value = Child(parent, f.Name).transform;
            else if (f.FieldType == typeof(GameObject))
            {
                GameObject go = Child(parent, f.Name);
                go.AddComponent<Image>();
                // The hidden list only matters for GameObject fields, and each of those carries an
                // Image.
                go.SetActive(!hidden.Contains(f.Name));
                value = go;
            }
            // Fields of any other type, such as numbers, lists or other components, are left as
            // they are.
            if (value != null) f.SetValue(c, value);
        }
    }
}
