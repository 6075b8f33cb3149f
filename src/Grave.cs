/*
 * Keeps the grave's draw order tied to its height. A click raises unit MonNum through UnitManager
 * and then hides the grave.
 */
using UnityEngine;

public class Grave : MonoBehaviour
{
    public int MonNum;

    public void ResetThis()
    {
        // A y of 1.5 gives order -15. Graves lower on screen get a higher order and draw in front.
        GetComponent<SpriteRenderer>().sortingOrder = -(int)(transform.position.y * 10);
    }

    // 무덤을 터치하면 몬스터가 아군으로 일어남
    void OnMouseDown()
    {
        UnitManager.instance.UnitSummon(MonNum);
        gameObject.SetActive(false);
    }
}
