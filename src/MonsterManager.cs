/*
 * Spawns enemies and event objects from the pools that GameScene builds. MonsterMake borrows a
 * unit from SummonManager's pools, marks it as an enemy, takes its stats from ItemDatabase, resets
 * its state machine and drops it at a random spot. NextStageBossSpon allows one stage boss through
 * stageBossSummoning, which it sets and does not clear.
 */
using UnityEngine;

public class MonsterManager : MonoBehaviour
{
    public static MonsterManager instance;

    public bool stageBossSummoning;
    public ObjectPooler eventPig;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void MonsterSpon(int id, int amount)
    {
        for (int i = 0; i < amount; i++)
        {
            MonsterMake(id);
        }
    }

    public void BossSpon(int id)
    {
        // The Boss tag is set after MonsterMake has activated and placed the unit.
        MonsterMake(id).tag = "Boss";
    }

    public void NextStageBossSpon()
    {
        if (stageBossSummoning)
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[20]);
        }
        else
        {
            stageBossSummoning = true;
            BossSpon(StageManager.instance.stages[StageManager.instance.curStageId].bossId);
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[5]);
        }
    }

    public void NextLevelBossSpon(int id)
    {
        BossSpon(id);
    }

    public void EventChestUnitSpon()
    {
        GameObject chest = StageManager.instance.chestObj.GetPooledObject();
        chest.SetActive(true);
        chest.transform.position = RandomPos();

        // Random.Range(0, 2) returns 0 or 1, so a pig joins the chest half the time.
        if (Random.Range(0, 2) == 0)
        {
            GameObject pig = eventPig.GetPooledObject();
            pig.SetActive(true);
            pig.transform.position = RandomPos();
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[4]);
        }
    }

    GameObject MonsterMake(int id)
    {
        // The pool index is id minus one, but the database index is id. For example, id 5 takes
        // Units[4] and database[5], so valid ids run from 1 to 56.
        GameObject go = SummonManager.instance.Units[id - 1].GetPooledObject();
        go.SetActive(true);

        PlayerParams monster = go.GetComponent<PlayerParams>();
        // Both PlayerParams and UnitFSM get the enemy and disposable flags each time, because
        // these pools are the same ones SummonManager uses for summons.
        monster.enemy = true;
        monster.disposable = false;
        monster.unitNum = id;
        monster.attackMinReceive = SummonManager.instance.itembase.database[id].Att;
        monster.maxHpReceive = SummonManager.instance.itembase.database[id].Hp;

        UnitFSM fsm = go.GetComponent<UnitFSM>();
        fsm.enemy = true;
        fsm.disposable = false;
        fsm.Reseting();

        go.transform.position = RandomPos();
        return go;
    }

    Vector3 RandomPos()
    {
        // Positions fall between -18 and 19.4 on x and between -23.96 and 22.51 on y, with z
        // always 0.
        return new Vector3(Random.Range(-18f, 19.4f), Random.Range(-23.96f, 22.51f), 0);
    }
}
