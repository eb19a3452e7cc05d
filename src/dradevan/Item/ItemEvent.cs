/*
 * Holds the EventNodes attached to an item and fires them. SetEvent rebuilds the list from index
 * numbers. RunEvent then runs each node whose condition holds, but only while
 * GameMainBLL.viewModel is Fight.
 */
#region

using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using JetBrains.Annotations;
using dradevan;
using dradevan.Event;

#endregion


namespace dradevan.Item
{
    public class ItemEvent : MonoBehaviour
    {
        #region 构造函数

        
        // Use this for initialization
        void Start()
        {

        }


        /// <summary>
        /// num is passed by reference to each firing node's DoAction in list order, so a value
        /// changed by one node is seen by the next.
        /// </summary>
        public void RunEvent(ref int num)
        {
            if (GameMainBLL.viewModel != E_ViewModel.Fight)
            {
                return;
            }

            EventNode tmpItem = null;
            bool ret = false;
            for (int i = 0; i < listEvent.Count; i++)
            {
                tmpItem = listEvent[i];
                if (tmpItem.CheckCondition())
                {
                    tmpItem.DoAction(ref num, gameObject);
                    ret = true;
                }
            }
            if (ret == false)
            {
            }

        }

        public void SetEvent(short[] eventIndex, List<EventNode> list)
        {
            listEvent.Clear();
            EventNode node = null;
            for (int i = 0; i < eventIndex.Length; i++)
            {
                // Nodes are matched by EventNode.iIndex, not by list position; an index with no
                // match is skipped, and a repeated index adds the same node twice.
                node = list.FirstOrDefault(n => n.iIndex == eventIndex[i]);
                if (node != null)
                {
                    listEvent.Add(node);
                }
            }
        }
        #endregion

        #region 静态数据
       
        #endregion

        #region 公开数据
        public List<EventNode> listEvent = new List<EventNode>();
        #endregion

        #region 私有数据

        #endregion
    }
}
