/*
 * Rerolls the five bonus abilities of the linked UpgradeData for diaCost diamonds, storing them
 * and refreshing the display. If there are too few diamonds, it shows message 10 instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class AbilityReceive : MonoBehaviour
{
    public Text attText;
    public Text hpText;
    public Text plusattText;
    public Text plushpText;
    public Text nameText;
    public Text gradeText;
    public Text levelText;
    public Text costText;
    public Text AbilityText;

    public GameObject UpgradeIcon;

    public int diaCost;
    public UpgradeData upgradeData;

    public void ReceiveButton()
    {
        if (CostManager.instance.diacost >= diaCost)
        {
            CostManager.instance.SubToDia(diaCost);

            // Random.Range with ints excludes the maximum, so a ranGrade of 2 gives each ability a
            // value from 0 to 20.
            int max = 10 * upgradeData.ranGrade + 1;
            upgradeData.RdAb01 = Random.Range(0, max);
            upgradeData.RdAb02 = Random.Range(0, max);
            upgradeData.RdAb03 = Random.Range(0, max);
            upgradeData.RdAb04 = Random.Range(0, max);
            upgradeData.RdAb05 = Random.Range(0, max);
            upgradeData.ReceiveAB();

            // The rolls are copied into the named stats after ReceiveAB has seen them.
            upgradeData.attPlus = upgradeData.RdAb01;
            upgradeData.hpPlus = upgradeData.RdAb02;
            upgradeData.hpRe = upgradeData.RdAb03;
            upgradeData.attSpeed = upgradeData.RdAb04;
            upgradeData.moveSpeed = upgradeData.RdAb05;
            upgradeData.AbilityReceiveButton();
        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[10]);
        }
    }
}
