/*
 * Pooled skill objects use this to damage what they touch. Entering a trigger starts a coroutine
 * that waits 0.2 seconds. If skillDamage is still set and the collider is tagged Enemy, it then
 * applies damage through PlayerParams, shows a pooled damage number one unit above the target and,
 * for skill id 2, freezes it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ActiveSkill : MonoBehaviour
{


    public int skillId;
    public int damage;
    public bool skillDamage;
  
    private void Start()
    {
    }
   
 
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other != null)
        {
            StartCoroutine(ActiveSkillTime(other));
          
        }
    }

    public void SkillDamage()
    {
        // Clearing the flag before a pending 0.2-second wait ends cancels that hit.
        skillDamage = false;
    }

    IEnumerator ActiveSkillTime(Collider2D other)
    {
        yield return new WaitForSeconds(0.2f);
        if (skillDamage && other != null && other.gameObject.CompareTag("Enemy"))
        {

            other.GetComponent<PlayerParams>().SetEnemyAttack(damage);
            GameObject demage = UnitManager.instance.demagePlayer.GetPooledObject();
            demage.SetActive(true);
            demage.GetComponentInChildren<Text>().text = string.Empty + Mathf.Round(damage);
            demage.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + 1.0f, other.transform.position.z);

            if (skillId == 2)
            {
                other.GetComponent<UnitFSM>().Freeze();
            }
        }

    }
}
