// The start's first scene (stands in for the game's first scene file, which is not part of the project):
// the objects the game's boot expects, built in code and wired before they are activated, as a scene
// load would do.
using UnityEngine;

namespace UnityPlayer
{
	public static class FirstScene
	{
		public static void Build()
		{
			var god = new GameObject("God");
			god.SetActive(false);
			god.AddComponent<TimeCounter>();
			god.SetActive(true);
		}
	}
}
