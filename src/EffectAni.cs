/*
 * Animation helper on a sprite effect. It exposes methods to fire the Change trigger, forward
 * skill damage to its ActiveSkill and hide thisObj. Each physics step it also sorts its sprite by
 * height.
 */
using UnityEngine;

public class EffectAni : MonoBehaviour
{
    Animator effani;
    SpriteRenderer spr;

    public GameObject thisObj;

    public ActiveSkill activeSkill;
  
    void Start()
    {
        effani = GetComponent<Animator>();
        spr = gameObject.GetComponent<SpriteRenderer>();
    }

    public void changeAni()
    {
        
         effani.SetTrigger("Change");
        
    }

    public void SkillDamage()
    {
        activeSkill.SkillDamage();
    }
    
    public void selfDestroy()
    {
        thisObj.gameObject.SetActive(false);
    }

    void FixedUpdate()
    {
        // Lower effects draw on top: y 1.5 gives order -15, y -2 gives order 20.
        float order = transform.localPosition.y*10;
        spr.sortingOrder = -(int)order;
        
    }
}
