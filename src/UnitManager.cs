/*
 * Manages the player character and the friendly units around it, using Unity components and
 * PlayerPrefs. Start reads saved slot ids into SaveUnitsNum and spawns those units from
 * SummonManager pools. It then replaces the scene's "Player"-tagged object with the saved
 * character and refreshes the avatar-select UI. Character switching always goes through
 * ChangePlayer, which carries stats and speeds over from the old player object to the new one.
 * Other methods serve UI buttons or callers from outside: toggling auto play, summoning a unit by
 * 1-based id, selling, and placing pooled graves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UnitManager : MonoBehaviour
{
    /// <summary>
    /// Shared access point for other scripts; Awake only fills it when it is still empty, so the
    /// first UnitManager to wake keeps it.
    /// </summary>
    public static UnitManager instance;

    public ObjectPooler Grave;

    public ObjectPooler demagePlayer;
    public ObjectPooler demageEnemy;
    public ObjectPooler demageHeal;
    public ObjectPooler godTier;

    public GameObject[] SaveUnits;

    public Image autoImage;
    public Image autoImage01;
    public Text autoText;

    public int[] SaveUnitsNum;



    public GameObject Player01;
    public GameObject Player02;
    public GameObject Player03;
    public GameObject Player04;

    public Image player01Image;
    public Image player02Image;
    public Image player03Image;
    public Image player04Image;

    public Button player01Button;
    public Button player02Button;
    public Button player03Button;
    public Button player04Button;

    /// <summary>
    /// Unlock flags for the four characters, where 1 means unlocked; SetAvatar fills them and the
    /// AvatarPlayer methods read them.
    /// </summary>
    int player01On;
    int player02On;
    int player03On;
    int player04On;

    int curPlayerNum;
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        // Load must run before LoadUnit, because LoadUnit spawns from the SaveUnitsNum array that
        // Load builds.
        Load();
        LoadUnit();
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;

        // An unset key reads as 0, which matches none of the cases below, so the player object
        // already in the scene stays.
        curPlayerNum = PlayerPrefs.GetInt("CurPlayerNum");
        if (curPlayerNum == 1) { ChangePlayer(Player01);  }
        if (curPlayerNum == 2) { ChangePlayer(Player02); }
        if (curPlayerNum == 3) { ChangePlayer(Player03); }
        if (curPlayerNum == 4) { ChangePlayer(Player04); }

        SetAvatar();
    }

    public void SetAvatar()
    {
        // The first character is always unlocked; the other three use flags stored in PlayerPrefs.
        player01On = 1;
        player02On = PlayerPrefs.GetInt("Player02On");
        player03On = PlayerPrefs.GetInt("Player03On");
        player04On = PlayerPrefs.GetInt("Player04On");

        player01Image.color = new Color32(255, 255, 255, 255);

        if (player02On == 1)
        {
            player02Image.color = new Color32(255, 255, 255, 255);
            player02Button.interactable = true;
            // Once a character is unlocked, its purchase button in the cash shop is hidden.
            CashShopManager.instance.avatar01Button.SetActive(false);
        }
        else
        {
            player02Image.color = new Color32(0, 0, 0, 255);
            player02Button.interactable = false;
        }
        if (player03On == 1)
        {
            player03Image.color = new Color32(255, 255, 255, 255);
            player03Button.interactable = true;
            CashShopManager.instance.avatar02Button.SetActive(false);
        }
        else
        {
            player03Image.color = new Color32(0, 0, 0, 255);
            player03Button.interactable = false;
        }
        if (player04On == 1)
        {
            player04Image.color = new Color32(255, 255, 255, 255);
            player04Button.interactable = true;
            CashShopManager.instance.avatar03Button.SetActive(false);
        }
        else
        {
            player04Image.color = new Color32(0, 0, 0, 255);
            player04Button.interactable = false;
        }
    }

    public void AvatarPlayer01()
    {
        // Nothing is swapped if the active player is already this character or the character is
        // locked, but the select screen call below still runs.
        if (GameObject.FindWithTag("Player").GetComponent<PlayerFSM>().UnitNum != 1)
        {
            if (player01On == 1)
            {
                ChangePlayer(Player01);
                PlayerPrefs.SetInt("CurPlayerNum", 1);
            }
        }

        UIManager.instance.AvatarSelectScreenOpen();
    }

    public void AvatarPlayer02()
    {
        

        if (GameObject.FindWithTag("Player").GetComponent<PlayerFSM>().UnitNum != 2)
        {
            if (player02On == 1)
            {
                ChangePlayer(Player02);
                PlayerPrefs.SetInt("CurPlayerNum", 2);
            }
        }

        UIManager.instance.AvatarSelectScreenOpen();
    }

    public void AvatarPlayer03()
    {
     

        if (GameObject.FindWithTag("Player").GetComponent<PlayerFSM>().UnitNum != 3)
        {
            if (player03On == 1)
            {
                ChangePlayer(Player03);
                PlayerPrefs.SetInt("CurPlayerNum", 3);
            }
            
        }
        UIManager.instance.AvatarSelectScreenOpen();
    }

    public void AvatarPlayer04()
    {
        

        if (GameObject.FindWithTag("Player").GetComponent<PlayerFSM>().UnitNum != 4)
        {
            if (player04On == 1)
            {
                ChangePlayer(Player04);
                PlayerPrefs.SetInt("CurPlayerNum", 4);
            }
        }

        UIManager.instance.AvatarSelectScreenOpen();
    }

    public void ChangePlayer(GameObject newPlayer)
    {
        // The new character is created at the old one's position and takes over its received
        // stats, current HP and animation and move speeds.
        GameObject curPlayer = GameObject.FindWithTag("Player");

        var newPlayerGO = Instantiate(newPlayer);
        newPlayerGO.transform.position = curPlayer.transform.position;

        PlayerParams curParams = curPlayer.GetComponent<PlayerParams>();
        PlayerParams changeParams = newPlayerGO.GetComponent<PlayerParams>();
        changeParams.attackMinReceive = curParams.attackMinReceive;
        changeParams.maxHpReceive = curParams.maxHpReceive;
        changeParams.HPReReceive = curParams.HPReReceive;
        changeParams.curHp = curParams.curHp;

        PlayerFSM curPlayerFSM = curPlayer.GetComponent<PlayerFSM>();
        PlayerFSM changePlayerFSM = newPlayerGO.GetComponent<PlayerFSM>();
        changePlayerFSM.attackAniSpeed = curPlayerFSM.attackAniSpeed;
        changePlayerFSM.moveAniSpeed = curPlayerFSM.moveAniSpeed;
        changePlayerFSM.movePlusSpeed = curPlayerFSM.movePlusSpeed;
        // InitParams runs only after the copied values are in place, so it works from the
        // inherited stats; the old object is destroyed last.
        changeParams.InitParams();
        Destroy(curPlayer);
    }

    public void AutoButton()
    {
        GameObject go = GameObject.FindWithTag("Player");
        var pfs = go.GetComponent<PlayerFSM>();

        // In the on state everything is fully opaque and the second image is tinted; in the off
        // state the image and text drop to alpha 170 and the second image to alpha 0.
        if (!pfs.autoPlay)
        {
            pfs.autoPlay = true;
            autoImage.color = new Color32(255, 255, 255, 255);
            autoImage01.color = new Color32(255, 218, 189, 255);
            autoText.color = new Color32(255, 255, 255, 255);
        }

        else if (pfs.autoPlay)
        {
            pfs.autoPlay = false;
            autoImage.color = new Color32(255, 255, 255, 170);
            autoImage01.color = new Color32(255, 255, 255, 0);
            autoText.color = new Color32(255, 255, 255, 170);
        }
    }

    public void UnitSell(int SellunitNum)
    {
        for (int i = 0; i < SaveUnits.Length; i++)
        {
            // Every saved unit whose unitNum matches is destroyed, so duplicates are all removed;
            // null entries are skipped.
            if (SaveUnits[i] != null && SaveUnits[i].GetComponent<PlayerParams>().unitNum == SellunitNum)
            {
                Destroy(SaveUnits[i].gameObject);
            }
        }
        
    }

    public void UnitSummon(int id)
    {
        // id is 1-based: for example, id 3 takes from Units[2].
        var go = SummonManager.instance.Units[id - 1].GetPooledObject();
        go.gameObject.SetActive(true);

        // Pooled objects may have been used as enemies or throwaway units, so these flags are
        // reset before Reseting and SummonUnitInit run.
        go.GetComponent<UnitFSM>().disposable = false;
        go.GetComponent<UnitFSM>().enemy = false;
        go.GetComponent<UnitFSM>().Enemy = null;
        go.GetComponent<UnitFSM>().Reseting();

        go.GetComponent<PlayerParams>().enemy = false;
        go.GetComponent<PlayerParams>().disposable = false;

        SummonManager.instance.SummonUnitInit(go, id);

        GameObject player = GameObject.FindWithTag("Player");
        // The unit appears half a unit below the player.
        go.transform.position = new Vector3(player.transform.position.x, player.transform.position.y - 0.5f, player.transform.position.z);
    }

    public void GraveGenerate(Vector3 pos, int MonNum)
    {
        GameObject gob = Grave.GetPooledObject();
        gob.transform.position = pos;
        // MonNum is set before activation, and ResetThis runs after it, so the grave resets with
        // the new number.
        gob.GetComponent<Grave>().MonNum = MonNum;
        gob.SetActive(true);
        gob.GetComponent<Grave>().ResetThis();
    }

    public IEnumerator Summonlate()
    {
        yield return new WaitForSeconds(0.1f);
    }

    public void Load() //유닛 가져오기
    {
        // Each slot gets one entry; a stored value of 0 (also the default for a missing key)
        // leaves the slot empty.
        SaveUnitsNum = new int[SummonManager.instance.slotCount];

        for (int i = 0; i < SummonManager.instance.slotCount; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeManager" + i) != 0)
            {
                SaveUnitsNum[i] = PlayerPrefs.GetInt("UpgradeManager" + i);
            }
        }
    }


    public void LoadUnit()
    {
        for (int i = 0; i < SaveUnitsNum.Length; i++)
        {
            if (SaveUnitsNum[i] != 0)
            {
                // Saved values are 1-based pool ids; each unit is placed at a random point with x
                // between -2.5 and 2.5 and y between -5 and 3.
                var go = SummonManager.instance.Units[SaveUnitsNum[i] - 1].GetPooledObject();
                float ranX = Random.Range(-2.5f, 2.5f);
                float ranY = Random.Range(-5f, 3f);
                go.transform.position = new Vector3(ranX, ranY, 0);
                go.SetActive(true);
            }
        }
    }
}
