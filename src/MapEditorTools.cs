using UnityEngine;
using dradevan;
using dradevan.Tools;
using Debuger;
using dradevan.Tools.android;
using dradevan.Tools.CustomAttributes;
using dradevan.Tools.ResManager;
using dradevan.framework;

public class MapEditorTools
{
}
