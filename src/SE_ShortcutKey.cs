using UnityEngine;
using dradevan;
using dradevan.Tools;
using Debuger;
using dradevan.Tools.android;
using dradevan.Tools.CustomAttributes;
using dradevan.Tools.ResManager;

public class SE_ShortcutKey:MonoBehaviour
{
}
