/*
 * Builds fifteen Skill records at start by asking a Skills component to fill itself for each index
 * and copying its fields, then looks them up by ID.
 */
using UnityEngine;
using System.Collections.Generic;


public class SkillDatabase : MonoBehaviour {
	private Skills skillList;
	private List<Skill> database = new List<Skill>();

	
	
	// Use this for initialization
	void Start () {
		skillList = GetComponent<Skills>();
		ConstructSkillDatabase ();
	}
	
	/// <summary>
	/// Linear search by ID; returns null when no record matches or before Start has run.
	/// </summary>
	public Skill FetchSkillByID(int id){
		for (int i = 0; i < database.Count; i++) {
			if(database[i].ID==id){
				
				return database[i];
			}
		}
		return null;
	}
	void ConstructSkillDatabase (){
		for (int i = 0; i < 15; i++) {
			skillList.SkillsInit (i);
			database.Add( new Skill(skillList.ID, skillList.Title,skillList.Level,skillList.Icon,skillList.Description,skillList.SubDescript));
		}
		
	}
	
}



public class Skill {
	public int ID{ get; set;}
	public string Title{ get; set;}
	public int Level{ get; set;}
	public Sprite Icon{ get; set;}
	public string Description{ get; set;}
	public string SubDescript{ get; set;}

	
	public Skill(int id, string title, int level, Sprite icon, string description, string subDescript){
		ID = id;
		Title = title;
		Level = level;
		Icon = icon;
		Description = description;
		SubDescript = subDescript;
	}
	public Skill(){
		// The parameterless constructor marks a skill as empty with ID -1.
		ID = -1;
	}
}
