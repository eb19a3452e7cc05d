/*
 * Holds a use count and a dispose mark. AddTime raises the count and clears the mark; SubTime
 * lowers the count and sets the mark when it reaches zero or below. The mark is only read by
 * owners such as Manager_Memory, which decide when to unload.
 */
using UnityEngine;
using dradevan.Tools;

namespace dradevan.framework
{
    public class ResNode_Parent
    {
        private bool isInit;
        private short iLoadTime;
        private bool isPrepareDispose;

        public ResNode_Parent()
        {
            isInit = true;
        }


        public short attrLoadTime
        {
            get { return iLoadTime; }
        }

        public bool attrPrepareDispose
        {
            get { return isPrepareDispose; }
        }

        public void AddTime()
        {
            iLoadTime++;
            isPrepareDispose = false;
        }

        public void SubTime()
        {
            iLoadTime--;

            if (iLoadTime <= 0)
            {
                isPrepareDispose = true;
            }
        }

        protected void CheckInitState()
        {
            if (!isInit)
            {
                Print.cout("Stru_ResNode_NGUI:Dispose() is not init!~", Enum_Cout_Type.Error, Enum_Author.BJ);
            }
        }
    }
}
