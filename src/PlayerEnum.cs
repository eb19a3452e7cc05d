/*
 * Declares an empty class with no members or behavior.
 */
using UnityEngine;
using dradevan;
using dradevan.framework;
using dradevan.Tools;

public class PlayerEnum
{
}
