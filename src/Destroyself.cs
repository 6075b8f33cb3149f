/*
 * Deactivates its GameObject on request, either at once through the two parameterless methods or
 * after a given number of seconds via BuffSkillSetAcitve.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Destroyself : MonoBehaviour
{
    void DestroySelf()
    {
        gameObject.SetActive(false);
    }

    void SetActiveFalse()
    {
        gameObject.SetActive(false);
    }

    public void BuffSkillSetAcitve(int time)
    {
        StartCoroutine(BuffSkillSetActiveTime(time));
    }

    IEnumerator BuffSkillSetActiveTime(int time)
    {
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
}
