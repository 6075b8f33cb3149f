/*
 * Holds references to one stage entry's text labels and its button.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageData : MonoBehaviour
{
    public Text StageNum;
    public Text Stage;
    public Text StageName;
    public Text StageEnter;
    public Button thisButton;
}
