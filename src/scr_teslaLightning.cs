using UnityEngine;

/// <summary>
/// Lightning bolt visual, stretched along its forward axis to span a distance.
/// </summary>
public class scr_teslaLightning : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject lightning;
    public float scaleX;
    /// <summary>
    /// Counted in frames, not seconds: 10 frames, one per Update.
    /// </summary>
    float timer = 10.0f;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        timer--;
        // The starting value is a whole number, so decrementing by 1 reaches exactly 0.
        if (timer == 0) { Destroy(gameObject); }


    }

    public void SetScale(Vector3 startpos, Vector3 endPos)
    {
        float realdist = Vector3.Distance(startpos,endPos);

        
        Debug.Log("Distance Tesla = : " + realdist.ToString());
        // The division by 12 turns world distance into z scale; a distance of 24 gives a scale of
        // 2.
        realdist = realdist / 12;

        
        transform.localScale = new Vector3(scaleX, scaleX, realdist);
        
    }
}
