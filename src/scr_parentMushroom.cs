/*
 * Base class for mushroom towers. plantMushroom picks up to mushroomCount distinct road points
 * within attack_range from the Gamecontroller's shared mushroomRoad list. It sends a mushroom
 * projectile from the weapon point to each one and removes each used point from that list, so
 * later plantings cannot reuse it. It then applies a mushroom buff whose end effect,
 * ClearMushroom, destroys any planted mushrooms that still exist.
 */
using System.Collections.Generic;
using UnityEngine;

public class scr_parentMushroom : class_parentTower
{
    public List<GameObject> mushroomList = new List<GameObject>();
    public int mushroomCount;
    public GameObject mushroomObj;

    public void plantMushroom()
    {
        List<GameObject> candidates = new List<GameObject>();
        
        foreach (GameObject roadPoint in gmController.GetComponent<Gamecontroller>().mushroomRoad)
        {
            if (Vector3.Distance(this.gameObject.transform.position, roadPoint.transform.position) <= attack_range) {
                candidates.Add(roadPoint);
            }
        }

        // If there are fewer candidates than mushroomCount, only that many are planted; for
        // example, a count of 6 with 4 points in range plants 4.
        for(int i = 0; i < mushroomCount; i++)
        {
            if (candidates.Count > 0)
            {
                int rng = Random.Range(0, candidates.Count);
                GameObject target = candidates[rng];

                // Removing the pick stops two mushrooms from landing on one point.
                candidates.Remove(target);

                GameObject mush = Instantiate(mushroomObj, attachmentPoint("weapon"), Quaternion.identity);
                
                mushroomList.Add(mush);
                mush.GetComponent<scr_projectileMushroom>().SetTarget(target.transform.position);
                mush.GetComponent<class_parentProjectile>().SetStats(getDmg(), stat_armorPierce);

                if (gmController.GetComponent<Gamecontroller>().mushroomRoad.Contains(target)) {
                    gmController.GetComponent<Gamecontroller>().mushroomRoad.Remove(target);
                }
            }
        }

        applyBuff("mushroom", 99999f);
        buffEndEffect.Add("mushroom", ClearMushroom);

    }

    protected void ClearMushroom()
    {
        foreach(GameObject mush in mushroomList)
        {
            // Mushrooms that already detonated are destroyed Unity objects, and these compare
            // equal to null.
            if (mush != null) {
                GameObject.Destroy(mush);
            }
        }

        mushroomList.Clear();
    }

}
