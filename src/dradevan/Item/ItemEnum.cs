/*
 * Declares ItemEnum in the dradevan.Item namespace, a class with no fields, methods or
 * constructors.
 */
#region

using UnityEngine;
using dradevan.Event;
using dradevan.Tools;

#endregion



namespace dradevan.Item
{
    public class ItemEnum 
    {
        #region 构造函数
       

        #endregion

        #region 静态数据
        
        #endregion

        #region 公开数据
        
        #endregion

        #region 私有数据
        
        #endregion
    }
}
