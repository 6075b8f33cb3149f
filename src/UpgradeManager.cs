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
            int id = PlayerPrefs.GetInt("UpgradeManager" + i);
            if (id != 0)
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
                data.curAtt = item.Att + (plusLevel - 1) * 100;
                data.curHp = item.Hp + (plusLevel - 1) * 200;
                data.ranGrade = PlayerPrefs.GetInt("Upgrade_Grade" + i);
                data.attPlus = PlayerPrefs.GetInt("Upgrade_attPlus" + i);
                data.hpPlus = PlayerPrefs.GetInt("Upgrade_hpPlus" + i);
                data.hpRe = PlayerPrefs.GetInt("Upgrade_hpRe" + i);
                data.attSpeed = PlayerPrefs.GetInt("Upgrade_attSpeed" + i);
                data.moveSpeed = PlayerPrefs.GetInt("Upgrade_moveSpeed" + i);

                UpgradeDatas.Add(go);
                UpdateUnitData(data, item);
            }
        }
    }

    public void UpdateUnitData(UpgradeData data, Item item)
    {
        data.nameText.text = data.Title;
        data.levelText.text = data.Level.ToString();
        data.attText.text = (data.curAtt + data.plusActiveSkillATT + data.plusPassiveSkillATT).ToString();
        data.hpText.text = (data.curHp + data.plusActiveSkillHP + data.plusPassiveSkillHP).ToString();
        data.plusattText.text = data.attPlus.ToString();
        data.plushpText.text = data.hpPlus.ToString();

        GameObject[] units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < units.Length; i++)
        {
            PlayerParams unit = units[i].GetComponent<PlayerParams>();
            if (unit.unitNum == data.id)
            {
                UnitFSM fsm = units[i].GetComponent<UnitFSM>();
                unit.attackMinReceive = data.curAtt + data.attPlus;
                unit.maxHpReceive = data.curHp + data.hpPlus;
                unit.HPReReceive = data.hpRe;
                fsm.attackAniSpeed = data.attSpeed;
                fsm.movePlusSpeed = data.moveSpeed;
                unit.InitParams();
                break;
            }
        }
    }

    public void UnitOut()
    {
        for (int i = 0; i < UpgradeDatas.Count; i++)
        {
            UpgradeData data = UpgradeDatas[i].GetComponent<UpgradeData>();
            if (data.id == curId)
            {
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
                units[i].SetActive(false);
                break;
            }
        }
        UIManager.instance.UnitOutScreen.SetActive(false);
    }
}
