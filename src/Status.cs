/*
 * Holds the title, color type, icon path and tooltip text of one status entry for the status
 * panel. The four-argument constructor marks the entry "default", so getTooltip returns the stored
 * text. The six-argument constructor takes a special kind and a GameObject, and getTooltip then
 * builds the text live through HandleSpec. Calling updateTooltip switches the entry back to
 * default, and the stored text is used from then on.
 */
using UnityEngine.UI;
using UnityEngine;

public class Status
{
    private string name;
    private string type;
    private string tooltip;
    private string iconPath;
    private string statusType;

    /// <summary>
    /// HandleSpec reads this only for the "mine" kind. It stays null when the four-argument
    /// constructor is used.
    /// </summary>
    GameObject master;

    public Status(string Name, string Type, string Tooltip, string IconPath)
    {
        name = Name;
        type = Type;
        tooltip = Tooltip;
        iconPath = IconPath;
        statusType = "default";
    }

    public Status(string Name, string Type, string Tooltip, string IconPath, string Special, GameObject Master)
    {
        name = Name;
        type = Type;
        tooltip = Tooltip;
        iconPath = IconPath;
        statusType = Special;
        master = Master;
    }
    

    public string getTitle()
    {
        return name;
    }
    public string getIcon()
    {
        return iconPath;
    }
    public string getTooltip()
    {
        if (statusType == "default")
        {
            return tooltip;
        }
        else
        {
            return HandleSpec();
        }
    }

    public void updateTooltip(string newTool)
    {
        tooltip = newTool;
        statusType = "default";
    }

    public string getColorType()
    {
        return type;
    }

    /// <summary>
    /// A kind other than "lumberMill" or "mine" matches neither branch and yields an empty string.
    /// </summary>
    private string HandleSpec()
    {
        string output = "";
        if (statusType == "lumberMill")
        {
            output = output + "Generates " + Gamecontroller.stat_LumberIncome.ToString() + " lumber at end of round";
        }

        else if (statusType == "mine")
        {
            int Econ = master.GetComponent<scr_mine>().recStone;
            int Egold = master.GetComponent<scr_mine>().recGold;
            output = output + "Grants +" + Econ.ToString() + " gempoints per wave";
            if (Egold > 0)
            {
                output = output + "\nMines " + Egold.ToString() + " gold per wave";
            }
        }

        return output;
    }
}
