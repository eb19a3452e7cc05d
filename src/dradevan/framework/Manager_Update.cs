/*
 * Keeps a list of updatable objects and, on each Update call, runs their update methods in order
 * of a numeric priority, lowest value first. Removal is deferred: Updatable_Remove only flags a
 * node, and the next Update pass calls OnDestroy on it and drops it from the list. Every public
 * method locks the list. Because C# locks are re-entrant on the same thread, an update method may
 * add or remove nodes while Update is running.
 */
using dradevan.lua.framework;
using dradevan.Tools;
using System.Collections.Generic;

using System.Linq;
using UnityEngine;

namespace dradevan.framework
{
    public class Manager_Update
    {
        public Manager_Update()
        {
            Init();
        }

        private void Init()
        {
            listUpdatable = new List<UpdatableNode>();
        }

        public void Update()
        {
            lock (listUpdatable)
            {
                UpdatableNode node = null;
                // Walking from the end means RemoveAt(i) never shifts the nodes still to be
                // visited, since they all sit at lower indexes. The list is kept in descending
                // order, so the end holds the lowest order value, which runs first.
                for (int i = listUpdatable.Count - 1; i >= 0; i--)
                {
                    node = listUpdatable[i];
                    //检查是否必须删除的对象，但无须删除的对象已被销毁
                    if (node.attrPrepareDele)
                    {
                        node.OnDestroy();
                        listUpdatable.RemoveAt(i);
                    }
                    else
                    {
                        int countBefore = listUpdatable.Count;
                        node.objInterface._UpdateMethod_Call();
                        // Nodes added below this one during its update shift it upward.
                        if (listUpdatable.Count != countBefore)
                        {
                            // IndexOf compares by reference because UpdatableNode does not
                            // override Equals. Nodes inserted at higher indexes than this one are
                            // not reached until the next pass.
                            i = listUpdatable.IndexOf(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the node before the first one whose order is less than or equal to its own,
        /// keeping the list descending. With equal orders the newer node goes ahead and so runs
        /// after the older ones. Example: orders [5,3,1] plus a new 3 give [5,3new,3,1], run as
        /// 1,3,3new,5. A node lower than every order is appended and runs first.
        /// </summary>
        public void Updatable_Add(IUpdatable objUpdate, GameObject obj, int order)
        {
            lock (listUpdatable)
            {
                UpdatableNode node = new UpdatableNode(objUpdate, obj, order);
                bool isInserted = false;
                int count = listUpdatable.Count;
                for (int i = 0; i < count; i++)
                {
                    if (listUpdatable[i].attrOrder <= order)
                    {
                        listUpdatable.Insert(i, node);
                        isInserted = true;
                        break;
                    }
                }
                if (!isInserted)
                {
                    listUpdatable.Add(node);
                }
            }
        }

        /// <summary>
        /// The node gets the last node's order plus one, or 0 on an empty list, and is appended, so
        /// it is the first node the next Update visits. Example: after [5,3,1] the new node gets
        /// order 2.
        /// </summary>
        public void Updatable_Add(IUpdatable objUpdate, GameObject obj)
        {
            lock (listUpdatable)
            {
                int order = 0;
                if (listUpdatable.Count > 0)
                {
                    order = listUpdatable[listUpdatable.Count - 1].attrOrder + 1;
                }
				UpdatableNode node = new UpdatableNode(objUpdate, obj, order);
				listUpdatable.Add(node);
            }
        }

        private List<UpdatableNode> listUpdatable;

        public void Updatable_Remove(IUpdatable obj)
        {
            lock (listUpdatable)
            {
                // Matches the first node whose interface equals obj; an object not in the list is
                // ignored silently. A node already flagged but not yet removed can be matched
                // again, and flagging it twice changes nothing.
                UpdatableNode node = listUpdatable.FirstOrDefault(n => n.objInterface.Equals(obj));
                if (node != null)
                {
                    node.Delete();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Wraps one updatable with its owning GameObject, its order and a pending-removal flag that
    /// Manager_Update acts on.
    /// </summary>
    public class UpdatableNode
    {
        public IUpdatable objInterface;
        private GameObject objGameObject;
        private bool isPrepareDele;//是否准备删除
        private int iOrder;

        public UpdatableNode(IUpdatable obj, GameObject objGameObject, int order)
        {
            this.objInterface = obj;
            this.objGameObject = objGameObject;
            this.isPrepareDele = false;
            this.iOrder = order;
        }

        public bool attrPrepareDele
        {
            get
            {
                return isPrepareDele;
            }
        }

        public int attrOrder
        {
            get
            {
                return iOrder;
            }
        }

        public void CheckGameObjectState()
        {
            // Unity's == reports a destroyed GameObject as null, so this logs when the owner was
            // destroyed without the node being flagged for removal.
            if (objGameObject == null && !isPrepareDele)
            {
                Print.coutForce("UpdatableNode >> 错误！~更新列表中发现一个objGameObject为空的对象，程序猿检查下.", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }
        }

        public void Delete()
        {
            isPrepareDele = true;
        }

        /// <summary>
        /// Drops both references so the node no longer holds them; Manager_Update calls this just
        /// before removing the node from its list.
        /// </summary>
        public void OnDestroy()
        {
            this.objInterface = null;
            this.objGameObject = null;
        }
    }
}
