/*
 * Declares an empty plain class, not a component, with no members at all.
 */
using UnityEngine;

public class SE_RoadInfoNode
{
}
