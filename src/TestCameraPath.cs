using UnityEngine;

/// <summary>
/// Makes the linked player behave as in game and start idle.
/// </summary>
public class TestCameraPath : MonoBehaviour {

    public PlayerManager player;

    void Awake()
    {
        if (player != null)
        {
            player.isLoadInGame = true;
            player.AnimatorIdle();
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
