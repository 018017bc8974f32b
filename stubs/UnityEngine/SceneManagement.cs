/*
 * Stand-in for the Unity engine, not the engine: the scene manager. A load asked for during a frame
 * happens at that frame's end, through the builder that the host handed Engine for that scene.
 */
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = Engine.sceneIndex, name = Engine.scenes[Engine.sceneIndex].name };
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.scenes.Length)
			{
				throw new ArgumentException("Scene couldn't be loaded because it has not been added to the build settings");
			}
			Engine.sceneToLoad = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(Array.FindIndex(Engine.scenes, s => s.name == sceneName));
		}
	}
}
