// Stand-in for uLua: LuaScriptMgr, through which C# calls the game's Lua scripts, and the
// attribute that keeps a member out of Lua. No Lua runs here: a call is written as one line,
// "lua Module.Function(args)". Not uLua's own code.
using System;
using UnityEngine;

public class LuaScriptMgr
{
    private static readonly LuaScriptMgr instance = new LuaScriptMgr();

    public static LuaScriptMgr Instance
    {
        get { return instance; }
    }

    public object[] CallLuaFunction(string name, params object[] args)
    {
        OutsideCall.Write("lua", name, args);
        return null;
    }
}

public class NoToLuaAttribute : Attribute
{
}
