/*
 * Loads a script that defines the LuaJob table and then calls its functions from C# with
 * AppTools.CallLuaFunction. GetLuaTable reads its tables back. The tests check a round trip
 * through the PlayerPrefs wrappers registered for Lua, and a wrapper error caught by pcall.
 */
using System.IO;
using dradevan.Tools;
using LuaInterface;
using Xunit;

namespace Game.Tests
{
	public class LuaTests : PlayerTest
	{
		/// <summary>
		/// Remember writes through PlayerPrefs_Set and reads back through PlayerPrefs_GetString
		/// with 'none' as the default. WrongCount passes only the key, so the call is one argument
		/// short.
		/// </summary>
		const string Script = @"
LuaJob = { Data = { name = 'lua', list = { 10, 20, 30 } } }
function LuaJob.Remember(key, value)
	dradevan.Tools.LuaTools.PlayerPrefs_Set(key, value)
	return dradevan.Tools.LuaTools.PlayerPrefs_GetString(key, 'none')
end
function LuaJob.WrongCount()
	return pcall(dradevan.Tools.LuaTools.PlayerPrefs_GetString, 'only the key')
end
";

		/// <summary>
		/// The order matters: boot, write the file, initialise Lua, then DoFile, because the file
		/// has to exist before DoFile runs it.
		/// </summary>
		void LoadScript()
		{
			Boot();
			Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
			File.WriteAllText(AppTools.DataPath + "lua/Test/LuaJob.lua", Script);
			AppTools.InitLua();
			AppTools.luaMgr.DoFile("Test/LuaJob");
		}

		[Fact]
		public void LuaCallsRegisteredCSharpAndCSharpReadsLuaBack()
		{
			LoadScript();

			// The arguments are the table name, the function name, then the values passed to the
			// function.
			object[] ret = AppTools.CallLuaFunction("LuaJob", "Remember", "LuaKey", "saved by lua");

			Assert.Equal("saved by lua", ret[0]);
			Assert.Equal("saved by lua", UnityEngine.PlayerPrefs.GetString("LuaKey"));
			// GetLuaTable takes a dotted path into nested tables.
			LuaTable data = AppTools.GetLuaTable("LuaJob.Data");
			Assert.Equal("lua", data["name"]);
			Assert.Equal(3, ((LuaTable)data["list"]).Count);
			// Lua tables are 1-based, so index 2 holds 20, and it comes back as a double.
			Assert.Equal(20.0, ((LuaTable)data["list"])[2]);
		}

		[Fact]
		public void AWrapCalledWithTheWrongArgumentCountRaisesAnErrorPcallCatches()
		{
			LoadScript();

			object[] ret = AppTools.CallLuaFunction("LuaJob", "WrongCount");

			// pcall returns false first and the error message second.
			Assert.Equal(false, ret[0]);
			Assert.Contains("argument", (string)ret[1]);
		}
	}
}
