/*
 * Singleton holding UI screen objects, with small methods that show them; the avatar screen
 * toggles instead.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;

    public GameObject StageScreen;
    public GameObject UnitAbilityScreen;
    public GameObject UnitOutScreen;
    public GameObject OutUnitName;
    public GameObject BossLevelResetScreen;
    public GameObject StageBossClearScreen;
    public GameObject AvatarSelectScreen;
    public GameObject ReviewScreen;
    public GameObject L_SelectReCheckScreen;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    public void StageScreenOpen()
    {
        StageScreen.SetActive(true);
    }

    public void AvatarSelectScreenOpen()
    {
        AvatarSelectScreen.SetActive(!AvatarSelectScreen.activeSelf);
    }

    public void ReviewOpenCount()
    {
        // Counts calls in PlayerPrefs and opens the review screen only on the fifth: counts 1 to 4
        // do nothing, and from 6 on it is never opened here again.
        int reviewCount = PlayerPrefs.GetInt("ReviewCount") + 1;
        PlayerPrefs.SetInt("ReviewCount", reviewCount);
        if (reviewCount == 5)
        {
            ReviewScreen.SetActive(true);
        }
    }

    public void L_SelectReCheckScreenOpen()
    {
        L_SelectReCheckScreen.SetActive(true);
    }
}
