/*
 * No members. GameScene places it, together with a Slot, on the object named Inventory.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
}
