/*
 * Holds one unit's stats as runtime properties and fills them from a hard-coded table in
 * UnitsInit, keyed by id 0 to 56. Each branch sets ID, a localized Title from
 * TranslationManager.instance.unitName, attack, hp, a fixed description string, Rarity 1, a
 * GambleTeir and an icon Slug. Only the branch for the given id runs, and any other id leaves
 * every property as it was. Icon slugs end in a four-digit number, except for id 0.
 */
using UnityEngine;
public class Units: MonoBehaviour
{
    /// <summary>
    /// An empty constructor; every value comes from UnitsInit, because Unity does not serialize
    /// auto-properties, so they start at 0 or null.
    /// </summary>
    public Units()
    { }
    public int ID { get; set; }
    public string Title { get; set; }
    public int Att { get; set; }
    public int Hp { get; set; }
    public string Description { get; set; }
    public int Rarity { get; set; }
    public string Slug { get; set; }
    public Sprite Sprite { get; set; }
    /// <summary>
    /// Tiers in the table run from 1 to 10 but don't rise steadily with id: ids 39 to 41 and 45 to
    /// 51 drop back to lower tiers after higher ones.
    /// </summary>
    public int GambleTeir { get; set; }

    /// <summary>
    /// Picks the entry through a chain of separate if checks; the ids differ, so at most one
    /// matches. unitName must have an entry at the given index for every id from 0 to 56, or the
    /// lookup fails partway through setting the values.
    /// </summary>
    public void UnitsInit(int id)
    {
        if(id == 0)
        {
            ID = 0;
            // Title is cleared first and then replaced by the localized name, so the empty value
            // never remains.
            Title = string.Empty;
            Title = TranslationManager.instance.unitName[id];
            Att = 56;
            Hp = 54;
            // Description is a fixed string for each id; Title is the only value read from
            // TranslationManager.
            Description = "Itat.";
            Rarity = 1;
            GambleTeir = 1;
            // Id 0 alone uses a named icon slug instead of the numbered pattern. Its attack of 56
            // is far above the 5 to 8 of the other tier 1 entries.
            Slug = "the_great_stick";
        }
        if (id == 1)
        {
            ID = 1;
            Title = TranslationManager.instance.unitName[id];
            Att = 5;
            Hp = 40;
            Description = "다람쥐";
            Rarity = 1;
            GambleTeir = 1;
            // Single-digit ids get three zeros, so id 1 gives Unit_Icon__0001.
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 2)
        {
            ID = 2;
            Title = TranslationManager.instance.unitName[id];
            Att = 6;
            Hp = 45;
            Description = "토끼";
            Rarity = 1;
            GambleTeir = 1;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 3)
        {
            ID = 3;
            Title = TranslationManager.instance.unitName[id];
            Att = 7;
            Hp = 45;
            Description = "고양이";
            Rarity = 1;
            GambleTeir = 1;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 4)
        {
            ID = 4;
            Title = TranslationManager.instance.unitName[id];
            Att = 8;
            Hp = 50;
            Description = "슬라임";
            Rarity = 1;
            GambleTeir = 1;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 5)
        {
            ID = 5;
            Title = TranslationManager.instance.unitName[id];
            Att = 8;
            Hp = 50;
            Description = "드워프소녀";
            Rarity = 1;
            GambleTeir = 1;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 6)
        {
            ID = 6;
            Title = TranslationManager.instance.unitName[id];
            Att = 9;
            Hp = 55;
            Description = "스켈레톤";
            Rarity = 1;
            // Ids 6 to 10 move up to GambleTeir 2; ids 0 to 5 are all tier 1.
            GambleTeir = 2;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 7)
        {
            ID = 7;
            Title = TranslationManager.instance.unitName[id];
            Att = 12;
            Hp = 50;
            Description = "박쥐";
            Rarity = 1;
            GambleTeir = 2;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 8)
        {
            ID = 8;
            Title = TranslationManager.instance.unitName[id];
            Att = 13;
            Hp = 60;
            Description = "미라";
            Rarity = 1;
            GambleTeir = 2;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 9)
        {
            ID = 9;
            Title = TranslationManager.instance.unitName[id];
            Att = 15;
            Hp = 50;
            Description = "전갈";
            Rarity = 1;
            GambleTeir = 2;
            Slug = "Unit_Icon__000" + ID.ToString();
        }
        if (id == 10)
        {
            ID = 10;
            Title = TranslationManager.instance.unitName[id];
            Att = 16;
            Hp = 50;
            Description = "유령";
            Rarity = 1;
            GambleTeir = 2;
            // From id 10 the prefix has only two zeros, so the number stays four digits: id 10
            // gives Unit_Icon__0010.
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 11)
        {
            ID = 11;
            Title = TranslationManager.instance.unitName[id];
            Att = 17;
            Hp = 55;
            Description = "망령";
            Rarity = 1;
            // Ids 11 to 14 form tier 3, with hp rising from 55 to 70.
            GambleTeir = 3;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 12)
        {
            ID = 12;
            Title = TranslationManager.instance.unitName[id];
            Att = 18;
            Hp = 60;
            Description = "얼음요정";
            Rarity = 1;
            GambleTeir = 3;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 13)
        {
            ID = 13;
            Title = TranslationManager.instance.unitName[id];
            Att = 19;
            Hp = 70;
            Description = "빅풋";
            Rarity = 1;
            GambleTeir = 3;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 14)
        {
            ID = 14;
            Title = TranslationManager.instance.unitName[id];
            Att = 20;
            Hp = 70;
            Description = "각시";
            Rarity = 1;
            GambleTeir = 3;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 15)
        {
            ID = 15;
            Title = TranslationManager.instance.unitName[id];
            Att = 22;
            Hp = 80;
            Description = "무사";
            Rarity = 1;
            // Ids 15 to 17 form tier 4, with attack 22 to 23 and hp 80 to 100.
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 16)
        {
            ID = 16;
            Title = TranslationManager.instance.unitName[id];
            Att = 23;
            Hp = 80;
            Description = "무녀";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 17)
        {
            ID = 17;
            Title = TranslationManager.instance.unitName[id];
            Att = 23;
            Hp = 100;
            Description = "가디언";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 18)
        {
            ID = 18;
            Title = TranslationManager.instance.unitName[id];
            Att = 21;
            Hp = 64;
            Description = "여우";
            Rarity = 1;
            // Ids 18 to 21 form tier 5. Attack does not follow id order, since 20 has 22 while 19
            // has 23.
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 19)
        {
            ID = 19;
            Title = TranslationManager.instance.unitName[id];
            Att = 23;
            Hp = 74;
            Description = "서큐버스";
            Rarity = 1;
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 20)
        {
            ID = 20;
            Title = TranslationManager.instance.unitName[id];
            Att = 22;
            Hp = 100;
            Description = "거인";
            Rarity = 1;
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 21)
        {
            ID = 21;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 94;
            Description = "해골대장";
            Rarity = 1;
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 22)
        {
            ID = 22;
            Title = TranslationManager.instance.unitName[id];
            Att = 32;
            Hp = 104;
            Description = "아누비스";
            Rarity = 1;
            // Ids 22 to 25 form tier 6, with hp from 104 to 134.
            GambleTeir = 6;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 23)
        {
            ID = 23;
            Title = TranslationManager.instance.unitName[id];
            Att = 38;
            Hp = 114;
            Description = "드라큘라";
            Rarity = 1;
            GambleTeir = 6;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 24)
        {
            ID = 24;
            Title = TranslationManager.instance.unitName[id];
            Att = 35;
            Hp = 104;
            Description = "나이트메어";
            Rarity = 1;
            GambleTeir = 6;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 25)
        {
            ID = 25;
            Title = TranslationManager.instance.unitName[id];
            Att = 36;
            Hp = 134;
            Description = "치우";
            Rarity = 1;
            GambleTeir = 6;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 26)
        {
            ID = 26;
            Title = TranslationManager.instance.unitName[id];
            Att = 37;
            Hp = 144;
            Description = "발키리";
            Rarity = 1;
            // Ids 26 to 28 form tier 7, yet 27 and 28 have far lower attack and hp than 26, so
            // tier and strength differ here.
            GambleTeir = 7;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 27)
        {
            ID = 27;
            Title = TranslationManager.instance.unitName[id];
            Att = 12;
            Hp = 54;
            Description = "검은고양이";
            Rarity = 1;
            GambleTeir = 7;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 28)
        {
            ID = 28;
            Title = TranslationManager.instance.unitName[id];
            Att = 22;
            Hp = 84;
            Description = "봉바";
            Rarity = 1;
            GambleTeir = 7;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 29)
        {
            ID = 29;
            Title = TranslationManager.instance.unitName[id];
            Att = 52;
            Hp = 154;
            Description = "검은마녀릴리";
            Rarity = 1;
            // Ids 29 and 30 form tier 8; 30 has more attack but less hp than 29.
            GambleTeir = 8;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 30)
        {
            ID = 30;
            Title = TranslationManager.instance.unitName[id];
            Att = 58;
            Hp = 114;
            Description = "소꿉친구로이";
            Rarity = 1;
            GambleTeir = 8;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 31)
        {
            ID = 31;
            Title = TranslationManager.instance.unitName[id];
            Att = 73;
            Hp = 190;
            Description = "제우스";
            Rarity = 1;
            // Ids 31 to 38 all sit in tier 9, with attack from 60 to 77 and hp from 170 to 220.
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 32)
        {
            ID = 32;
            Title = TranslationManager.instance.unitName[id];
            Att = 60;
            Hp = 220;
            Description = "오딘";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 33)
        {
            // From id 33 on, ID is taken from the argument rather than written as a number; the
            // value is the same.
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 77;
            Hp = 180;
            Description = "오시리스";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 34)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 66;
            Hp = 200;
            Description = "환인";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 35)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 70;
            Hp = 190;
            Description = "가이아";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 36)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 65;
            Hp = 210;
            Description = "프레이아";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 37)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 77;
            Hp = 170;
            Description = "이시스";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 38)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 60;
            Hp = 220;
            Description = "마고";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 39)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 18;
            Hp = 54;
            Description = "쉐도우";
            Rarity = 1;
            // Ids 39 to 41 fall back to tier 5 after the tier 9 block.
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 40)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 19;
            Hp = 64;
            Description = "좀비";
            Rarity = 1;
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 41)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 25;
            Hp = 84;
            Description = "마리오네트";
            Rarity = 1;
            GambleTeir = 5;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 42)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 42;
            Hp = 94;
            Description = "리치";
            Rarity = 1;
            // Id 42 is tier 7, while ids 43 and 44 return to tier 9.
            GambleTeir = 7;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 43)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 65;
            Hp = 180;
            Description = "드래곤";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 44)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 37;
            Hp = 200;
            Description = "루시퍼";
            Rarity = 1;
            GambleTeir = 9;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 45)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "검사";
            Rarity = 1;
            // Ids 45 to 51 share the same stats, attack 30, hp 80 and tier 4, and differ only in
            // title, description and icon.
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 46)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "창병";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 47)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "용병";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 48)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "창기사";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 49)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "붉은기사";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 50)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "황금기사";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 51)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 30;
            Hp = 80;
            Description = "흑기사";
            Rarity = 1;
            GambleTeir = 4;
            Slug = "Unit_Icon__00" + ID.ToString();
        }

        if (id == 52)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 100;
            Hp = 300;
            Description = "전설의흑기사";
            Rarity = 1;
            // Ids 52 to 56 form tier 10, the highest in the table, with attack from 75 to 115 and
            // hp from 250 to 350.
            GambleTeir = 10;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 53)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 115;
            Hp = 250;
            Description = "전설의마법사";
            Rarity = 1;
            GambleTeir = 10;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 54)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 75;
            Hp = 350;
            Description = "전설의용병";
            Rarity = 1;
            GambleTeir = 10;
            // Id 54 has the lowest attack in tier 10 but the highest hp.
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 55)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 100;
            Hp = 320;
            Description = "전설의청기사";
            Rarity = 1;
            GambleTeir = 10;
            Slug = "Unit_Icon__00" + ID.ToString();
        }
        if (id == 56)
        {
            ID = id;
            Title = TranslationManager.instance.unitName[id];
            Att = 105;
            Hp = 300;
            Description = "전설의백기사";
            Rarity = 1;
            GambleTeir = 10;
            // Id 56 is the last entry; any larger id matches no branch and leaves the properties
            // unchanged.
            Slug = "Unit_Icon__00" + ID.ToString();
        }
    }
}
