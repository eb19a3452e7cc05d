/*
 * Keeps a particle system animating while Time.timeScale is 0 by stepping it manually with the
 * real time elapsed since the previous frame, and restarts normal playback once time runs again.
 */
using UnityEngine;

public class PlayParticleWhenTime0 : MonoBehaviour {
    public ParticleSystem particle;
    float fStartTime;

	// Use this for initialization
	void Start () {
        if (particle == null) {
            particle = GetComponent<ParticleSystem>();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (UnityEngine.Time.timeScale == 0) {
            // A zero fStartTime means no paused frame has been measured yet, so the first paused
            // frame simulates a zero-length step.
            if (fStartTime == 0) {
                fStartTime = UnityEngine.Time.realtimeSinceStartup;
            }
            float deltaTime = UnityEngine.Time.realtimeSinceStartup - fStartTime;
            fStartTime = UnityEngine.Time.realtimeSinceStartup;
            particle.Simulate(deltaTime, true, false);

        }
        else
        {
            if (!particle.isPlaying)
            {
                particle.Play(true);
            }
        }
	}
}
