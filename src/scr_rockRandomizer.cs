using UnityEngine;

//simple script that rotates a model randomly (ish)
public class scr_rockRandomizer : MonoBehaviour
{
    public Transform rock;

    void Start()
    {
        // Range(0, 3) gives 0, 1 or 2, so the yaw is 0, 90 or 180 degrees.
        int axis_addition = Random.Range(0, 3);

        if (axis_addition != 0){ axis_addition *= 90; }

        rock.rotation = Quaternion.Euler(0, axis_addition, 0);
    }

    // Update is called once per frame
    void Update()
    {
        //Do nothing
    }
}
