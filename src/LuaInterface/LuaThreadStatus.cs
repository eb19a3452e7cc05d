/*
 * Lua thread result codes: LUA_YIELD is 1, and the four error codes follow as 2 through 5.
 */
namespace LuaInterface
{
#pragma warning disable 1591

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR,
    }
}
