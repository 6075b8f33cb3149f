/*
 * Holds a unit's stats and health and decides what happens when health reaches zero. InitParams
 * sums the base, upgrade and skill fields into attackMin, maxHp and HPRe, so a changed Receive
 * field has no effect until it runs. SetEnemyAttack applies damage and, on death, branches by side
 * and tag: enemies leave a grave, count for quests and, as bosses, advance the stage or end the
 * boss level; the player is sent home and refilled; disposable allies vanish; other allies faint.
 */
using System.Collections;
using UnityEngine;

public class PlayerParams : MonoBehaviour
{
    public int unitNum;
    public bool enemy;
    public bool disposable;
    public bool faint;

    public int curHp;
    public int attackMin;
    public int maxHp;
    public int HPRe;

    public int attackMinReceive;
    public int maxHpReceive;
    public int HPReReceive;
    public int attackMinPlusReceive;

    public int attackMinSkillPlusReceive;
    public int maxHpSkillPlusReceive;
    public int HPReSkillReceive;

    public int passiveattackMinSkillPlusReceive;
    public int passivemaxHpSkillPlusReceive;
    public int passiveHPReSkillReceive;

    float hpReTime;

    void Awake()
    {
        InitParams();
        // InitParams only ever lowers curHp, so full health is set here after the first sum.
        curHp = maxHp;
    }

    public void InitParams()
    {
        attackMin = attackMinReceive + attackMinPlusReceive + attackMinSkillPlusReceive + passiveattackMinSkillPlusReceive;
        maxHp = maxHpReceive + maxHpSkillPlusReceive + passivemaxHpSkillPlusReceive;
        HPRe = HPReReceive + HPReSkillReceive + passiveHPReSkillReceive;
        // Clamps only downward, so a higher maxHp leaves curHp where it was.
        if (curHp > maxHp)
        {
            curHp = maxHp;
        }
    }

    // 5초마다 체력 회복 (풀에서 다시 켜지는 유닛도 있어서 코루틴 대신 FixedUpdate)
    void FixedUpdate()
    {
        hpReTime += Time.fixedDeltaTime;
        if (hpReTime >= 5f)
        {
            hpReTime = 0;
            if (curHp > 0)
            {
                // HPRe is scaled by the stage's hpHomeRe, and a unit at curHp 0, dead or fainted,
                // does not regenerate.
                HPUp(HPRe * StageManager.instance.hpHomeRe);
            }
        }
    }

    public void HPUp(int hp)
    {
        curHp += hp;
        if (curHp > maxHp)
        {
            curHp = maxHp;
        }
    }

    public void PlusLevelUpdate()
    {
        // The collection list is indexed from 0 while unit numbers start at 1.
        int plusLevel = CollectionManager.instance.List[unitNum - 1].plusLevel;
        // Adds 100 attack and 200 health per level above 1, e.g. plusLevel 3 adds 200 and 400.
        attackMinReceive = attackMinReceive + ((plusLevel - 1) * 100);
        maxHpReceive = maxHpReceive + ((plusLevel - 1) * 200);
        InitParams();
    }

    public void SetEnemyAttack(int damage)
    {
        // A unit already at zero ignores further hits, so the death handling below runs once per
        // life.
        if (curHp <= 0)
        {
            return;
        }
        curHp -= damage;
        if (curHp > 0)
        {
            return;
        }
        // Overkill is floored at zero.
        curHp = 0;

        if (enemy)
        {
            UnitManager.instance.GraveGenerate(transform.position, unitNum);
            QuestManager.instance.EnemyDeadCount();

            if (CompareTag("Boss"))
            {
                // Stage id 999 marks the boss level; the reward text is bossLevel times 10, e.g.
                // level 4 shows 40.
                if (StageManager.instance.curStageId == 999)
                {
                    BossLevelManager.instance.BossLevelRewardScreen.SetActive(true);
                    BossLevelManager.instance.bossLevelRewardRewardText.text = (BossLevelManager.instance.bossLevel * 10).ToString();
                    BossLevelManager.instance.GohomeLate();
                }
                else
                {
                    MonsterManager.instance.stageBossSummoning = false;
                    if (StageManager.instance.curStageId == 30)
                    {
                        // 마지막 스테이지: 다음 난이도가 열리고 그 2스테이지까지
                        StageManager.instance.StageLockOn(StageManager.instance.stageGrade + 1, 2);
                        QuestManager.instance.StageCount();
                        StageManager.instance.AutoNextGrade();
                    }
                    else
                    {
                        // Other stages pass the current grade and stage id plus 2, e.g. clearing
                        // 12 passes 14, then move on to the next stage.
                        StageManager.instance.StageLockOn(StageManager.instance.stageGrade, StageManager.instance.curStageId + 2);
                        QuestManager.instance.StageCount();
                        StageManager.instance.AutoNextStage();
                    }
                }
            }
            gameObject.SetActive(false);
        }
        else if (CompareTag("Player"))
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[6]);
            if (StageManager.instance.curStageId == 999)
            {
                BossLevelManager.instance.GoHome();
            }
            else
            {
                StageManager.instance.HomeTown();
            }
            // The player is refilled after being sent home and, unlike enemies and disposable
            // allies, is not deactivated.
            curHp = maxHp;
        }
        else if (disposable)
        {
            gameObject.SetActive(false);
        }
        else
        {
            // The unit stays in the scene with curHp 0 and faint set; UnitFSM skips fainted units
            // and its targeting ignores them.
            StartCoroutine(Faint());
        }
    }

    // 기절: 10초 뒤 체력 가득 채우고 일어남
    IEnumerator Faint()
    {
        faint = true;
        yield return new WaitForSeconds(10f);
        faint = false;
        curHp = maxHp;
    }
}
