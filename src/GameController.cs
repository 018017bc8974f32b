/*
 * Runs one work day. It shows the day banner, starts the tutorial text on day 1 or, when the state
 * is Active, brings in a character, and schedules the end of the day. Each frame it checks the
 * loss condition and the pause toggle. State lives in gameState and in Util's static fields, which
 * survive the scene reload that NextDay starts through FadeLevel.RetryLevel. Util.currentDay
 * decides whether the intro runs and is set back to 1 on a loss.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour 
{
    public GameState gameState;

    bool paused = false;

    bool goingToNextLevel = false;

    public GameObject loseCanvas;

    //for pause menu
    public GameObject pauseCanvas;

    void Awake() 
    {
        // On any other day gameState keeps the value set in the Inspector.
        if (Util.currentDay == 1)
        {
            gameState = GameState.Intro;
        }

        GameObject.FindGameObjectWithTag("DayText").GetComponentInChildren<Text>().text = "Day " + (Util.currentDay);
        // The banner stays up for 3.5 seconds, the same delay Start uses before the first
        // character arrives.
        Invoke("StopDayCanvas", 3.5f);

        Dialogues.CreateDialogues();
    }

    void StopDayCanvas()
    {
        GameObject.FindGameObjectWithTag("DayText").SetActive(false);
    }

    public float hoursToWork = 8; //work 8 hours of the day

    void Start()
    {
        // The day lasts clockHourTime times hoursToWork seconds of scaled time: at 10 seconds per
        // hour, NextDay fires after 80 seconds, and pausing pushes it back.
        Invoke("NextDay", Util.clockHourTime * hoursToWork);

        if (gameState == GameState.Active)
        {
            Invoke("StartingCharacter", 3.5f);
        }
        else if (gameState == GameState.Intro)
        {
            Util.GetDialogManager().SetName(" Tutorial");
            Util.GetDialogManager().SetDialogText(" Welcome to 'The Foreigner's Job' where you play as a poor person with hopeless ambitions to work overseas with prospects to join a great and fun company... which is the exact opposite of what the person gets.", false);
        }
    }

    void StartingCharacter() 
    {
        // The character and its spawned object are stored in Util so other scripts can reach them.
        // The one before, if any, leaves first.
        Destroy(Util.currentCharacterObject);
        Util.currentCharacter = new Character();
        Util.currentCharacterObject = Instantiate(GetComponent<CharacterHolder>().GetRandomCharacter(Util.currentCharacter.gender));
        Util.GetDialogManager().SetName(Util.currentCharacter.name);
        Util.GetDialogManager().SetDialogText(Util.CurrentDialogue().text, true);
    }

    void Update() 
    {  
        ResourceBarManager resManager = Util.GetResourceManager();
        
        //to lose, all bars need to be filled
        if (resManager.stressMeter.value > 99 && resManager.workMeter.value > 99 && resManager.popularityMeter.value < 5 && resManager.companyReputation.value < 5)
        {
            // The check runs every frame, so once it is met this block runs again on every
            // following frame.
            gameState = GameState.Lose;
            loseCanvas.SetActive(true);

            // you lose, so set current day back to 1
            Util.currentDay = 1;

            // Cancel teh Invoke called to end the work day for the game
            CancelInvoke("NextDay");

            GetComponentInChildren<ParticleSystem>().Play();
            
        }

        //for pausing the game
        if (gameState == GameState.Active || gameState == GameState.Paused) 
        {
            if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape))
            {
                paused = !paused;
            }
        }

        
        // While paused, the timescale is held at 0. Any state other than Intro, Win and Lose,
        // including Communicating, is set back to Active at normal speed.
        if (paused) 
        {
            Time.timeScale = 0;
            gameState = GameState.Paused;
            pauseCanvas.SetActive(true);
        }
        else if (gameState != GameState.Lose && gameState != GameState.Win && gameState != GameState.Intro && paused == false)
        {
            Time.timeScale = 1;
            gameState = GameState.Active;
            pauseCanvas.SetActive(false);
        }
    }

    public void NextDay()
    {
        // Setting Win first stops Update from switching back to Active. The goingToNextLevel flag
        // stops a second call from adding another day before the reload.
        gameState = GameState.Win;

        // If you haven't started to go to the next level
        if (!goingToNextLevel)
        {
            Time.timeScale = 1;
            
            Util.currentDay++;

            // CHANGE DAY HERE
            GameObject.Find("_FadeController").GetComponent<FadeLevel>().RetryLevel();
            
            goingToNextLevel = true;
        }        
    }


    /// <summary>
    /// Clearing the flag lets the next Update restore the timescale and hide the pause canvas.
    /// </summary>
    public void ResumeGame()
    {
        paused = false;
    }
}
