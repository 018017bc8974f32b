/*
 * Fills an info panel's text each frame with a hint and the rounded percentage of one resource
 * bar, chosen by index. ShowInfo and HideInfo toggle the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBarStat : MonoBehaviour {
    public GameObject infoCanvas;
    public Text text;
    public int index;

    public void HideInfo()
    {
        infoCanvas.SetActive(false);
    }

    /// <summary>
    /// Index 0 reads stress, 1 work, 2 reputation, and any other value popularity; a value of 73.6
    /// shows as 74%.
    /// </summary>
    public void Update() {

        if (index == 0) {   
            // The colour tag greys only the label, and it renders only when Rich Text is enabled
            // on the Text component.
            text.text = "Try to keep this bar as low as possible to avoid a larger workload." + "\n\n<color='grey'>Current Percentage:</color> " + Mathf.RoundToInt(Util.GetResourceManager().stressMeter.value) + "%";
        }
        else if (index == 1) {
            text.text = "Try to keep this bar as low as possible to avoid more stress." + "\n\n<color='grey'>Current Percentage:</color> " + Mathf.RoundToInt(Util.GetResourceManager().workMeter.value) + "%";
        }
        else if (index == 2) {   
            text.text = "Try to keep this bar as high as possible to gain less workload." + "\n\n<color='grey'>Current Percentage:</color> " + Mathf.RoundToInt(Util.GetResourceManager().companyReputation.value) + "%";
            
        }
        else {
            text.text = "Try to keep this bar as high as possible to gain more company reputation." + "\n\n<color='grey'>Current Percentage:</color> " + Mathf.RoundToInt(Util.GetResourceManager().popularityMeter.value) + "%";
        }
    }

    public void ShowInfo()
    {
        infoCanvas.SetActive(true);
    }
}
