/*
 * Fills a skill's display fields from its ID: title and descriptions from the translation lists,
 * level from SkillCreate's active skill at that index, and the icon from Resources at
 * Sprites/Skills/ followed by the ID.
 */
using UnityEngine;

public class Skills : MonoBehaviour
{
    public int ID { get; set; }
    public string Title { get; set; }
    public int Level { get; set; }
    public Sprite Icon { get; set; }
    public string Description { get; set; }
    public string SubDescript { get; set; }

    public void SkillsInit(int id)
    {
        ID = id;
        Title = TranslationManager.instance.skillName[id];
        Level = SkillCreate.instance.activeSkills[id].ActiveSkillLevel;
        Icon = Resources.Load<Sprite>("Sprites/Skills/" + id);
        Description = TranslationManager.instance.skillDescription[id];
        SubDescript = TranslationManager.instance.skillSubDescript[id];
    }
}
