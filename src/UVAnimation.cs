using UnityEngine;

public class UVAnimation : MonoBehaviour {
	public int uvAnimationTileX = 24;
	public int uvAnimationTileY = 1;

	public float framesPerSecond = 15.0f;
	
	public bool randIndex = false;

	// Use this for initialization
	void Start () {
		if (framesPerSecond == 0) {
			// A zero frame rate shows one random still frame; the range excludes frame 0.
			int index = Random.Range(1, uvAnimationTileX * uvAnimationTileY);
			SetOffset(index);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (framesPerSecond <= 0) {
			return;
		}

		int randTimes = 1;
		if (randIndex) {
			randTimes = Random.Range(1, uvAnimationTileX * uvAnimationTileY);
		}
		// With randIndex the frame index is multiplied by a new random value each frame, giving a
		// flickering pick.
		int index = (int)(Time.time * randTimes * framesPerSecond);
		SetOffset(index);
	}
	
	private void SetOffset (int index) {
		index = index % (uvAnimationTileX * uvAnimationTileY);
		//Size of every tile
		Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

		//split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;

		//build offset
		//v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);

		// Accessing renderer.material creates a per-object material instance.
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	}
}
