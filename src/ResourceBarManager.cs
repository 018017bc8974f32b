/*
 * Copies the four resource values from Util into their sliders every frame. The sliders only
 * display state, and any value written to a slider is overwritten on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResourceBarManager : MonoBehaviour {
	public Slider workMeter;
	public Slider stressMeter;
	public Slider popularityMeter;
	public Slider companyReputation;

    private void Update()
    {
        workMeter.value = Util.resourceWork;
        stressMeter.value = Util.resourceStress;
        popularityMeter.value = Util.resourcePopularity;
        companyReputation.value = Util.resourceReputation;
    }
}
