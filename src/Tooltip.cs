using UnityEngine.UI;
using UnityEngine;

public class Tooltip: MonoBehaviour {

    private Item item;
    private string data;
    private GameObject tooltip;

    // Use this for initialization
    void Start () {
        // Find sees only active objects, so "Tooltip" must be active when the scene starts. It is
        // hidden right after.
        tooltip = GameObject.Find("Tooltip");
        tooltip.SetActive(false);
    }

    void FixedUpdate () {
    }

    /// <summary>
    /// 아이템의 상세 정보창을 활성화
    /// </summary>
    /// <param name="item"></param>
    public void Activate ( Item item ) {
        this.item = item;
        // The text is built before the panel is shown. item must not be null.
        ConstructDataString();
        tooltip.SetActive(true);
    }

    /// <summary>
    /// 아이템의 상세 정보창을 비활성화
    /// </summary>
    public void Deactivate () {
        tooltip.SetActive(false);
    }

    /// <summary>
    /// 텍스트 정보의 출력 내용 설정
    /// </summary>
    public void ConstructDataString () {

        // 텍스트 정보를 작성
        data = "<color=#ff0000>" + item.Title + "</color>\n\n"
            + item.Description
            + "\nPower:" + item.Att;

        // Writes to the first Text found under the tooltip. The title is wrapped in rich-text
        // color tags.
        tooltip.transform.GetComponentInChildren<Text>().text = data;
    }
}
