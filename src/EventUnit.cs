/*
 * OpenUI shows the chest screen that GameScene wires into chestScreen.
 */
using UnityEngine;

public class EventUnit : MonoBehaviour
{
    public GameObject chestScreen;

    public void OpenUI()
    {
        chestScreen.SetActive(true);
    }
}
