/*
 * Checks that every Wrap class of the build can be reached from Lua. The test boots the player and
 * counts the assembly's Wrap types. It then writes and loads a small Lua script that walks a
 * dotted name through _G. Finally it calls that script once for each wrapped type, which must hand
 * back its C# Type, and once for each enum name, which must turn 0 into the enum value 0.
 */
using System;
using System.IO;
using System.Linq;
using dradevan.Tools;
using LuaInterface;
using Xunit;

namespace Game.Tests
{
	public class ApiTests : PlayerTest
	{
		// Every Wrap of the build: its Lua name and the type it wraps.
		static readonly Type[] Wrapped =
		{
			typeof(ActivationSequenceData), typeof(GameMainBLL_Evbelio), typeof(GodBLL), typeof(ObjectManager), typeof(PlayerPrefs_Key),
			typeof(Role3D_Evbelio), typeof(SelectRoleButtonModel), typeof(SoundManager), typeof(StageInfo_Evbelio), typeof(Tools_LoadingGame),
			typeof(Tools_UIDrag), typeof(ViewAnimation), typeof(dradevan.Item.ItemFly), typeof(dradevan.Item.ItemNode), typeof(dradevan.Item.ItemTrigger),
			typeof(AppTools), typeof(LuaTools), typeof(ProgressBarInfo), typeof(dradevan.Tools.android.AndroidManager),
			typeof(dradevan.Tools.android.AndroidManager_Model), typeof(dradevan.framework.Manager_BLL), typeof(dradevan.framework.Manager_Memory),
			typeof(dradevan.lua.framework.LuaFramework_BLL), typeof(dradevan.lua.framework.LuaFramework_Controller),
			typeof(dradevan.lua.framework.LuaFramework_Delegate), typeof(dradevan.lua.framework.LuaFramework_RunLuaFile),
		};

		static readonly string[] Enums =
		{
			"Enum_ActivationSequenceType", "Enum_PayResult", "dradevan.Tools.android.Android_ChannelInfo.Enum_Channel",
			"dradevan.Tools.android.Android_Tools.Enum_PayChannel", "dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG",
			"dradevan.Tools.android.Android_Tools.Enum_SimType",
		};

		/// <summary>
		/// ProgressBarInfo is looked up in Lua under dradevan.Tools, while every other type is
		/// looked up by its FullName.
		/// </summary>
		static string LuaName(Type t)
		{
			return t == typeof(ProgressBarInfo) ? "dradevan.Tools.ProgressBarInfo" : t.FullName;
		}

		[Fact]
		public void EveryWrapIsRegisteredAndALuaCallReachesItsClass()
		{
			Boot();
			// Wrapped lists 26 types and Enums 6 names, giving 32. Adding a Wrap type with a
			// public Register(IntPtr) method breaks this count until both the number and one of
			// the lists are updated.
			Assert.Equal(32, typeof(GodBLL).Assembly.GetTypes().Count(t => t.Name.EndsWith("Wrap") && t.GetMethod("Register", new[] { typeof(IntPtr) }) != null));
			Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
			// find splits the path on dots and indexes _G one part at a time, so
			// "dradevan.Tools.ProgressBarInfo" reads _G.dradevan.Tools.ProgressBarInfo. A missing
			// part indexes nil and fails inside Lua.
			File.WriteAllText(AppTools.DataPath + "lua/Test/Api.lua", @"
Api = {}
local function find(path)
	local t = _G
	for part in string.gmatch(path, '[^.]+') do t = t[part] end
	return t
end
function Api.ClassType(path) return find(path).GetClassType() end
function Api.EnumValue(path) return find(path).IntToEnum(0) end
");
			// Lua is started only after the script file exists, and DoFile then loads the file
			// written above.
			AppTools.InitLua();
			AppTools.luaMgr.DoFile("Test/Api");

			foreach (Type t in Wrapped)
			{
				Assert.Equal(t, AppTools.CallLuaFunction("Api", "ClassType", LuaName(t))[0]);
			}
			foreach (string e in Enums)
			{
				// The value comes back from Lua as an object, so Convert.ToInt32 is used to
				// compare it with 0.
				Assert.Equal(0, Convert.ToInt32(AppTools.CallLuaFunction("Api", "EnumValue", e)[0]));
			}
		}
	}
}
