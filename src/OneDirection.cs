/*
 * Drifts its object upward each physics step; time counts elapsed fixed steps, and TransReset
 * zeroes it so a reused object gets its full second again.
 */
using UnityEngine;

public class OneDirection : MonoBehaviour
{
    public float speed = 1f;

    float time;

    public void TransReset()
    {
        time = 0;
    }

    // 위로 조금씩 올라가다 1초 뒤 사라짐
    void FixedUpdate()
    {
        transform.position = transform.position + new Vector3(0, speed * Time.fixedDeltaTime, 0);
        time += Time.fixedDeltaTime;
        if (time >= 1f)
        {
            time = 0;
            gameObject.SetActive(false);
        }
    }
}
