/*
 * Loads a Lua file in Awake and calls its _Init function in Start, using the path's last segment
 * as the Lua class name.
 */
using System;
using UnityEngine;
using dradevan.Tools;

namespace dradevan.lua.framework
{
    public class LuaFramework_RunLuaFile : MonoBehaviour
    {
        public string luaFilePath;


        protected string luaClassName = null;


        // Use this for initialization
        void Awake()
        {
            _InitLua();
        }

        void Start()
            {
            AppTools.CallLuaFunction(luaClassName, "_Init", new object[0]);

            }




    #region LUA///特有的函数

        protected void _InitLua()
        {
            // With no path, luaClassName stays null and Start still calls _Init with it.
            if (string.IsNullOrEmpty(luaFilePath) == true)
            {
                Print.coutForce("Lua脚本路径错误.", Enum_Cout_Type.Error, Enum_Author.BJ);
                return;
            }

            // For "ui/panels/Login" the class name becomes "Login"; Split always returns at least
            // one element.
            string[] strArray = luaFilePath.Split('/');
            if (strArray.Length > 0)
            {
                luaClassName = strArray[strArray.Length - 1];
                Print.cout("Lua class is " + luaClassName, Enum_Cout_Type.Info, Enum_Author.BJ);
            }

            AppTools.luaState.DoFile(luaFilePath);
        }

    #endregion
    }
}
