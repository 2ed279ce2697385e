/*
 * Reports the build to the achievement tracker on Start and turns the model 90 degrees.
 */
using UnityEngine;

public class scrWorkshop : class_structure {

    void Start(){
        
        achievementUpdate("AP_BuiltWorkshop",1);
        this.transform.rotation = Quaternion.Euler(0,90,0);
    }
    
}
