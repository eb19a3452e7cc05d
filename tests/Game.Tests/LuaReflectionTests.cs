/*
 * Writes a Lua chunk into the player's data folder and runs it through the game's Lua manager
 * after booting to the main menu. The tests check two things: that Lua reads and sets members of
 * game objects by reflection, and that a missing member raises an error that pcall catches.
 */
using System.IO;
using dradevan.Tools;
using Xunit;

namespace Game.Tests
{
	public class LuaReflectionTests : PlayerTest
	{
		/// <summary>
		/// The chunk is saved as lua/Test/&lt;name&gt;.lua under AppTools.DataPath, and DoFile gets
		/// the path relative to the lua folder without its extension. The chunk's return values
		/// come back as an array.
		/// </summary>
		object[] RunChunk(string name, string chunk)
		{
			// Booting to the menu comes first so the MainMenu title the chunk looks up is already
			// present.
			BootToMenu();
			Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
			File.WriteAllText(AppTools.DataPath + "lua/Test/" + name + ".lua", chunk);
			return AppTools.luaMgr.DoFile("Test/" + name);
		}

		[Fact]
		public void LuaReachesUnwrappedMembersOfTheGameObjectsByReflection()
		{
			object[] ret = RunChunk("Reflection", @"
local bll = dradevan.framework.Manager_BLL.instance
bll.model.attrRoleIndex = 2
local title = bll.transform:FindChild('Camera/Layer_Low/MainMenu/Title')
return bll.model.attrRoleIndex, title.gameObject:GetComponent('UILabel').text
");

			// Setting attrRoleIndex from Lua is expected to be saved under KeyUseForm.
			Assert.Equal(2, UnityEngine.PlayerPrefs.GetInt("KeyUseForm"));
			// Lua numbers come back as double, so 2 reads as 2.0.
			Assert.Equal(2.0, ret[0]);
			Assert.Equal("奔跑吧", ret[1]);
		}

		[Fact]
		public void AnUnknownMemberRaisesAnErrorPcallCatches()
		{
			object[] ret = RunChunk("ReflectionError", @"
return pcall(function() return dradevan.framework.Manager_BLL.instance.model.noSuchMember end)
");

			Assert.Equal(false, ret[0]);
			Assert.Contains("noSuchMember does not exist", (string)ret[1]);
		}
	}
}
