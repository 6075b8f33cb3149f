/*
 * Drives the player character each physics step: a pending MoveTo target comes first, otherwise it
 * picks the nearest Enemy or Boss, walks into range and attacks on a cooldown. Setting goIdle from
 * outside drops the move and the target and skips one step. Each hit takes attackMin from this
 * object's PlayerParams, applies it to the target's PlayerParams and shows a pooled damage label
 * above the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerFSM : MonoBehaviour
{
    public int UnitNum;

    public int attackAniSpeed;
    public int moveAniSpeed;
    public int movePlusSpeed;

    public bool autoPlay;
    public bool goIdle;
    public Transform curEnemy;

    public float moveSpeed = 3f;
    public float sight = 5f;
    public float attackRange = 1.2f;
    public float attackDelay = 1f;

    Vector3 movePoint;
    bool moving;
    float nextAttack;

    public void MoveTo(Vector2 point)
    {
        // The Vector2 converts to a Vector3 with z 0, so the move ends on the z 0 plane.
        movePoint = point;
        moving = true;
    }

    void FixedUpdate()
    {
        if (goIdle)
        {
            moving = false;
            curEnemy = null;
            goIdle = false;
            return;
        }

        // movePlusSpeed is a percent bonus: moveSpeed 3 with 50 gives 3 * 1.5 = 4.5 units per
        // second.
        float step = moveSpeed * (1 + movePlusSpeed / 100f) * Time.fixedDeltaTime;

        if (moving)
        {
            transform.position = Vector3.MoveTowards(transform.position, movePoint, step);
            if (Vector3.Distance(transform.position, movePoint) < 0.01f)
            {
                moving = false;
            }
            // While a move is in progress, the enemy search and attacks are skipped until it ends.
            return;
        }

        // 몬스터 근처에 가면 자동 전투, 자동이동이면 거리 상관없이
        curEnemy = NearestEnemy();
        if (curEnemy == null)
        {
            return;
        }

        if (Vector3.Distance(transform.position, curEnemy.position) > attackRange)
        {
            transform.position = Vector3.MoveTowards(transform.position, curEnemy.position, step);
        }
        else if (Time.time >= nextAttack)
        {
            // attackAniSpeed shortens the cooldown: attackDelay 1 with 100 gives 1 / 2 = 0.5
            // seconds.
            nextAttack = Time.time + attackDelay / (1 + attackAniSpeed / 100f);
            Attack();
        }
    }

    Transform NearestEnemy()
    {
        Transform nearest = null;
        // In autoPlay any distance qualifies, otherwise only targets within sight; with <= a tie
        // goes to the one found later, so a Boss at equal distance beats an Enemy.
        float best = autoPlay ? float.MaxValue : sight;
        foreach (string tagName in new string[] { "Enemy", "Boss" })
        {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag(tagName))
            {
                float distance = Vector3.Distance(transform.position, go.transform.position);
                if (distance <= best)
                {
                    best = distance;
                    nearest = go.transform;
                }
            }
        }
        return nearest;
    }

    void Attack()
    {
        int damage = GetComponent<PlayerParams>().attackMin;
        curEnemy.GetComponent<PlayerParams>().SetEnemyAttack(damage);

        GameObject demage = UnitManager.instance.demagePlayer.GetPooledObject();
        demage.SetActive(true);
        demage.GetComponentInChildren<Text>().text = string.Empty + Mathf.Round(damage);
        demage.transform.position = new Vector3(curEnemy.position.x, curEnemy.position.y + 1.0f, curEnemy.position.z);
    }
}
