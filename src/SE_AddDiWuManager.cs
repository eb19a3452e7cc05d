/*
 * Declares an empty MonoBehaviour; the imported dradevan namespaces go unused here.
 */
using UnityEngine;
using dradevan;
using dradevan.Tools;
using dradevan.Tools.android;
using dradevan.framework;

public class SE_AddDiWuManager:MonoBehaviour
{
}
