using UnityEngine;

/// <summary>
/// The camera settings of the hero's skill shots, a component of the hero that PlayerManager keeps
/// as scData. Nothing reads a member of it yet.
/// </summary>
public class SkillCameraData : MonoBehaviour
{
}
