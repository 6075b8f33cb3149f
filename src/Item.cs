/// <summary>
/// A plain data record for one item. The full constructor copies its arguments and loads the icon
/// from Resources at Sprites/Items/Unit_Icon/ plus the slug; Sprite stays null if no such sprite
/// exists. The parameterless constructor sets only ID, to -1.
/// </summary>
public class Item
{
    public Item(int id, string title, int att, int hp, string description, int rarity, string slug, int gambleTeir)
    {
        ID = id;
        Title = title;
        Att = att;
        Hp = hp;
        Description = description;
        Rarity = rarity;
        Slug = slug;
        Sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprites/Items/Unit_Icon/" + slug);
        GambleTeir = gambleTeir;
    }
    public Item()
    {
        ID = -1;
    }
    public int ID { get; set; }
    public string Title { get; set; }
    public int Att { get; set; }
    public int Hp { get; set; }
    public string Description { get; set; }
    public int Rarity { get; set; }
    public string Slug { get; set; }
    public UnityEngine.Sprite Sprite { get; set; }
    public int GambleTeir { get; set; }
}
