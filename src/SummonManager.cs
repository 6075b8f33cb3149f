/*
 * Singleton that owns the unit pools, mana and summon setup. A coroutine adds mpRe mana each
 * second, capped at maxMp. SummonUnitInit gives a pooled unit the stats of unit id and reports the
 * summon to the quest, collection and member systems; SummmonSkill spawns temporary Ghost Knights
 * around the player.
 */
using System.Collections;
using UnityEngine;

public class SummonManager : MonoBehaviour
{
    public static SummonManager instance;

    public ObjectPooler[] Units; // Units[i] = 유닛 id i+1
    public ItemDatabase itembase;
    public int slotCount;

    public int curMp;
    public int maxMp;
    public int mpRe;

    public ObjectPooler ghostKnight;
    public int summonTime;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        StartCoroutine(MpRecovery());
    }

    // 초당 마나 회복
    IEnumerator MpRecovery()
    {
        yield return new WaitForSeconds(1f);
        curMp += mpRe;
        if (curMp > maxMp)
        {
            curMp = maxMp;
        }
        // Each run starts the next instead of looping, so recovery goes on while this object can
        // run coroutines.
        StartCoroutine(MpRecovery());
    }

    public void SummonUnitInit(GameObject go, int id)
    {
        PlayerParams unit = go.GetComponent<PlayerParams>();
        unit.unitNum = id;
        // Base stats come from the item database at index id; PlusLevelUpdate then adds the
        // collection bonus and recomputes.
        unit.attackMinReceive = itembase.database[id].Att;
        unit.maxHpReceive = itembase.database[id].Hp;
        unit.PlusLevelUpdate();
        SkillCreate.instance.PassiveSkillActiveUpdate();
        // Health is filled last so it matches the recomputed maxHp.
        unit.curHp = unit.maxHp;

        QuestManager.instance.SummonCount();
        CollectionManager.instance.NewMonActive(id);
        UpgradeManager.instance.AddUnit(id);
    }

    // 고스트 나이트 소환: 레벨만큼, summonTime초 동안
    public void SummmonSkill(int level, int damage)
    {
        Transform player = GameObject.FindWithTag("Player").transform;
        for (int i = 0; i < level; i++)
        {
            GameObject knight = ghostKnight.GetPooledObject();
            knight.SetActive(true);
            // Each knight lands within 1.5 units of the player on both axes, at z 0.
            knight.transform.position = new Vector3(player.position.x + Random.Range(-1.5f, 1.5f), player.position.y + Random.Range(-1.5f, 1.5f), 0);

            PlayerParams knightParams = knight.GetComponent<PlayerParams>();
            knightParams.enemy = false;
            knightParams.disposable = true;
            // damage becomes the knight's base attack; UnitFSM.Reseting then recomputes its stats,
            // fills its health and tags it Unit.
            knightParams.attackMinReceive = damage;

            UnitFSM knightFSM = knight.GetComponent<UnitFSM>();
            knightFSM.enemy = false;
            knightFSM.disposable = true;
            knightFSM.Reseting();

            knight.GetComponent<Destroyself>().BuffSkillSetAcitve(summonTime);
        }
        SkillCreate.instance.PassiveSkillActiveUpdate();
    }
}
