/*
 * A draggable skill card in a slot. It restores and toggles a per-slot lock flag stored in
 * PlayerPrefs, and lets the player drag it around, always snapping back to its own slot when the
 * drag ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SkillData : MonoBehaviour , IBeginDragHandler, IDragHandler, IEndDragHandler {
	public Skill Skill;
	public int amount;
	public int slot;
	public int id;
	public Image SkillIcon;
	public Text titleText;
	public Text skillDescription;
	public Text skillSubDescript;
	public GameObject LockOn;
	public GameObject LockOff;
	public Button thisButton;
	public bool lockthis;
	public Text levelText;
	public Text mpText;

	public Text mp;

	private Vector2 offset;
	private SkillManager skillM;

	// Use this for initialization
	void Start () {
		// Finds SkillManager by object name and calls Save on it each time a card starts.
		skillM = GameObject.Find ("SkillManager").GetComponent<SkillManager> ();
		skillM.Save ();

		// A saved 1 means locked and 0 unlocked; any other value leaves the scene's settings as
		// they are.
		int tempLock = PlayerPrefs.GetInt ("Skill_Lock" + slot);

		if (tempLock == 1) {
			LockOn.SetActive (true);
			LockOff.SetActive (false);
			lockthis = true;
		}


		if (tempLock == 0) {
			LockOn.SetActive (false);
			LockOff.SetActive (true);
			lockthis = false;
		}
	}
	

	/// <summary>
	/// Flips the lock and saves it under Skill_Lock plus slot, the key Start reads.
	/// </summary>
	public void LockSkill()
	{
		int tempLock = 0;

		if(lockthis==false)
		{
			LockOn.SetActive (true);
			LockOff.SetActive (false);
			lockthis = true;
			tempLock = 1;
		}
		else
		{
			LockOn.SetActive (false);
			LockOff.SetActive (true);
			lockthis = false;
			tempLock = 0;
		}
		PlayerPrefs.SetInt ("Skill_Lock" + slot,tempLock);
	}

	public void OnBeginDrag(PointerEventData eventData){
		if (Skill != null) {
			// The offset keeps the grab point under the pointer. The card moves to its grandparent
			// so it leaves the slot's hierarchy, and raycasts pass through it while dragging so
			// objects under the pointer get events.
			offset = eventData.position - new Vector2 (this.transform.position.x,this.transform.position.y);
			this.transform.SetParent (this.transform.parent.parent);
			this.transform.position = eventData.position - offset;
			GetComponent<CanvasGroup> ().blocksRaycasts = false;
		}
	}

	public void OnDrag(PointerEventData eventData){
		if (Skill != null) {
			this.transform.position = eventData.position - offset;
		}
	}
	/// <summary>
	/// Runs even when Skill is null and returns the card to Skillslots[slot] at that slot's
	/// position.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData){
		this.transform.SetParent(skillM.Skillslots[slot].transform);
		this.transform.position = new Vector2 (skillM.Skillslots[slot].transform.position.x,skillM.Skillslots[slot].transform.position.y);
		GetComponent<CanvasGroup> ().blocksRaycasts = true;
	}
}
