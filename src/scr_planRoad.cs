/*
 * Road tile that destroys the rock decoration on each side whose neighbouring tile has ID 1.
 */
using UnityEngine;

public class scr_planRoad : class_plan
{
    /// <summary>
    /// Slots 0 to 3 pair with the neighbours X+1, X-1, Y+1 and Y-1 in RocksUpdate.
    /// </summary>
    public GameObject[] rocks = new GameObject[4];
    public void RocksUpdate() {
        // Tile X+1
        if (Controller.GetComponent<Gamecontroller>().GetTileID(gridPosX+1,gridPosY) == 1) {
            Destroy(rocks[0]);
        }

        // Tile X-1
        if (Controller.GetComponent<Gamecontroller>().GetTileID(gridPosX-1,gridPosY) == 1) {
            Destroy(rocks[1]);
        }

        // Tile Y+1
        if (Controller.GetComponent<Gamecontroller>().GetTileID(gridPosX,gridPosY+1) == 1) {
            Destroy(rocks[2]);
        }

        // Tile Y-1
        if (Controller.GetComponent<Gamecontroller>().GetTileID(gridPosX,gridPosY-1) == 1) {
            Destroy(rocks[3]);
        }
    }
}
