/*
 * Floating label that destroys itself 1.5 seconds after Start and rises 0.05 units every frame, so
 * how fast it climbs depends on the frame rate.
 */
using UnityEngine;
using TMPro;

public class scr_FloatText : MonoBehaviour
{
    public TextMeshPro var_text;

    void Start()
    {
        //time until the floattext is destroyed
        Destroy(gameObject, 1.5f);

    }


    public void update_text(string txt)
    {
        var_text.text = txt;
    }

    /// <summary>
    /// Any colour other than "yellow" or "green" leaves the current colour unchanged.
    /// </summary>
    public void update_textExt(string txt, string colorString)
    {

        if (colorString == "yellow")
        {
            var_text.color = Color.yellow;
        }

        if (colorString == "green")
        {
            var_text.color = Color.green;
        }




        var_text.text = txt;


    }
    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z);
    }
}
