/*
 * This structure adds science at every round end through the endOfRound delegate set in Start.
 * Income reads Gamecontroller.stat_alchScience and multiplies it by 1.5 next to a tidalIndustry
 * tower. It then refreshes the status tooltip with that amount and passes the amount to
 * GainScience.
 */
using UnityEngine;

public class scr_sciencetower : class_structure {

    protected Status tool;
    
    void Start(){
        
        this.transform.rotation = Quaternion.Euler(0,90,0);
        
        // setup round listeners
        endOfRound = new genericScript (Income);

        hasSelect = true;

        tool = new Status("Income","ability","Generates sciences each turn","def");
        listStatus.Add(tool);
        achievementUpdate("AP_BuiltAlchemyLab",1);

    }
    
    private void Income(){

        float output = Gamecontroller.stat_alchScience;

        if(CheckAdjacentTower("tidalIndustry")){
            output = output * 1.5f;
        }

        if(tool != null) tool.updateTooltip("Generates sciences " + output.ToString() + " each turn");

        // apply science gain
        Gamecontroller.GainScience(output);
    }

}
