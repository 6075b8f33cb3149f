/*
 * Hides its GameObject two seconds after Start. Start runs once per component, so re-enabling the
 * object does not restart the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyAfter : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(SetActiveFalseLater());
    }
    IEnumerator SetActiveFalseLater()
    {
        yield return new WaitForSeconds(2.0f);
        gameObject.SetActive(false);

    }
}
