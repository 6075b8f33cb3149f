/*
 * Hides UI: CloseScreen deactivates this object, while CloseParentScreen deactivates the assigned
 * thisScreen.
 */
using UnityEngine;

public class Close : MonoBehaviour
{
    public GameObject thisScreen;
	public void CloseScreen()
    {
        gameObject.SetActive(false);
    }

    public void CloseParentScreen()
    {
        thisScreen.gameObject.SetActive(false);
    }
}
