/*
 * Scene-wide registry of ObjectPooler references for skill, attack, summon and death effects,
 * reached through the static instance claimed by the first Awake. It only holds the references and
 * leaves pooling to each ObjectPooler.
 */
using UnityEngine;


public class EffectList : MonoBehaviour
{
    public static EffectList instance;

    public ObjectPooler[] effectList;

    public ObjectPooler meteorEffect;
    public ObjectPooler blizzardEffect;
    public ObjectPooler thunderEffect;

    public ObjectPooler meleeAttEffect;
    public ObjectPooler melee02AttEffect;

    public ObjectPooler rangeAttEffect;
    public ObjectPooler range02AttEffect;

    public ObjectPooler fireAttEffect;
    public ObjectPooler poisonAttEffect;

    public ObjectPooler summonEffect;
    public ObjectPooler deadEffect;


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }


    void Start ()
    {
        
    }
}
