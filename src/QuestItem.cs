/*
 * Holds references to one quest row's labels, images and buttons, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestItem : MonoBehaviour
{
    public Text cost;
    public Text count;
    public Text curcount;
    public Text unitDescription;
    public Image icon;
    public Image dia;
    public Button thisButton;
    public Button plusUpButton;
}
