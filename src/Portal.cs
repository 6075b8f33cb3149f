/*
 * Lets a portal object be shown again with its 2D collider re-enabled, or hidden.
 */
using UnityEngine;

public class Portal : MonoBehaviour
{
    public void PortalReset()
    {
        gameObject.SetActive(true);
        GetComponent<Collider2D>().enabled = true;
    }

    public void SelfDestroy()
    {
        gameObject.SetActive(false);
    }
}
