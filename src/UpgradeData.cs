/*
 * Holds the stats, costs and UI references of one unit card in a slot, and fills the shared
 * ability screen from them. Changes to this card, such as ability display, collection bonus level
 * and skill bonuses, are passed on to UpgradeManager through UpdateUnitData. Rolled ability values
 * are written to PlayerPrefs under keys made from this card's slot. The UpgradeManager reference
 * is looked up by object name in Start, so the methods that use it need Start to have run.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;


public class UpgradeData : MonoBehaviour
{
    public Item item;
    public int amount;
    public int slot;
    public int Level;
    public int id;

    public int curAtt;
    public int curHp;

    public int nextAtt;
    public int nextHp;
    public int baseAB;
    public int attPlus;
    public int hpPlus;
    public int hpRe;
    public int attSpeed;
    public int moveSpeed;

    public int goldCost;
    public int diaCost;

    public Image UpgradeIcon;
    public Sprite icon;
    public GameObject LockOn;
    public Button thisButton;
    public Button removeThisButton;
    public Button AbilityButton;
    public bool lockthis;

    public Text levelText;
    public Text gradeText;
    public Text costText;
    public Text attText;
    public Text hpText;
    public Text plusattText;
    public Text plushpText;
    public Text nameText;

    public string Title;
    public int ranGrade;

    public int plusActiveSkillHP;
    public int plusActiveSkillATT;
    public int plusPassiveSkillHP;
    public int plusPassiveSkillATT;

    /// <summary>
    /// Rolled ability values; ReceiveAB saves these, not the attPlus through moveSpeed fields shown
    /// on screen.
    /// </summary>
    public int RdAb01;
    public int RdAb02;
    public int RdAb03;
    public int RdAb04;
    public int RdAb05;

    private Vector2 offset;
    UpgradeManager UpgradeM;

    void Start()
    {
        UpgradeM = GameObject.Find("UpgradeManager").GetComponent<UpgradeManager>();
    }

    public void AbilityReceiveButton()
    {
        UIManager.instance.UnitAbilityScreen.SetActive(true);

        AbilityReceive AbR = UIManager.instance.UnitAbilityScreen.GetComponent<AbilityReceive>();
        AbR.attText.text = curAtt.ToString();
        AbR.hpText.text = curHp.ToString();
        AbR.plusattText.text = attPlus.ToString();
        AbR.plushpText.text = hpPlus.ToString();
        AbR.nameText.text = Title.ToString();
        AbR.gradeText.text = GradeText(ranGrade);
        AbR.levelText.text = Level.ToString();
        // The diamond cost grows with the grade: grade 3 costs 3000.
        AbR.diaCost = ranGrade * 1000;
        diaCost = ranGrade * 1000;
        AbR.costText.text = diaCost.ToString();
        AbR.UpgradeIcon.GetComponent<Image>().sprite = icon;
        AbR.gradeText.color = RarityColor(ranGrade);
        AbR.nameText.color = RarityColor(ranGrade);
        
        string _attText = "\n" + TranslationManager.instance.unitAB[1] + attPlus.ToString();
        string _hpText = "\n" + TranslationManager.instance.unitAB[2] + hpPlus.ToString();
        string _hpReText = "\n" + TranslationManager.instance.unitAB[3] + hpRe.ToString();
        string _attSpeedText = "\n" + TranslationManager.instance.unitAB[4] + attSpeed.ToString();
        string _moveSpeedText = "\n" + TranslationManager.instance.unitAB[5] + moveSpeed.ToString();

        // Bonuses with a value of 0 are left out, so the text lists only the lines that apply
        // under the header.
        if(attPlus == 0) { _attText = string.Empty; }
        if(hpPlus == 0) { _hpText = string.Empty; }
        if (hpRe == 0) { _hpReText = string.Empty; }
        if (attSpeed == 0) { _attSpeedText = string.Empty; }
        if (moveSpeed == 0) { _moveSpeedText = string.Empty; }

        string _newAbText = "<color=#FFFB69FF>" + TranslationManager.instance.unitAB[0] + "</color>"
            + _attText + _hpText + _hpReText + _attSpeedText + _moveSpeedText;

        AbR.AbilityText.text = _newAbText;
        // The screen is given this card, so later actions on it refer back to this unit.
        AbR.upgradeData = this;
        UpgradeM.UpdateUnitData(this, item);
    }

    public void PlusLevelUpdate()
    {
        // The bonus is added onto the current values rather than worked out again from a base:
        // plusLevel 3 adds 200 attack and 400 HP, and plusLevel 1 adds nothing.
        curAtt = curAtt + ((CollectionManager.instance.List[id - 1].plusLevel - 1) * 100);
        curHp = curHp + ((CollectionManager.instance.List[id - 1].plusLevel - 1) * 200);
        attText.text = curAtt.ToString();
        hpText.text = curHp.ToString();
        UpgradeM.UpdateUnitData(this, item);
    }

    /// <summary>
    /// The id parameter hides the id field here. Ids 7 and 5 set the active HP and attack bonuses,
    /// and 14 and 13 set the passive ones, all read from activeSkills. With plus false the bonus is
    /// cleared. Any other id changes nothing, but the data is still sent on.
    /// </summary>
    public void PlusHPATTUpdate(int id, bool plus)
    {
        if (plus)
        {
            if (id == 7) { plusActiveSkillHP = SkillCreate.instance.activeSkills[7].ActiveSkillDamage; }
            if (id == 5) { plusActiveSkillATT = SkillCreate.instance.activeSkills[5].ActiveSkillDamage; }
            if (id == 14) { plusPassiveSkillHP = SkillCreate.instance.activeSkills[14].ActiveSkillDamage; }
            if (id == 13) { plusPassiveSkillATT = SkillCreate.instance.activeSkills[13].ActiveSkillDamage; }
        }
        if (!plus)
        {
            if (id == 7) { plusActiveSkillHP = 0; }
            if (id == 5) { plusActiveSkillATT = 0; }
            if (id == 14) { plusPassiveSkillHP = 0; }
            if (id == 13) { plusPassiveSkillATT = 0; }

        }

        UpgradeM.UpdateUnitData(this, item);
    }

    public void RemoveButton()
    {
        // UpgradeManager is told which unit the removal screen is for before that screen opens.
        UpgradeM.curId = id;
        UIManager.instance.UnitOutScreen.SetActive(true);
        UIManager.instance.OutUnitName.GetComponent<Image>().sprite = icon;
        SoundManager.instance.UIButtonSound();
    }

    string GradeText(int ranGrade)
    {
        // Grades 1 to 7 map to E, D, C, B, A, S, G; any other value shows "E".
        string grade = "E";
        if (ranGrade == 1) { grade = "E";}
        if (ranGrade == 2) { grade = "D"; }
        if (ranGrade == 3) { grade = "C"; }
        if (ranGrade == 4) { grade = "B"; }
        if (ranGrade == 5) { grade = "A"; }
        if (ranGrade == 6) { grade = "S"; }
        if (ranGrade == 7) { grade = "G"; }

        return grade;
    }

    Color RarityColor(int Rarity)
    {
        // Rarities outside 1 to 7 give fully transparent black, so the text is invisible.
        Color RC = new Color32(0, 0, 0, 0);

        if (Rarity == 1) { RC = new Color32(255, 255, 255, 255); }
        else if (Rarity == 2) { RC = new Color32(142, 203, 46, 255); }
        else if (Rarity == 3) { RC = new Color32(248, 214, 92, 255); }
        else if (Rarity == 4) { RC = new Color32(61, 120, 230, 255); }
        else if (Rarity == 5) { RC = new Color32(110, 97, 229, 255); }
        else if (Rarity == 6) { RC = new Color32(255, 119, 66, 255); }
        else if (Rarity == 7) { RC = new Color32(200, 31, 61, 255); }

        return RC;
    }


    public void ReceiveAB()
    {
        // Each slot's values go under its own keys, so cards in different slots do not overwrite
        // each other.
        PlayerPrefs.SetInt("Upgrade_Grade" + slot, ranGrade);
        PlayerPrefs.SetInt("Upgrade_attPlus" + slot, RdAb01);
        PlayerPrefs.SetInt("Upgrade_hpPlus" + slot, RdAb02);
        PlayerPrefs.SetInt("Upgrade_hpRe" + slot, RdAb03);
        PlayerPrefs.SetInt("Upgrade_attSpeed" + slot, RdAb04);
        PlayerPrefs.SetInt("Upgrade_moveSpeed" + slot, RdAb05);
    }
}
