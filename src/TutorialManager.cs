/*
 * Singleton exposing missionClearNum for other scripts to read and set.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    public static TutorialManager instance;

    public int missionClearNum;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }
}
