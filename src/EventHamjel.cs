/*
 * Touching pays 10 gold per stage grade, so grade 3 gives 30 gold, which is added and animated.
 * HamjelDead only hides the object.
 */
using UnityEngine;

public class EventHamjel : MonoBehaviour
{
    public void TouchPig()
    {
        int gold = 10 * StageManager.instance.stageGrade;
        CostManager.instance.AddToGold(gold);
        CostManager.instance.AddAni(gold);
    }

    public void HamjelDead()
    {
        gameObject.SetActive(false);
    }
}
