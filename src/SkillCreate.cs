/*
 * Runs the skill buttons, indexing activeSkills by skill id. Ids 0 to 4 cost MP and either summon
 * or spawn pooled ActiveSkill objects near the player in timed bursts. Ids 5 to 7 buff every unit
 * tagged Unit for a set time, 8 heals random units in bursts and 9 heals every unit. Ids 10 to 14
 * are passives applied by ActiveSkillReady and removed by PassiveSkillOff, with the latest values
 * kept in private fields for PassiveSkillActiveUpdate to reapply. Each use starts
 * ActiveSkillCoolTime, and a button becomes interactable again only when neither its cooldown nor
 * its buff is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SkillCreate : MonoBehaviour {
	/// <summary>
	/// Per-skill state: ActiveSkillCoolCount is the remaining cooldown in seconds, refilled from
	/// ActiveSkillCoolCountMax. ActiveSkillCountMax is both the burst length for ids 1 to 4 and 8
	/// and the buff duration in seconds for ids 5 to 7. The active flag marks a running buff and
	/// coolTimeActive a running cooldown.
	/// </summary>
	[System.Serializable]
	public class ActiveSkillList
	{
		public ObjectPooler ActiveSkillObjects;
		public Button ActiveSkillButton;
		public Text ActiveSkillText;
		public int ActiveSkillLevel;
		public int ActiveSkillBaseDamage;
		public int ActiveSkillDamage;
		public int ActiveSkillCount;
		public int ActiveSkillCoolCount;
		public bool active;
		public bool coolTimeActive;
		public int BalanceDamage = 1;
		public int ActiveSkillCountMax = 100;
		public int ActiveSkillCoolCountMax = 100;
		

	}
	public static SkillCreate instance;
	public Transform player;
	private Vector2 curplayer;
    public ObjectPooler BuffEffect;
    public ObjectPooler healEffect;
    public GameObject[] Units;
    /// <summary>
    /// Latest passive values stored by PassiveSkillActive; UnitSearch restores move speed to
    /// curmoveSpeed when a buff ends, and PassiveSkillActiveUpdate reapplies all four to current
    /// units.
    /// </summary>
    private int curmoveSpeed;
    private int curhpRe;
    private int curattPlus;
    private int curhpPlus;

    public List<ActiveSkillList> activeSkills = new List<ActiveSkillList>();
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start () {
      
        // Needs an object tagged Player. Each skill starts with a full cooldown counter, blank
        // text and a non-interactable button, and the button is shown only if the skill id is
        // found in SkillManager's slots.
        player = GameObject.FindWithTag("Player").transform;

        for (int id = 0; id < activeSkills.Count; id++)
        {
            activeSkills[id].ActiveSkillCoolCount = activeSkills[id].ActiveSkillCoolCountMax;
            activeSkills[id].coolTimeActive = false;
            activeSkills[id].ActiveSkillButton.gameObject.SetActive(false);
            if (CheckIfSkillIsInSlots(id))
            {
                activeSkills[id].ActiveSkillButton.gameObject.SetActive(true);
            }

            activeSkills[id].ActiveSkillText.text = string.Empty;
            activeSkills[id].ActiveSkillButton.interactable = false;
        }

    }

    /// <summary>
    /// Cost is level times 10 and must be strictly below curMp, so level 3 costs 30 and needs at
    /// least 31 MP. The same textInfo[15] message is shown both when a buff of this id is still
    /// running and when MP is short.
    /// </summary>
    public void BuffSkillCreate(int id)
    {
        SoundManager.instance.UIButtonSound();
        if (activeSkills[id].active)
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[15]);
        }
        else
        {
            if ((activeSkills[id].ActiveSkillLevel * 10) < SummonManager.instance.curMp)
            {
                SummonManager.instance.curMp -= (activeSkills[id].ActiveSkillLevel * 10);
                if (!activeSkills[id].coolTimeActive)
                {
                    StartCoroutine(ActiveSkillCoolTime(id));
                }
                activeSkills[id].ActiveSkillButton.interactable = false;
                // UnitSearch takes attPlus, hpPlus, hpRe, attSpeed and moveSpeed in that order, so
                // id 5 raises attack, 6 attack animation speed and 7 max HP.
                if (id == 5)
                    StartCoroutine(UnitSearch(id, activeSkills[id].ActiveSkillDamage, 0, 0, 0, 0));
                if (id == 6)
                    StartCoroutine(UnitSearch(id, 0, 0, 0, activeSkills[id].ActiveSkillDamage, 0));
                if (id == 7)
                    StartCoroutine(UnitSearch(id, 0, activeSkills[id].ActiveSkillDamage, 0, 0, 0));
                if (id == 8)
                {
                    // Id 8 reuses the burst coroutine with a one-second interval, healing one
                    // random unit per step.
                    StartCoroutine(ActiveSkillTime(id, 1f));
                }
                if (id == 9)
                {
                    BuffSkillAni(id);
                }

            }
            else
            {
                CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[15]);
            }
        }
    }
    /// <summary>
    /// Heals through PlayerParams.HPUp and parents a pooled effect just below and a pooled number
    /// one unit above each healed unit, so both follow it. Id 8 picks one unit; the Length check is
    /// needed because Random.Range(0, 0) returns 0 and indexing an empty array throws. Id 9 loops
    /// over all units and does nothing when none exist.
    /// </summary>
    public void BuffSkillAni(int id)
    {
        Units = GameObject.FindGameObjectsWithTag("Unit");


        if(id==8 && Units.Length > 0)
        {
            int i = Random.Range(0, Units.Length);

            Units[i].GetComponent<PlayerParams>().HPUp(activeSkills[id].ActiveSkillDamage);

            GameObject effect = healEffect.GetPooledObject();
            effect.transform.SetParent(Units[i].transform);
            effect.SetActive(true);
            effect.transform.position = new Vector2(Units[i].transform.position.x, Units[i].transform.position.y-0.015f);

            GameObject heal = UnitManager.instance.demageHeal.GetPooledObject();
            heal.transform.SetParent(Units[i].transform);
            heal.SetActive(true);
            heal.GetComponentInChildren<Text>().text = string.Empty + Mathf.Round(activeSkills[id].ActiveSkillDamage);
            heal.transform.position = new Vector2(Units[i].transform.position.x, Units[i].transform.position.y+1.0f);
        }
    

        if (id == 9)
        {
            for (int i = 0; i < Units.Length; i++)
            {

                Units[i].GetComponent<PlayerParams>().HPUp(activeSkills[id].ActiveSkillDamage);

                GameObject effect = healEffect.GetPooledObject();
                effect.transform.SetParent(Units[i].transform);
                effect.SetActive(true);
                effect.transform.position = new Vector2(Units[i].transform.position.x, Units[i].transform.position.y - 0.015f);

                GameObject heal = UnitManager.instance.demageHeal.GetPooledObject();
                heal.transform.SetParent(Units[i].transform);
                heal.SetActive(true);
                heal.GetComponentInChildren<Text>().text = string.Empty + Mathf.Round(activeSkills[id].ActiveSkillDamage);
                heal.transform.position = new Vector2(Units[i].transform.position.x, Units[i].transform.position.y + 1.0f);
            }
        }


    }
    /// <summary>
    /// Buffs only units that exist at the moment of the call. Only nonzero arguments overwrite a
    /// unit's skill fields before InitParams recomputes its stats, and UpgradeData entries are told
    /// the buff is on.
    /// </summary>
    IEnumerator UnitSearch(int id, int attPlus, int hpPlus, int hpRe, int attSpeed, int moveSpeed)
    {
        activeSkills[id].active = true;
        Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            PlayerParams unitParams = Units[i].GetComponent<PlayerParams>();
            UnitFSM fsm = Units[i].GetComponent<UnitFSM>();


            GameObject buff = BuffEffect.GetPooledObject();
            buff.transform.SetParent(fsm.transform);
            buff.SetActive(true);
            buff.gameObject.GetComponent<SpriteRenderer>().color = BuffColor(id);
            // The effect receives the same ActiveSkillCountMax seconds that the wait below uses.
            buff.gameObject.GetComponent<Destroyself>().BuffSkillSetAcitve(activeSkills[id].ActiveSkillCountMax); 
            buff.transform.position = new Vector2(Units[i].transform.position.x, Units[i].transform.position.y - 0.015f);
            // Scale tells the three buffs apart: 1, 1.25 and 1.5 for ids 5, 6 and 7.
            if(id==5)
            {
                buff.transform.localScale = Vector3.one;
            }
            if(id==6)
            {
                buff.transform.localScale = Vector3.one * 1.25f;
            }
            if (id == 7)
            {
                buff.transform.localScale = Vector3.one * 1.5f;
            }
            
            if (hpPlus != 0) unitParams.maxHpSkillPlusReceive = hpPlus;
            if (attPlus != 0) unitParams.attackMinSkillPlusReceive = attPlus;
            if (hpRe != 0) unitParams.HPReSkillReceive = hpRe;
            if (attSpeed != 0) fsm.attackSkillAniSpeed = attSpeed;
            if (moveSpeed != 0) fsm.moveSkillAniSpeed = moveSpeed;
            if (moveSpeed != 0) fsm.moveSkillPlusSpeed = moveSpeed;
            unitParams.InitParams();

        }

        for (int i = 0; i < UpgradeManager.instance.UpgradeDatas.Count; i++)
        {
            UpgradeManager.instance.UpgradeDatas[i].GetComponent<UpgradeData>().PlusHPATTUpdate(id, true);
        }

        // After ActiveSkillCountMax seconds the buff ends; the button comes back only if the
        // cooldown has already finished, otherwise ActiveSkillCoolTime re-enables it.
        yield return new WaitForSeconds(activeSkills[id].ActiveSkillCountMax);
        activeSkills[id].active = false;

        if (!activeSkills[id].coolTimeActive)
        {
            activeSkills[id].ActiveSkillButton.interactable = true;
        }
        // Units are looked up again because some may have spawned or died during the wait. Only
        // the stat this id raised is zeroed, HP regen is always zeroed, and move speed falls back
        // to curmoveSpeed so an active passive 10 is kept.
        Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            PlayerParams unitParams = Units[i].GetComponent<PlayerParams>();
            UnitFSM fsm = Units[i].GetComponent<UnitFSM>();
            if (id == 5)
            {
                unitParams.attackMinSkillPlusReceive = 0;
            }
            if (id == 6)
            {
                fsm.attackSkillAniSpeed = 0;
            }
            if (id == 7)
            {
                unitParams.maxHpSkillPlusReceive = 0;
            }
            unitParams.HPReSkillReceive = 0;
          
            fsm.moveSkillAniSpeed = curmoveSpeed;
            fsm.moveSkillPlusSpeed = curmoveSpeed;
            unitParams.InitParams();

        }
        for (int i = 0; i < UpgradeManager.instance.UpgradeDatas.Count; i++)
        {
            UpgradeManager.instance.UpgradeDatas[i].GetComponent<UpgradeData>().PlusHPATTUpdate(id, false);
        }

    }
    /// <summary>
    /// Linear search of SkillManager's slotted skills by ID.
    /// </summary>
    bool CheckIfSkillIsInSlots(int skill)
    {
        for (int i = 0; i < SkillManager.instance.Skills.Count; i++)
        {
            if (SkillManager.instance.Skills[i].ID == skill)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Applies a passive and starts its cooldown if none is running. PassiveSkillActive takes
    /// attPlus, hpPlus, hpRe, coolTime and moveSpeed in that order, so 10 sets move speed, 11 HP
    /// regen, 13 attack and 14 max HP.
    /// </summary>
    public void ActiveSkillReady(int id)
    {
        if (!activeSkills[id].coolTimeActive)
        {
            StartCoroutine(ActiveSkillCoolTime(id));

        }

        activeSkills[id].ActiveSkillButton.interactable = false;
        if (id == 10)
        {

            StartCoroutine(PassiveSkillActive(id, 0, 0, 0, 0, activeSkills[id].ActiveSkillDamage, true));

        }

        if (id == 11)
        {

            StartCoroutine(PassiveSkillActive(id, 0, 0, activeSkills[id].ActiveSkillDamage, 0, 0, true));

        }
        if (id == 12)
        {
            // Id 12 lowers every skill's cooldown maximum and current count by its damage,
            // including its own, and skips skills whose maximum is already 0 or below; a maximum
            // of 100 with damage 20 becomes 80.
            for (int i = 0; i < activeSkills.Count; i++)
            {
                if (activeSkills[i].ActiveSkillCoolCountMax > 0)
                {
                    activeSkills[i].ActiveSkillCoolCountMax -= activeSkills[id].ActiveSkillDamage;
                    activeSkills[i].ActiveSkillCoolCount -= activeSkills[id].ActiveSkillDamage;


                }
            }

        }

        if (id == 13)
        {

            StartCoroutine(PassiveSkillActive(id, activeSkills[id].ActiveSkillDamage, 0, 0, 0, 0, true));

        }
        if (id == 14)
        {

            StartCoroutine(PassiveSkillActive(id, 0, activeSkills[id].ActiveSkillDamage, 0, 0, 0, true));

        }
    }
    /// <summary>
    /// Passing zeros makes PassiveSkillActive write 0 to the same unit fields and to the stored cur
    /// value, and for ids 13 and 14 tells UpgradeData entries the passive is off.
    /// </summary>
    public void PassiveSkillOff(int id)
    {


        if (id == 10)
        {
            StartCoroutine(PassiveSkillActive(id, 0, 0, 0, 0, 0, false));

        }
        if (id == 11)
        {
            StartCoroutine(PassiveSkillActive(id, 0, 0, 0, 0, 0, false));

        }
        if (id == 12)
        {

            // Id 12 adds its damage back to every maximum and clamps at 0; current counts are not
            // raised here and return to the maximum when each cooldown next finishes.
            for (int i = 0; i < activeSkills.Count; i++)
            {

                    activeSkills[i].ActiveSkillCoolCountMax += activeSkills[id].ActiveSkillDamage;
                if (activeSkills[i].ActiveSkillCoolCountMax < 0)
                {
                    activeSkills[i].ActiveSkillCoolCountMax = 0;
                }


            }

        }
        if (id == 13)
        {
            StartCoroutine(PassiveSkillActive(id, 0, 0, 0, 0, 0, false));

        }
        if (id == 14)
        {
            StartCoroutine(PassiveSkillActive(id, 0, 0, 0, 0, 0, false));

        }
    }
    /// <summary>
    /// Waits half a second, records the value in its cur field, writes it to every current unit and
    /// calls InitParams; UpgradeData is notified with onOff only for ids 13 and 14.
    /// </summary>
    IEnumerator PassiveSkillActive(int id, int attPlus, int hpPlus, int hpRe, int coolTime, int moveSpeed, bool onOff)
    {
        yield return new WaitForSeconds(0.5f);
        if (id == 10) { curmoveSpeed = moveSpeed; }
        if (id == 11) { curhpRe = hpRe; }
        if (id == 13) { curattPlus = attPlus; }
        if (id == 14) { curhpPlus = hpPlus; }
        Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            PlayerParams unitParams = Units[i].GetComponent<PlayerParams>();
            UnitFSM fsm = Units[i].GetComponent<UnitFSM>();
            
            if (id == 10)
            {
                fsm.moveSkillAniSpeed = moveSpeed;
                fsm.moveSkillPlusSpeed = moveSpeed;
            }
            if (id == 11)
            {
                unitParams.passiveHPReSkillReceive = hpRe;
            }
            if (id == 13)
            {
                unitParams.passiveattackMinSkillPlusReceive = attPlus;
            }

            if (id == 14)
            {
                unitParams.passivemaxHpSkillPlusReceive = hpPlus;
            }

            unitParams.InitParams();

        }
        if(id==13||id==14)
        {
            for (int i = 0; i < UpgradeManager.instance.UpgradeDatas.Count; i++)
            {
                UpgradeManager.instance.UpgradeDatas[i].GetComponent<UpgradeData>().PlusHPATTUpdate(id, onOff);
            }
        }
    }

    /// <summary>
    /// Reapplies the four stored passive values to every current unit. It then reads each slot's
    /// saved skill id from the PlayerPrefs key SkillManager plus slot index, and for each slot
    /// holding 13 or 14 it tells every UpgradeData entry that passive is on.
    /// </summary>
    public void PassiveSkillActiveUpdate()
    {
        Units = GameObject.FindGameObjectsWithTag("Unit");
        for (int i = 0; i < Units.Length; i++)
        {
            PlayerParams unitParams = Units[i].GetComponent<PlayerParams>();
            UnitFSM fsm = Units[i].GetComponent<UnitFSM>();

            fsm.moveSkillAniSpeed = curmoveSpeed;
            fsm.moveSkillPlusSpeed = curmoveSpeed;
            unitParams.passiveHPReSkillReceive=curhpRe;

            unitParams.passiveattackMinSkillPlusReceive=curattPlus;
            unitParams.passivemaxHpSkillPlusReceive = curhpPlus;
            Debug.Log(curattPlus);
            unitParams.InitParams();
        }

        for (int i = 0; i < SkillManager.instance.SkillSlotAmount; i++)
        {
            if (PlayerPrefs.GetInt("SkillManager" + i) == 13 || PlayerPrefs.GetInt("SkillManager" + i) == 14)
            {

                for (int j = 0; j < UpgradeManager.instance.UpgradeDatas.Count; j++)
                {
                    UpgradeManager.instance.UpgradeDatas[j].GetComponent<UpgradeData>().PlusHPATTUpdate(PlayerPrefs.GetInt("SkillManager" + i), true);
                }
            }
        }
    }


    /// <summary>
    /// Shares BuffSkillCreate's MP rule but has no running-buff check. Id 0 summons through
    /// SummonManager with the skill's level and damage; ids 1 to 4 start bursts spaced 0.5, 0.2,
    /// 0.7 and 0.3 seconds apart.
    /// </summary>
    public void ActiveSkillCreate(int id)
	{
        SoundManager.instance.UIButtonSound();
        if ((activeSkills[id].ActiveSkillLevel * 10) < SummonManager.instance.curMp)
        {
            SummonManager.instance.curMp -= (activeSkills[id].ActiveSkillLevel * 10);
            if (!activeSkills[id].coolTimeActive)
            {
                StartCoroutine(ActiveSkillCoolTime(id));
            }
            activeSkills[id].ActiveSkillButton.interactable = false;


            if (id == 0)
                SummonManager.instance.SummmonSkill(activeSkills[id].ActiveSkillLevel, activeSkills[id].ActiveSkillDamage);

            if (id == 1)
            {
                StartCoroutine(ActiveSkillTime(id, 0.5f));
            }
            if (id == 2)
            {
                StartCoroutine(ActiveSkillTime(id, 0.2f));
            }
            if (id == 3)
            {
                StartCoroutine(ActiveSkillTime(id, 0.7f));
            }
            if (id == 4)
            {
                StartCoroutine(ActiveSkillTime(id, 0.3f));
            }

        }
        else
        {
            CostManager.instance.TextInfoScreen(TranslationManager.instance.textInfo[15]);
        }



    }
  


	/// <summary>
	/// Takes a pooled object and places it at a random offset from the player, with x in [-2.5,
	/// 2.5] and y in [-5, 3]. Objects carrying ActiveSkill get damage, id and an armed skillDamage
	/// flag before SetActive. Id 1's object is treated as a unit whose attack bonus is set and
	/// whose FSM is reset; id 3 moves onto the player's current enemy when there is one.
	/// </summary>
	private void ActiveSkillAni(int id){
		player = GameObject.FindWithTag("Player").transform;
		curplayer = player.position;

			GameObject skillObject = activeSkills[id].ActiveSkillObjects.GetPooledObject ();
			float xrand = Random.Range (-2.5f, 2.5f);
			float yrand = Random.Range (-5.0f, 3f);
		if(skillObject.GetComponent<ActiveSkill>() !=null)
		{
			skillObject.GetComponent<ActiveSkill> ().damage = activeSkills[id].ActiveSkillDamage;
			skillObject.GetComponent<ActiveSkill> ().skillDamage = true;
            skillObject.GetComponent<ActiveSkill>().skillId = id;
        }

			skillObject.transform.position = new Vector3 (curplayer.x + xrand, curplayer.y + yrand, 0);
			skillObject.gameObject.SetActive (true);
			if (id == 1) {
				skillObject.GetComponent<PlayerParams> ().attackMinPlusReceive = activeSkills[id].ActiveSkillDamage;
				skillObject.GetComponent<UnitFSM> ().Reseting ();
			}

			if (id == 3 && player.gameObject.GetComponent<PlayerFSM> ().curEnemy != null) {
				skillObject.transform.position = player.gameObject.GetComponent<PlayerFSM> ().curEnemy.position;
			}
	}
	/// <summary>
	/// Each call emits one step, counts it, waits speed seconds and starts the next call, until the
	/// count reaches ActiveSkillCountMax. It then waits once more, resets the count and frees the
	/// button if no cooldown runs. With a maximum of 3 and speed 0.5, steps fire at 0, 0.5 and 1.0
	/// seconds and the reset comes at 2.0; a count of 2 always continues, so a maximum of 2 still
	/// gives three steps.
	/// </summary>
	IEnumerator ActiveSkillTime(int id, float speed){
		activeSkills[id].ActiveSkillButton.interactable = false;
        if (id == 8)
        {
            BuffSkillAni(id);
        }
        else
        {
            ActiveSkillAni(id);
        }
        activeSkills[id].ActiveSkillCount++;
		yield return new WaitForSeconds (speed);

		if (activeSkills[id].ActiveSkillCount == 2) {
			StartCoroutine (ActiveSkillTime (id, speed));
		} else {
			if (activeSkills[id].ActiveSkillCount < activeSkills[id].ActiveSkillCountMax) {
				StartCoroutine (ActiveSkillTime (id, speed));
			} else {
				yield return new WaitForSeconds (speed);
				activeSkills[id].ActiveSkillCount = 0;
				if (!activeSkills[id].coolTimeActive) {
					activeSkills[id].ActiveSkillButton.interactable = true;
				}
			}
		}
	}
	/// <summary>
	/// Ticks once per second by restarting itself: a count of 75 drops to 74 and shows 01:14, and
	/// the remaining seconds are saved under curseconds01_ plus id. At zero it clears the text,
	/// refills the count from its maximum and frees the button unless a buff is still active.
	/// </summary>
	IEnumerator ActiveSkillCoolTime (int id){
		
		activeSkills[id].coolTimeActive = true;
		activeSkills[id].ActiveSkillButton.interactable = false;
		yield return new WaitForSeconds (1);
		activeSkills[id].ActiveSkillCoolCount -= 1;

		if (activeSkills[id].ActiveSkillCoolCount > 0) {
			System.TimeSpan t = System.TimeSpan.FromSeconds(activeSkills[id].ActiveSkillCoolCount);
			string answer = string.Format("{0:D2}:{1:D2}", 
				t.Minutes, 
				t.Seconds);
			activeSkills[id].ActiveSkillText.text = answer;
			StartCoroutine (ActiveSkillCoolTime (id));
			PlayerPrefs.SetInt ("curseconds01_" + id, activeSkills[id].ActiveSkillCoolCount);
		} else {
			activeSkills[id].ActiveSkillText.text = string.Empty;
			activeSkills[id].coolTimeActive = false;
			activeSkills[id].ActiveSkillCoolCount = activeSkills[id].ActiveSkillCoolCountMax;
            if (!activeSkills[id].active)
            {
                activeSkills[id].ActiveSkillButton.interactable = true;
            }
			
		}

	}


    /// <summary>
    /// Tint for the buff effect: ids 5, 6 and 7 each get their own opaque colour, and any other id
    /// returns fully transparent black.
    /// </summary>
    Color BuffColor(int id)
    {
        Color color = new Color32(00, 00, 00, 00);
        if (id == 999)
        {
            color = new Color32(255, 255, 255, 255);
        }
        else if (id == 999)
        {
            color = new Color32(126, 255, 126, 255);
        }
        else if (id == 7)
        {
            color = new Color32(248, 239, 127, 255);
        }
        else if (id == 6)
        {
            color = new Color32(131, 188, 255, 255);
        }
        else if (id == 999)
        {
            color = new Color32(110, 97, 229, 255);
        }
        else if (id == 999)
        {
            color = new Color32(255, 129, 129, 255);

        }
        else if (id == 5)
        {
            color = new Color32(212, 69, 69, 255);
        }
        return color;
    }
}
