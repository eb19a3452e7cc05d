using UnityEngine;

/// <summary>
/// Moves forward at 100 units per second; disabled when returned to the pool.
/// </summary>
public class EasyMove : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	    this.transform.position += this.transform.forward  *  Time.deltaTime * 100f;
	}

    void OnSpawned()
    {
        this.enabled = true;

    }

    void OnDespawned()
    {
        this.enabled = false;
    }
}
