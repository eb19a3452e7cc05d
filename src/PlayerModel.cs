/*
 * Plain data holder with one public Transform field.
 */
using UnityEngine;
using dradevan.Tools;

public class PlayerModel
{
	public Transform trans_Eff_Large;
}
