/*
 * Declares an empty Unity component, which adds no behaviour to a GameObject it is attached to.
 */
using UnityEngine;

public class MapEditorManager : MonoBehaviour
{
}
