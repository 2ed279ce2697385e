/*
 * Nest tower whose birds exist only during a round. setEyrieBasic hooks spawnBirds to the
 * round-start callback and removeBirds to the round-end callback, and listBirds keeps every
 * spawned bird so all of them can be destroyed together.
 */
using System.Collections.Generic;
using UnityEngine;

public class parentEyrie : class_parentTower
{
    protected List<GameObject> listBirds = new List<GameObject>();
    public GameObject bird; // This is script used to get prefab
    protected int amount;

    protected void setEyrieBasic()
    {
        towerStart = spawnBirds;
        towerEnd = removeBirds;
    }

    public void spawnBirds()
    {
        int path_num = 12;
        for(int i = 0; i < amount; i++)
        {
            // Spreads the start points evenly over the 12-point ring by integer division: with
            // amount 2, routeFlow is 6 and then 12, giving start indices 5 and 11.
            int routeFlow = path_num / amount;
            routeFlow = routeFlow * (i + 1);
            GameObject newBird = Instantiate(bird, attachmentPoint("weapon"), Quaternion.identity);
            newBird.GetComponent<parentBird>().setStartPoint(routeFlow -1);
            listBirds.Add(newBird);
            // Each bird receives 15 plus the nest's current damage, armor pierce and attack speed
            // as they are at spawn time.
            newBird.GetComponent<class_miniTower>().parentSetStats(15, stat_dmg, stat_armorPierce, attack_speed);
        }
    }

    public void removeBirds()
    {
        foreach(GameObject entry in listBirds)
        {
            Destroy(entry);
        }
        listBirds.Clear(); // Clears array
    }
}
