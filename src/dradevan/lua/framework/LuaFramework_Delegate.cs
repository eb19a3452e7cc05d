/*
 * Exposes two parameterless methods that each run their assigned Action when one is set, so a
 * fixed method name can forward to a swappable callback.
 */
using System;
using UnityEngine;

namespace dradevan.lua.framework
{
    public class LuaFramework_Delegate : MonoBehaviour
    {
        public Action action01 = null;
        public Action action02 = null;


	    // Use this for initialization
	    void Start()
	    {
	    }


        public void Function01()
        {
            if(action01!=null)
            {
                action01();
            }
        }


        public void Function02()
        {
            if(action02!=null)
            {
                action02();
            }
        }
    }
}
