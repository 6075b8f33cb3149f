using System.Collections;
using UnityEngine;

public class SortingOrder : MonoBehaviour
{
    public void ResetRecheck()
    {
        StartCoroutine(Recheck());
    }

    // 지금 한 번, 위치가 정해진 다음 스텝에 한 번 더
    IEnumerator Recheck()
    {
        SetOrder();
        yield return null;
        SetOrder();
    }

    void SetOrder()
    {
        GetComponent<SpriteRenderer>().sortingOrder = -(int)(transform.position.y * 10);
    }
}
