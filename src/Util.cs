/*
 * Global state shared across scenes: the game states, the four resource values with their 0 to 100
 * clamping, the current day and character, and lookups that find the manager components by tag.
 * Static fields outlive scene reloads, so resource values carry over from one day to the next.
 */
using UnityEngine;
using UnityEngine.UI;

public enum GameState
{
    Intro,
	Active,
	Communicating,
	Paused,
    Win,
    Lose
}

public static class Util {
    public static bool playerIsGrabbingSomething = false;
    /// <summary>
    /// All four start at 50; the Add methods below keep them between 0 and their maximum.
    /// </summary>
    public static float resourceStress = 50;
    public static float resourceWork = 50;
    public static float resourceReputation = 50;
    public static float resourcePopularity = 50;

    
    private static float maxStress = 100;
    private static float maxWork = 100;
    private static float maxReputation = 100;
    private static float maxPopularity = 100;

    public static int currentDay = 1;

    public static GameObject currentCharacterObject;

    /// <summary>
    /// Seconds of game time per in-game hour; GameController multiplies it by hoursToWork to set
    /// the length of a day.
    /// </summary>
    public static float clockHourTime = 10;

	public static Character currentCharacter;

    // READ FUNCTIONS FOR THE MANAGERS
 	public static GameController GetGameController() {
        // Each getter runs a tag search on every call, so callers in Update repeat the search
        // every frame. The tagged object must exist, or the call throws a null reference error.
        return GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
    }

    public static NameGenerator GetNameGenerator()
    {
        return GameObject.FindGameObjectWithTag("GameController").GetComponent<NameGenerator>();
    }

    public static DialogBoxManager GetDialogManager() {
        return GameObject.FindGameObjectWithTag("DialogManager").GetComponent<DialogBoxManager>();
    }

    public static ResourceBarManager GetResourceManager() {
        // The resource manager sits on the same DialogManager-tagged object as the dialog box
        // manager.
        return GameObject.FindGameObjectWithTag("DialogManager").GetComponent<ResourceBarManager>();
    }

    // READ AND WRITE FUNCTIONS TO THE RESOURCE BARS EVERYWHERE
    public static void ChangeResources(Vector4 resourceChanges) {
        // The vector's components map as x to stress, y to work, z to popularity and w to
        // reputation: (10, -5, 0, 3) raises stress by 10, lowers work by 5 and raises reputation
        // by 3.
        AddStress (resourceChanges.x);
        AddWork (resourceChanges.y);
        AddPopularity (resourceChanges.z);
        AddReputation (resourceChanges.w);
    }

    public static Dialogue CurrentDialogue()
    {
        return currentCharacter.GetDialogue();
    }

    // Boundaries for the stat bars
    public static void AddStress(float amount)
    {
        // The sum is clamped rather than added: at 95, adding 10 gives 100, not 105; at 3, adding
        // -5 gives 0. The other three Add methods follow the same rule.
        if (resourceStress + amount > maxStress) {
            resourceStress = maxStress;
        } else if (resourceStress + amount < 0) {
            resourceStress = 0;
        } else {
            resourceStress += amount;
        }
    }

    public static void AddWork(float amount)
    {
        if (resourceWork + amount > maxWork) {
            resourceWork = maxWork;
        } else if (resourceWork + amount < 0) {
            resourceWork = 0;
        } else {
            resourceWork += amount;
        }
    }

    public static void AddReputation(float amount)
    {
        if (resourceReputation + amount > maxReputation) {
            resourceReputation = maxReputation;
        } else if (resourceReputation + amount < 0) {
            resourceReputation = 0;
        } else {
            resourceReputation += amount;
        }
    }

    public static void AddPopularity(float amount)
    {
        if (resourcePopularity + amount > maxPopularity) {
            resourcePopularity = maxPopularity;
        } else if (resourcePopularity + amount < 0) {
            resourcePopularity = 0;
        } else {
            resourcePopularity += amount;
        }
    }
}
