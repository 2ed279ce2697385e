using UnityEngine;

/// <summary>
/// Holds a particle system reference and has no behaviour of its own.
/// </summary>
public class scr_smoke : MonoBehaviour
{
    public ParticleSystem part;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
