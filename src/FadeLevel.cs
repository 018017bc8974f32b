/*
 * Fades the screen out through the required Fading component, then loads a scene by name or build
 * index, loads the next or the same scene, or quits. Each entry point resets the timescale, stores
 * its target in a field, starts the fade and schedules a private loader with Invoke.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

[RequireComponent( typeof( Fading ) )]
public class FadeLevel : MonoBehaviour
{
	private string _scene;
	private int _sceneIndex;

    public void ActivateLevelSwitch( string scene ) 
    {
		// Invoke runs on scaled time, so the timescale is reset here or a call made while paused
		// would never fire.
		Time.timeScale = 1;
		_scene = scene;
	
		// The delay depends on the current frame's deltaTime, so it varies with frame rate: with
		// fadeSpeed 0.8 at 60 fps it is about 2.7 seconds.
		float fadeTime = GetComponent<Fading>().fadeSpeed * 200 * Time.deltaTime;
		
		GetComponent<Fading>().BeginFade( 1 );

		// The name "quit" closes the application instead of loading a scene.
		if (scene == "quit") {
			Invoke ("Quit", fadeTime);
			return;
		}
		Invoke ("SwitchLevel", fadeTime);
	}

	public void NextLevel ()
	{
		Time.timeScale = 1;
		float fadeTime = GetComponent<Fading>().fadeSpeed * 100 * Time.deltaTime;

		_sceneIndex = SceneManager.GetActiveScene().buildIndex + 1;

		Invoke( "NextScene", fadeTime );

		GetComponent<Fading>().BeginFade( 1 );

	}

	public void RetryLevel ()
	{
		Time.timeScale = 1;
		float fadeTime = GetComponent<Fading>().fadeSpeed * 100 * Time.deltaTime;

		// Reloading the active build index restarts the same scene, which GameController uses to
		// begin the next day.
		_sceneIndex = SceneManager.GetActiveScene().buildIndex;

		Invoke( "NextScene", fadeTime );

		GetComponent<Fading>().BeginFade( 1 );

	}
	
	/// <summary>
	/// Fades out and loads the scene with the given build index.
	/// </summary>
	/// <param name="sceneIndex">Scene index.</param>
	public void ActivateLevelSwitch( int sceneIndex ) 
	{
		Time.timeScale = 1;
		_sceneIndex = sceneIndex;

		float fadeTime = GetComponent<Fading>().fadeSpeed * 100 * Time.deltaTime;
		
		GetComponent<Fading>().BeginFade( 1 );
		
		if (_scene == "quit") {
			Invoke ("Quit", fadeTime);
			return;
		}
		Invoke ("NextScene", fadeTime);
	}
	void Quit() {

		Time.timeScale = 1;
		Application.Quit();
    }

	void SwitchLevel()
	{
		SceneManager.LoadScene( _scene );
	}

	void NextScene()
	{
		SceneManager.LoadScene( _sceneIndex );
	}
	
}
