/*
 * On Start, fills database with 57 items for indexes 0 to 56. For each index, it asks the Units
 * component on the same object to load that unit and then copies its fields into a new Item.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemDatabase : MonoBehaviour
{
    private Units unitList;
    public List<Item> database = new List<Item>();

    void Start()
    {
        unitList = GetComponent<Units>();
        ConstructItemDatabase();
    }

    void ConstructItemDatabase()
    {
        for (int i = 0; i < 57; i++)
        {
            // UnitsInit(i) sets Units' current fields, which the next line reads immediately, so
            // the two calls must stay together.
            unitList.UnitsInit(i);
            database.Add(new Item(unitList.ID, unitList.Title, unitList.Att, unitList.Hp, unitList.Description, unitList.Rarity, unitList.Slug, unitList.GambleTeir));
        }
    }
}
