/*
 * Endless segment kinds: Base is 0, Boss is 1 and GuoDu is 2.
 */
using UnityEngine;

namespace dradevan.Road
{
    public enum Enum_EndlessModelType
    {
        Base,
        Boss,
        GuoDu,
    }
}
