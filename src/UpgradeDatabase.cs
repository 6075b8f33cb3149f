/*
 * Looks up Upgrade records by ID in a list held by the component. Upgrade is a plain data record
 * whose full constructor also loads its sprite from Resources.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpgradeDatabase : MonoBehaviour
{
    List<Upgrade> database = new List<Upgrade>();

    void Start()
    {
    }

    /// <summary>
    /// Linear search that returns the first record with a matching ID, or null if none matches,
    /// including when the list is empty.
    /// </summary>
    public Upgrade FetchUpgradeByID(int id)
    {
        for (int i = 0; i < database.Count; i++)
            if (database[i].ID == id)
                return database[i];
        return null;
    }
}

public class Upgrade
{
    public Upgrade(int id, string title, int level, int power, int defence, int vitality,
        string description, bool stackable, int rarity, string slug)
    {
        ID = id;
        Title = title;
        Level = level;
        Power = power;
        Defence = defence;
        Vitality = vitality;
        Description = description;
        Stackable = stackable;
        Rarity = rarity;
        Slug = slug;
        // The sprite is loaded from "Sprites/Items/" plus the slug; Resources.Load returns null
        // when no sprite exists at that path.
        Sprite = Resources.Load<Sprite>("Sprites/Items/" + slug);
    }

    public Upgrade()
    {
        // -1 marks a record made without data.
        ID = -1;
    }

    public int ID { get; set; }
    public string Title { get; set; }
    public int Level { get; set; }
    public int Power { get; set; }
    public int Defence { get; set; }
    public int Vitality { get; set; }
    public string Description { get; set; }
    public bool Stackable { get; set; }
    public int Rarity { get; set; }
    public string Slug { get; set; }
    public Sprite Sprite { get; set; }
}
