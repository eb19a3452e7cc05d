using UnityEngine;

/// <summary>
/// Keeps shader references set in the Inspector.
/// </summary>
public class ShaderList : MonoBehaviour {

    public Shader[] arrShader;

	// Use this for initialization
	void Start () {
	    
	}
	
}
