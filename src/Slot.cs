/*
 * Stores a slot number and fetches the Inventory component at Start.
 */
using UnityEngine;

public class Slot: MonoBehaviour {

    public int id;

    private Inventory inv;

    // Use this for initialization
    void Start () {
        inv = GameObject.Find("Inventory").GetComponent<Inventory>();
    }
}
