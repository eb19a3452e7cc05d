using UnityEngine;

/// <summary>
/// Marks a button of a message box (left, right, middle, close); the box's prefab wires them.
/// </summary>
public class ButtonController : MonoBehaviour
{
}
