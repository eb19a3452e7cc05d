/*
 * Declares an empty MonoBehaviour component with no fields, methods or behaviour.
 */
using UnityEngine;

public class ME_EventManager:MonoBehaviour
{
}
