/*
 * Turns held left-button input into world actions. On each physics step it either picks the first
 * 2D collider under the pointer or, over empty ground not covered by UI, moves the Player to the
 * clamped point and shows the ring marker. A picked object is acted on by tag on the next held
 * step and then released. AttEffect objects are the exception: they keep steering the player until
 * the button is let go. Awake also sets the EventSystem drag threshold from a physical distance.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class DragAndDrops : MonoBehaviour
{
    bool draggingItem;
    GameObject draggedObject;

    Vector2 touchOffset;

    public GameObject ring;


    [SerializeField] private EventSystem eventSystem;
    /// <summary>
    /// Converted to pixels: 0.5 cm at 326 dpi gives 0.5 * 326 / 2.54 = 64.17, truncated to 64.
    /// Screen.dpi is 0 when unknown, which gives 0.
    /// </summary>
    [SerializeField] private float dragThresholdCM = 0.5f;
    const float inchToCm = 2.54f;
    private void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            eventSystem.pixelDragThreshold =
                (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }
    private void Awake()
    {
        SetDragThreshold();
    }

    GameObject player;

    int pointerId;
    // Use this for initialization
    void Start()
    {
        pointerId = 0;
        player = GameObject.FindWithTag("Player");
        ring.SetActive(false);
    }

    /// <summary>
    /// Input is polled at the physics rate, so a short click that falls between steps can be
    /// missed.
    /// </summary>
    void FixedUpdate()
    {
        if (HasInput)
            DragOrPickUp();
        else
        {
            if (draggingItem)
                DropItem();
        }
    }

    Vector2 CurrentTouchPosition
    {
        get
        {
            return Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }


    void DragOrPickUp()
    {
        var inputPosition = CurrentTouchPosition;

        if (draggingItem)
        {
            // Once a tag action has run and cleared draggedObject, holding the button does nothing
            // more until release resets draggingItem.
            if (draggedObject == null)
            {
                return;
            }
            if (!IsPointerOverUIObject())
            {
                if (draggedObject.CompareTag("EventPig"))
                {
                    draggedObject.GetComponent<EventHamjel>().TouchPig();
                }

                if (draggedObject.CompareTag("Portal"))
                {
                    UIManager.instance.StageScreenOpen();
                }

                if (draggedObject.CompareTag("EventChest"))
                {
                    draggedObject.GetComponent<EventUnit>().OpenUI();
                }
                
                if (draggedObject.CompareTag("AttEffect"))
                { 
                    player = GameObject.FindWithTag("Player");
                    // Move targets are clamped to x from -18 to 19.4 and y from -23.96 to 22.51;
                    // the same bounds are used for ground taps.
                    inputPosition = new Vector2((Mathf.Clamp(inputPosition.x, -18, 19.4f)), Mathf.Clamp(inputPosition.y, -23.96f, 22.51f));
                    player.GetComponent<PlayerFSM>().MoveTo(inputPosition);
                }
                // Non-AttEffect objects are cleared after one action, so holding over a portal or
                // chest does not repeat it.
                if (!draggedObject.CompareTag("AttEffect")) draggedObject = null;
            }
        }
        else
        {
            // A zero direction makes this a point test at the pointer; only the first hit is used.
            RaycastHit2D[] hit = Physics2D.RaycastAll(inputPosition, Vector2.zero, 0.5f);
            if (hit.Length > 0)
            {
                RaycastHit2D hitInfo = hit[0];
                if ((hitInfo.transform != null))
                {
                    draggingItem = true;
                    draggedObject = hitInfo.transform.gameObject;
                }
            }
            else if (!IsPointerOverUIObject())
            {
                // The Player is looked up again before each move, so a replaced Player object is
                // still found.
                player = GameObject.FindWithTag("Player");
                inputPosition = new Vector2((Mathf.Clamp(inputPosition.x, -18, 19.4f)), Mathf.Clamp(inputPosition.y, -23.96f, 22.51f));
                player.GetComponent<PlayerFSM>().MoveTo(inputPosition);

                ring.SetActive(true);
                ring.transform.position = inputPosition;
            }
        }
    }

    /// <summary>
    /// Any UI raycast hit at the pointer counts as being over UI.
    /// </summary>
    private bool IsPointerOverUIObject()
    {
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }

    bool HasInput
    {
        get
        {
            return Input.GetMouseButton(0);
        }
    }


    /// <summary>
    /// Clears only the dragging flag; draggedObject stays set until the next pick overwrites it.
    /// </summary>
    void DropItem()
    {
        draggingItem = false;
        if (draggedObject == null)
        {
            return;
        }
    }
}
