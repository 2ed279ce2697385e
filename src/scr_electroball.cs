using UnityEngine;

/// <summary>
/// Short-lived orb that moves toward a fixed point and is destroyed after 0.2 seconds.
/// </summary>
public class scr_electroball : MonoBehaviour
{
    // Start is called before the first frame update
    public float speed;
    public Vector3 targetPos;

    void Start()
    {
        Destroy(gameObject, 0.2f);
    }

    // Update is called once per frame
    void Update()
    {
        // speed is applied per frame with no time scaling, so the distance covered depends on
        // frame rate.
        transform.position = Vector3.MoveTowards(transform.position,targetPos,speed);
    }
}
