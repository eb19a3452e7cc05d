using UnityEngine;

/// <summary>
/// The eye enemy of the HuanJing (dream) stage. arrRoadOccupied marks which of the three roads
/// (left, middle, right) an eye holds; the hero clears them when it enters the dream.
/// </summary>
public class HJ_Enemy_Eye : MonoBehaviour
{
	public static bool[] arrRoadOccupied = new bool[3];
}
