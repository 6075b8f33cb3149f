/*
 * Shows a random line from each NPC's translated list in its label, at start and again on each
 * Reseting call.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPCManager : MonoBehaviour
{
    public GameObject newButton;

    public Text BongbaText;
    public Text lilyText;
    public Text boyText;

    void Start()
    {
        Reseting();
    }

    public void Reseting()
    {
        // Integer Random.Range excludes the top value, so indexes run 0 to 9 and each list needs
        // at least ten entries.
        BongbaText.text = TranslationManager.instance.NPC_BongbaTextList[Random.Range(0, 10)];
        lilyText.text = TranslationManager.instance.NPC_lilyTextList[Random.Range(0, 10)];
        boyText.text = TranslationManager.instance.NPC_boyTextList[Random.Range(0, 10)];
    }
}
