/*
 * A MonoBehaviour with empty Start and Update bodies and no fields.
 */
using UnityEngine;

public class scr_researchButtonGraphics : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
