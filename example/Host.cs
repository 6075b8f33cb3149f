// The host's commands: what a player does (wait, tap, click) and reads (show, list), as text.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each command acts through Engine, and the read commands report the public fields and positions
/// of objects currently in play.
/// </summary>
public static class Host
{
    public static string Execute(string line)
    {
        // Splitting drops empty entries, so extra spaces are harmless. An empty line would leave
        // no w[0], which is why Program skips blank lines. A missing argument throws an index
        // error, which Program prints.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "wait": Engine.Run(Number(w[1])); return string.Empty;
            case "tap": Tap(Number(w[1]), Number(w[2])); return string.Empty;
            // Four words mean type, index and field, as in "click UpgradeData 0 AbilityButton".
            // Any other length is a button name.
            case "click":
                if (w.Length == 4) Click(w[1], int.Parse(w[2]), w[3]);
                else Click(w[1]);
                return string.Empty;
            // "show SoundManager" without an index means index 0.
            case "show": return Show(w[1], w.Length > 2 ? int.Parse(w[2]) : 0);
            case "list": return List(w[1]);
        }
        throw new ArgumentException("unknown command: " + w[0]);
    }

    static float Number(string s)
    {
        // Invariant culture makes "0.5" parse the same way under every locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    // 한 번 터치: 잠깐 누르고 뗀다
    public static void Tap(float x, float y)
    {
        // The press is held for two steps and released on a third, so one tap advances the game by
        // three steps.
        Engine.SetMouse(new Vector2(x, y), true);
        Engine.Step();
        Engine.Step();
        Engine.SetMouse(new Vector2(x, y), false);
        Engine.Step();
    }

    public static void Click(string name)
    {
        // Takes the first active object with that name and a Button, which is why button names are
        // made distinct.
        GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
        if (go == null) throw new ArgumentException("no shown button named " + name);
        Press(go.GetComponent<Button>());
    }

    public static void Click(string type, int index, string field)
    {
        Component c = Find(type, index);
        FieldInfo f = c.GetType().GetField(field);
        if (f == null) throw new ArgumentException(type + " has no field " + field);
        // A field that is not a Button throws on the cast, and a null Button throws when its
        // gameObject is read.
        Button button = (Button)f.GetValue(c);
        if (!button.gameObject.activeInHierarchy) throw new ArgumentException("no shown button " + type + " " + index + " " + field);
        Press(button);
    }

    static void Press(Button button)
    {
        button.Click();
        // One step after the click lets the listeners' effects run before the next command.
        Engine.Step();
    }

    public static Component Find(string type, int index)
    {
        // The index counts only components on active objects, in Engine.Objects order. "show
        // UpgradeData 1" is the second shown UpgradeData.
        Component[] found = Engine.Objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.GetComponents<Component>())
            .Where(c => c.GetType().Name == type).ToArray();
        if (index >= found.Length) throw new ArgumentException("no " + type + " " + index + " (" + found.Length + " shown)");
        return found[index];
    }

    public static string Show(string type, int index)
    {
        Component c = Find(type, index);
        var sb = new StringBuilder(type + " " + index + "\n");
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = f.GetValue(c);
            string v = Describe(value);
            // Fields that Describe returns null for are left out of the output.
            if (v != null) sb.Append("  " + f.Name + ": " + v + "\n");
            // Lists of plain class rows are expanded one line per row. Lists of Unity objects or
            // strings only get their count.
            if (value is IList list && list.Count > 0 && !(list[0] is UnityEngine.Object) && list[0].GetType().IsClass && !(list[0] is string))
            {
                for (int i = 0; i < list.Count; i++) sb.Append("    " + i + ": " + Fields(list[i]) + "\n");
            }
        }
        return sb.ToString();
    }

    // 목록 속 데이터 한 줄: 이름=값
    static string Fields(object row)
    {
        return string.Join(", ", row.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Select(f => (f.Name, Describe(f.GetValue(row)))).Where(p => p.Item2 != null).Select(p => p.Name + "=" + p.Item2));
    }

    static string Describe(object v)
    {
        switch (v)
        {
            case null: return null;
            // Invariant culture keeps a float such as 0.5 printed with a dot.
            case int or bool or float or string: return Convert.ToString(v, CultureInfo.InvariantCulture);
            // The extra null check catches a destroyed Text, which still matches the type pattern.
            case Text t: return t == null ? null : "\"" + t.text + "\"" + (t.gameObject.activeInHierarchy ? "" : " (hidden)");
            case Button b: return b == null ? null : (b.gameObject.activeInHierarchy ? "button" : "hidden button") + (b.interactable ? "" : ", not interactable");
            case Image i: return i == null ? null : "image " + Colour(i.color) + (i.gameObject.activeInHierarchy ? "" : " (hidden)");
            // Shows the current clip while playing, plus the last played clip when it differs from
            // the current one.
            case AudioSource a: return a == null ? null : (a.isPlaying ? "playing " + a.clip.name : "silent") + (a.lastPlayed != null && a.lastPlayed != a.clip ? ", last played " + a.lastPlayed.name : "");
            case GameObject g: return g == null ? null : g.activeInHierarchy ? "shown" + Popups(g) : "hidden";
            case Item item: return item.ID + " " + item.Title;
            case Skill skill: return skill.ID + " " + skill.Title;
            // Any other collection is reduced to its count. Describe is never null for it, so
            // every list field is printed.
            case ICollection list: return list.Count + " items";
        }
        return null;
    }

    // 그 아래 떠 있는 글 (획득/사용 알림)
    static string Popups(GameObject g)
    {
        // Only direct children of g that are active and have OneDirection count, matching the
        // Popup and Damage templates.
        string[] texts = Engine.Objects.Where(o => o.activeInHierarchy && o.transform.parent == g.transform && o.GetComponent<OneDirection>() != null)
            .Select(o => o.GetComponentInChildren<Text>()).Where(t => t != null).Select(t => "\"" + t.text + "\"").ToArray();
        return texts.Length == 0 ? "" : ": " + string.Join(", ", texts);
    }

    static string Colour(Color c)
    {
        // Channels are scaled to 0 to 255 and rounded. For example, 0.5 gives 127.5, which
        // Math.Round rounds to the even value 128.
        return string.Format("({0}, {1}, {2}, {3})", (int)Math.Round(c.r * 255), (int)Math.Round(c.g * 255), (int)Math.Round(c.b * 255), (int)Math.Round(c.a * 255));
    }

    public static string List(string tag)
    {
        var sb = new StringBuilder();
        foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
        {
            Vector3 p = go.transform.position;
            PlayerParams pp = go.GetComponent<PlayerParams>();
            // Positions are printed with one decimal. When no object has the tag, the result is "
            // none".
            sb.Append(string.Format(CultureInfo.InvariantCulture, "  {0} at ({1:0.0}, {2:0.0})", go.name, p.x, p.y));
            if (pp != null) sb.Append(" unit " + pp.unitNum + " HP " + pp.curHp + "/" + pp.maxHp);
            Text text = go.GetComponent<Text>();
            if (text != null) sb.Append(" \"" + text.text + "\"");
            sb.Append("\n");
        }
        return sb.Length == 0 ? "  none\n" : sb.ToString();
    }
}
