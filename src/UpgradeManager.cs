/*
 * Keeps the party's member slots, one UI row per filled slot, with slot data in PlayerPrefs keyed
 * by slot index. Start rebuilds rows for saved slots; AddUnit puts a new unit id into the first
 * empty slot with a random grade and zeroed upgrades. UpdateUnitData writes a row's labels and
 * pushes its stats onto the first active Unit with that id; UnitOut clears the slot of curId,
 * destroys its row and hides that unit.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpgradeManager : MonoBehaviour
{
    public static UpgradeManager instance;

    public List<GameObject> UpgradeDatas = new List<GameObject>();
    public int curId;

    public GameObject upgradeSlot;
    public GameObject upgradePanel;
    public ItemDatabase itembase;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    void Start()
    {
        for (int i = 0; i < SummonManager.instance.slotCount; i++)
        {
            // An id of 0, which GetInt also returns for a missing key, marks an empty slot, so
            // unit ids start at 1.
            int id = PlayerPrefs.GetInt("UpgradeManager" + i);
            if (id != 0)
            {
                MemberRow(i, id);
            }
        }
    }

    // 무덤에서 일으킨 몬스터가 빈 맴버 슬롯에 들어온다
    public void AddUnit(int id)
    {
        for (int i = 0; i < UpgradeDatas.Count; i++)
        {
            // An id that already has a row is refused with a message and takes no slot.
            if (UpgradeDatas[i].GetComponent<UpgradeData>().id == id)
            {
                CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[2]);
                return;
            }
        }
        for (int i = 0; i < SummonManager.instance.slotCount; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeManager" + i) == 0)
            {
                // 등급: 1부터 현재 난이도까지, 소환 보너스 중에는 한 등급 위 (최대 7)
                int ranGrade = Random.Range(1, StageManager.instance.stageGrade + 1);
                if (CashShopManager.instance.summonBonusing)
                {
                    ranGrade++;
                }
                if (ranGrade > 7)
                {
                    ranGrade = 7;
                }
                PlayerPrefs.SetInt("UpgradeManager" + i, id);
                PlayerPrefs.SetInt("Upgrade_Grade" + i, ranGrade);
                PlayerPrefs.SetInt("Upgrade_attPlus" + i, 0);
                PlayerPrefs.SetInt("Upgrade_hpPlus" + i, 0);
                PlayerPrefs.SetInt("Upgrade_hpRe" + i, 0);
                PlayerPrefs.SetInt("Upgrade_attSpeed" + i, 0);
                PlayerPrefs.SetInt("Upgrade_moveSpeed" + i, 0);
                MemberRow(i, id);
                CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[3]);
                return;
            }
        }
        // Reached only when every slot is taken.
        CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[1]);
    }

    // 슬롯에 저장된 맴버의 줄을 만들고, 그 유닛은 체력을 가득 채운다
    void MemberRow(int i, int id)
    {
        GameObject go = Instantiate(upgradeSlot);
        go.transform.SetParent(upgradePanel.transform);
        go.transform.localScale = Vector3.one;

        Item item = itembase.database[id];
        int plusLevel = CollectionManager.instance.List[id - 1].plusLevel;
        UpgradeData data = go.GetComponent<UpgradeData>();
        data.slot = i;
        data.id = id;
        data.item = item;
        data.Title = item.Title;
        data.icon = item.Sprite;
        data.UpgradeIcon.sprite = item.Sprite;
        data.Level = 1;
        // Same bonus as PlayerParams.PlusLevelUpdate: plusLevel 2 adds 100 attack and 200 health.
        data.curAtt = item.Att + (plusLevel - 1) * 100;
        data.curHp = item.Hp + (plusLevel - 1) * 200;
        data.ranGrade = PlayerPrefs.GetInt("Upgrade_Grade" + i);
        data.attPlus = PlayerPrefs.GetInt("Upgrade_attPlus" + i);
        data.hpPlus = PlayerPrefs.GetInt("Upgrade_hpPlus" + i);
        data.hpRe = PlayerPrefs.GetInt("Upgrade_hpRe" + i);
        data.attSpeed = PlayerPrefs.GetInt("Upgrade_attSpeed" + i);
        data.moveSpeed = PlayerPrefs.GetInt("Upgrade_moveSpeed" + i);

        UpgradeDatas.Add(go);
        // When no active unit with this id exists, only the row is filled.
        PlayerParams unit = UpdateUnitData(data, item);
        if (unit != null)
        {
            unit.curHp = unit.maxHp;
        }
    }

    public PlayerParams UpdateUnitData(UpgradeData data, Item item)
    {
        data.nameText.text = data.Title;
        data.levelText.text = data.Level.ToString();
        // The shown attack and health include skill bonuses, while the values pushed to the unit
        // below are base plus upgrade only.
        data.attText.text = (data.curAtt + data.plusActiveSkillATT + data.plusPassiveSkillATT).ToString();
        data.hpText.text = (data.curHp + data.plusActiveSkillHP + data.plusPassiveSkillHP).ToString();
        data.plusattText.text = data.attPlus.ToString();
        data.plushpText.text = data.hpPlus.ToString();

        GameObject[] units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < units.Length; i++)
        {
            PlayerParams unit = units[i].GetComponent<PlayerParams>();
            // Only the first matching unit is updated, since the loop returns on it.
            if (unit.unitNum == data.id)
            {
                UnitFSM fsm = units[i].GetComponent<UnitFSM>();
                unit.attackMinReceive = data.curAtt + data.attPlus;
                unit.maxHpReceive = data.curHp + data.hpPlus;
                unit.HPReReceive = data.hpRe;
                fsm.attackAniSpeed = data.attSpeed;
                fsm.movePlusSpeed = data.moveSpeed;
                // InitParams caps curHp at the new maxHp but never raises it; MemberRow refills
                // health itself.
                unit.InitParams();
                return unit;
            }
        }
        return null;
    }

    public void UnitOut()
    {
        for (int i = 0; i < UpgradeDatas.Count; i++)
        {
            UpgradeData data = UpgradeDatas[i].GetComponent<UpgradeData>();
            if (data.id == curId)
            {
                // Only the first row with curId is removed, and its slot key is set back to 0 so
                // AddUnit can fill it; the other keys of that slot stay until AddUnit overwrites
                // them.
                PlayerPrefs.SetInt("UpgradeManager" + data.slot, 0);
                Destroy(UpgradeDatas[i]);
                UpgradeDatas.RemoveAt(i);
                break;
            }
        }

        GameObject[] units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < units.Length; i++)
        {
            if (units[i].GetComponent<PlayerParams>().unitNum == curId)
            {
                // The unit is deactivated, not destroyed, so an ObjectPooler holding it can hand
                // it out again.
                units[i].SetActive(false);
                break;
            }
        }
        UIManager.instance.UnitOutScreen.SetActive(false);
    }
}
