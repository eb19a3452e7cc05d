/*
 * Holds one method argument's index and ExtractValue, plus whether it gathers a params array of
 * paramsArrayType.
 */
using UnityEngine;

namespace LuaInterface
{
    struct MethodArgs
    {
        public int index;
        public ExtractValue extractValue;

        public bool isParamsArray;
        public System.Type paramsArrayType;
    }
}
