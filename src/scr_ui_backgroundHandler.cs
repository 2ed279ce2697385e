/*
 * Controls the status panel. Start hides it, and setActive or setActiveAndHide show it with its
 * four fixed stat objects on or off. setInActive hides the panel and destroys every status icon
 * created by createStatus.
 */
using System.Collections.Generic;
using UnityEngine;

public class scr_ui_backgroundHandler : MonoBehaviour
{
    public GameObject stat1;
    public GameObject stat2;
    public GameObject stat3;
    public GameObject stat4;
    public GameObject prefabStatus;
    public GameObject parent;


    List<GameObject> listObjStatus = new List<GameObject>();

    void Start()
    {
        this.gameObject.SetActive(false);
    }

    // Main call to turn everything off and on ::
    public void setActive()
    {
        this.gameObject.SetActive(true);
        stat1.SetActive(true);
        stat2.SetActive(true);
        stat3.SetActive(true);
        stat4.SetActive(true);
    }

    public void setActiveAndHide()
    {
        this.gameObject.SetActive(true);
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        stat4.SetActive(false);
    }

    public void setInActive()
    {
        this.gameObject.SetActive(false);
        foreach (GameObject g in listObjStatus)
        {
            Destroy(g);
        }
        // Clearing after Destroy keeps the list from holding destroyed objects the next time the
        // panel opens.
        listObjStatus.Clear();
    }
    //------------------

    public void createStatus(Status status, float x, float y)
    {
        GameObject newObj;
        // Each icon is a prefab copy under parent, tracked in the list so setInActive can remove
        // it. Its tooltip text is read from status only once, here.
        newObj = Instantiate(prefabStatus, parent.transform);
        listObjStatus.Add(newObj);
        newObj.GetComponent<scrStatusObj>().SetStatus(status.getTitle(), status.getTooltip(), status.getIcon(), status.getColorType());
        newObj.GetComponent<scrStatusObj>().SetPos(x, y);
    }
}
