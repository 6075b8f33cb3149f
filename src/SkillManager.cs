/*
 * Keeps a fixed number of skill slots, their IDs saved in PlayerPrefs and a UI card per slot.
 * Start restores saved IDs, fills slots still at -1 with random IDs not yet held, builds a card
 * under each slot object and readies each skill with SkillCreate. SkillReset rerolls every
 * unlocked slot, turns off the passive of an outgoing skill, shows only the active-skill buttons
 * of held IDs, saves, and counts the reset for quests.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillManager : MonoBehaviour
{
    public static SkillManager instance;

    public List<Skill> Skills = new List<Skill>();
    public GameObject[] Skillslots;
    public int SkillSlotAmount;

    public GameObject skillSlot;
    public SkillDatabase database;

    SkillData[] skillDatas;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    void Start()
    {
        skillDatas = new SkillData[SkillSlotAmount];
        for (int i = 0; i < SkillSlotAmount; i++)
        {
            Skills.Add(new Skill());
            // Keys are SkillManager0, SkillManager1 and so on, one per slot index.
            if (PlayerPrefs.HasKey("SkillManager" + i))
            {
                Skills[i] = database.FetchSkillByID(PlayerPrefs.GetInt("SkillManager" + i));
            }
        }

        for (int i = 0; i < SkillSlotAmount; i++)
        {
            // A slot whose ID is -1 gets a random ID that no slot holds yet.
            if (Skills[i].ID == -1)
            {
                Skills[i] = database.FetchSkillByID(RandomSkillId());
            }

            GameObject data = Instantiate(skillSlot);
            data.transform.SetParent(Skillslots[i].transform);
            data.transform.position = Skillslots[i].transform.position;
            data.transform.localScale = Vector3.one;
            skillDatas[i] = data.GetComponent<SkillData>();
            skillDatas[i].slot = i;
            ShowSkill(skillDatas[i], Skills[i]);
        }

        for (int i = 0; i < SkillSlotAmount; i++)
        {
            SkillCreate.instance.ActiveSkillReady(Skills[i].ID);
        }
    }

    public void Save()
    {
        for (int i = 0; i < SkillSlotAmount; i++)
        {
            PlayerPrefs.SetInt("SkillManager" + i, Skills[i].ID);
        }
    }

    public void SkillReset()
    {
        bool allLocked = true;
        for (int i = 0; i < SkillSlotAmount; i++)
        {
            // A Skill_Lock value of 0, which GetInt also returns for a missing key, means the slot
            // is unlocked; with none unlocked, only a message is shown.
            if (PlayerPrefs.GetInt("Skill_Lock" + i) == 0)
            {
                allLocked = false;
            }
        }
        if (allLocked)
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[29]);
            return;
        }

        for (int i = 0; i < SkillSlotAmount; i++)
        {
            if (PlayerPrefs.GetInt("Skill_Lock" + i) == 0)
            {
                int oldId = Skills[i].ID;
                // The new ID is drawn while the old one is still held, so it never repeats the
                // slot's current skill or any other slot's.
                int newId = RandomSkillId();
                // IDs 10 and above are treated as passives, whose effect is switched off before
                // the slot changes.
                if (oldId >= 10)
                {
                    SkillCreate.instance.PassiveSkillOff(oldId);
                }
                Skills[i] = database.FetchSkillByID(newId);
                SkillCreate.instance.ActiveSkillReady(newId);
                ShowSkill(skillDatas[i], Skills[i]);
            }
        }

        for (int id = 0; id < SkillCreate.instance.activeSkills.Count; id++)
        {
            // Here the activeSkills index is used as the skill ID.
            SkillCreate.instance.activeSkills[id].ActiveSkillButton.gameObject.SetActive(IsHeld(id));
        }
        Save();
        QuestManager.instance.SkillResetCount();
    }

    void ShowSkill(SkillData data, Skill skill)
    {
        data.Skill = skill;
        data.id = skill.ID;
        data.SkillIcon.sprite = skill.Icon;
        data.titleText.text = skill.Title;
        data.skillDescription.text = skill.Description;
        data.skillSubDescript.text = skill.SubDescript;
        data.levelText.text = skill.Level.ToString();
    }

    int RandomSkillId()
    {
        // Draws IDs 0 to 14 until one is held by no slot, so at least one of those 15 has to be
        // free for the loop to end.
        int id = Random.Range(0, 15);
        while (IsHeld(id))
        {
            id = Random.Range(0, 15);
        }
        return id;
    }

    bool IsHeld(int id)
    {
        for (int i = 0; i < Skills.Count; i++)
        {
            if (Skills[i].ID == id)
            {
                return true;
            }
        }
        return false;
    }
}
