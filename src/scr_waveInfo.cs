/*
 * Icon for an upcoming wave in a horizontal row. pos_level is how many waves away it is, and x =
 * -420 + 40 * pos_level, so level 3 gives -300. Updatepos(n) moves it n slots closer. Once
 * pos_level reaches 0 or below, Update removes it from SpawnerController.pub_UIButtons and
 * destroys it.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

public class scr_waveInfo : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    
   private int pos_level;
   private RectTransform screen_position;

   private string tooltip = "Null";

    void Start()
    {
        screen_position = this.gameObject.GetComponent<RectTransform>();
    }


    public void create(int lvl, string input_tooltip, string image)
    {
        // Fetched here as well as in Start, because create can be called straight after
        // Instantiate, before Start has run.
        screen_position = this.gameObject.GetComponent<RectTransform>();
        
        //game data
        tooltip = input_tooltip;
        pos_level = lvl;

        //ui data
        gameObject.GetComponent<RawImage>().texture = Resources.Load(image) as Texture;
        Updatepos(0);

        screen_position.SetAsFirstSibling();
    }

    public void Updatepos(int amount)
    {
        pos_level -= amount;
        int pos_x = -420;

        int mod = 40 * pos_level;
        pos_x += mod;
      
        screen_position.anchoredPosition = new Vector2(pos_x, 150);

    }



    public void Update()
    {
        if (pos_level <= 0)
        {

            // Removed from the shared list first, so the spawner's loop over pub_UIButtons does
            // not reach the destroyed object.
            SpawnerController.pub_UIButtons.Remove(this.gameObject);
            Destroy(this.gameObject);
        }

    }
    //--------
    public void OnPointerEnter(PointerEventData eventData)
    {
        scr_tooltip.ShowTooltip_static(tooltip);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        scr_tooltip.HideTooltip_static();
    }

}
