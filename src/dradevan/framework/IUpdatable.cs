/*
 * Implementers supply two parameterless void methods, _UpdateMethod_Call and UpdateMethod_Destroy,
 * for a caller to invoke.
 */
using UnityEngine;

namespace dradevan.framework
{
    public interface IUpdatable
    {
        void _UpdateMethod_Call();

        void UpdateMethod_Destroy();
    }
}
