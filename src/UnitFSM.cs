/*
 * Runs the AI of allies and enemies each physics step. A unit frozen by Freeze or fainted does
 * nothing; otherwise it targets the nearest non-fainted opponent within sight, allies seeking
 * Enemy and Boss tags and enemies Player and Unit. With no target, allies walk back toward the
 * player; with one, the unit closes to attack range and hits on a cooldown. Reseting must run
 * after enemy is set, since it picks the tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitFSM : MonoBehaviour
{
    public bool enemy;
    public bool disposable;
    public GameObject Enemy;

    public int attackSkillAniSpeed;
    public int moveSkillAniSpeed;
    public int moveSkillPlusSpeed;
    public int attackAniSpeed;
    public int movePlusSpeed;

    public float moveSpeed = 3f;
    public float sight = 5f;
    public float attackRange = 1.2f;
    public float attackDelay = 1f;
    public float followRange = 2f;

    float freezeEnd;
    float nextAttack;

    public void Freeze()
    {
        // Calling again while frozen restarts the two seconds rather than adding to them.
        freezeEnd = Time.time + 2f;
    }

    public void Reseting()
    {
        Enemy = null;
        freezeEnd = 0;
        PlayerParams myParams = GetComponent<PlayerParams>();
        myParams.faint = false;
        // faint is cleared first, and health is refilled after InitParams so curHp matches the new
        // maxHp.
        myParams.InitParams();
        myParams.curHp = myParams.maxHp;
        gameObject.tag = enemy ? "Enemy" : "Unit";
    }

    void FixedUpdate()
    {
        PlayerParams myParams = GetComponent<PlayerParams>();
        if (Time.time < freezeEnd || myParams.faint)
        {
            return;
        }

        if (enemy)
        {
            Enemy = Nearest("Player", "Unit");
        }
        else
        {
            Enemy = Nearest("Enemy", "Boss");
        }

        // Upgrade and skill bonuses add up as percents: moveSpeed 3 with 20 and 30 gives 3 * 1.5 =
        // 4.5 units per second.
        float step = moveSpeed * (1 + (movePlusSpeed + moveSkillPlusSpeed) / 100f) * Time.fixedDeltaTime;

        if (Enemy == null)
        {
            // 적이 없으면 플레이어를 따라감
            if (!enemy)
            {
                Transform player = GameObject.FindWithTag("Player").transform;
                // Allies stop within followRange of the player instead of walking onto it, while
                // enemies with no target stand still.
                if (Vector3.Distance(transform.position, player.position) > followRange)
                {
                    transform.position = Vector3.MoveTowards(transform.position, player.position, step);
                }
            }
            return;
        }

        if (Vector3.Distance(transform.position, Enemy.transform.position) > attackRange)
        {
            transform.position = Vector3.MoveTowards(transform.position, Enemy.transform.position, step);
        }
        else if (Time.time >= nextAttack)
        {
            // attackDelay 1 with bonuses 50 and 50 gives 1 / 2 = 0.5 seconds between hits.
            nextAttack = Time.time + attackDelay / (1 + (attackAniSpeed + attackSkillAniSpeed) / 100f);
            Attack(myParams.attackMin);
        }
    }

    GameObject Nearest(string tagA, string tagB)
    {
        GameObject nearest = null;
        float best = sight;
        foreach (string tagName in new string[] { tagA, tagB })
        {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag(tagName))
            {
                float distance = Vector3.Distance(transform.position, go.transform.position);
                // Every candidate has to carry PlayerParams; fainted ones are skipped until they
                // recover.
                if (distance <= best && !go.GetComponent<PlayerParams>().faint)
                {
                    best = distance;
                    nearest = go;
                }
            }
        }
        return nearest;
    }

    void Attack(int damage)
    {
        Enemy.GetComponent<PlayerParams>().SetEnemyAttack(damage);

        // Enemy hits draw from the enemy damage-label pool, ally hits from the player pool.
        GameObject demage = enemy ? UnitManager.instance.demageEnemy.GetPooledObject() : UnitManager.instance.demagePlayer.GetPooledObject();
        demage.SetActive(true);
        demage.GetComponentInChildren<Text>().text = string.Empty + Mathf.Round(damage);
        demage.transform.position = new Vector3(Enemy.transform.position.x, Enemy.transform.position.y + 1.0f, Enemy.transform.position.z);
    }
}
