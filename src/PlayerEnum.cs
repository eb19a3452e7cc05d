using UnityEngine;
using dradevan;
using dradevan.Design;
using dradevan.framework;
using dradevan.Tools;

/// <summary>
/// Empty placeholder class.
/// </summary>
public class PlayerEnum
{
}
