/*
 * Moves a bird around a closed ring of twelve waypoints, set 30 units out from where it stood when
 * the ring was built. Each frame it steps a fixed distance scaled by the game's time modifier.
 * birdInit must run first: it stores the speed and builds the ring, and pathing indexes pathPoints
 * by currentPath. An empty ring, or a start index outside 0 to 11, would therefore throw. When a
 * step would pass a waypoint, the leftover distance carries on toward the next one and the facing
 * is synced again.
 */
using System.Collections.Generic;
using UnityEngine;

public class parentBird : class_miniTower
{
    protected List<Vector3> pathPoints = new List<Vector3>();


    protected float speed;
    protected int currentPath;


    #region Pathing

    protected void pathing()
    {
        // Overshoot case: with speed 0.3, time modifier 1 and the waypoint 0.1 away, the bird
        // snaps onto it and spends the remaining 0.2 moving toward the next one.
        if (Vector3.Distance(transform.position, pathPoints[currentPath]) < speed * Gamecontroller.timeModifier)
        {
            float left = (speed * Gamecontroller.timeModifier) - Vector3.Distance(transform.position, pathPoints[currentPath]);
            transform.position = pathPoints[currentPath];
            getNextPath();
            transform.position = Vector3.MoveTowards(transform.position, pathPoints[currentPath], left);
            syncRotation();
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, pathPoints[currentPath], speed * Gamecontroller.timeModifier);
        }
    }

    public void setStartPoint(int i)
    {
        currentPath = i;
    }

    protected void syncRotation()
    {
        Debug.Log(Vector2.Angle(new Vector2(transform.position.x, transform.position.z), new Vector2(pathPoints[currentPath].x, pathPoints[currentPath].z)));
        Vector2 from = new Vector2(transform.position.x, transform.position.z);
        Vector2 to = new Vector2(pathPoints[currentPath].x, pathPoints[currentPath].z) - from;


        // Atan2(x, y) gives the heading measured from the +z axis toward +x, which matches a yaw
        // about the y axis; the result is then turned by a further -90 degrees.
        float angle = Mathf.Atan2(to.x, to.y) * Mathf.Rad2Deg;

        transform.rotation = Quaternion.Euler(0, angle - 90, 0);
    }

    protected void setPathPoints()
    {
        int pointCount = 12;
        float rad = 30.0f;
        for(int i = 0; i < pointCount; i++)
        {
            // Point i sits at i times 30 degrees (in radians), so point 3 is at the center plus
            // (0, 30) in x and z.
            float angle = i * Mathf.PI * 2f / pointCount;
            float x = Mathf.Cos(angle);
            float y = Mathf.Sin(angle);

            Vector2 center = new Vector2(transform.position.x, transform.position.z);
            Vector2 direction = new Vector2(x, y);
            Vector2 pos = center + direction * rad;
            pathPoints.Add(new Vector3(pos.x, transform.position.y, pos.y));
            
        }
        Debug.Log("Path Positions:" + pathPoints.Count.ToString());
    }

    protected void getNextPath()
    {
        // Wraps from the last index back to 0, so the bird loops the ring forever.
        if(currentPath == pathPoints.Count -1)
        {
            currentPath = 0;
        }
        else
        {
            currentPath++;
        }
    }

    #endregion

    protected void birdInit(float Speed)
    {
        speed = Speed;
        setPathPoints();
    }

    
    

}
