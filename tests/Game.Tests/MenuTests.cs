using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class MenuTests : PlayerTest
	{
		const string BoxPath = FirstScene.UIRootName + "/Pool_God/MessageBox(Clone)";

		[Fact]
		public void TheBackKeyShowsTheQuitDialogWhoseYesQuitsTheGame()
		{
			BootToMenu();
			Player.Command("back");
			Assert.True(MessageBox.isShow);
			Assert.Equal("确定要退出游戏吗？", Player.Find(BoxPath + "/Info").GetComponent<UILabel>().text);

			Player.Click(BoxPath + "/ButtonYesNo/Button_Left");
			Assert.True(PlayerLoop.quitRequested);
		}

		[Fact]
		public void TheQuitDialogAnsweredNoClosesAndGivesTheGameBack()
		{
			BootToMenu();
			Player.Command("back");
			Assert.True(GodBLL.isForcePause);

			Player.Click(BoxPath + "/ButtonYesNo/Button_Right");
			Assert.False(MessageBox.isShow);
			Assert.False(GodBLL.isForcePause);
			Assert.Null(Player.Find(BoxPath));
			PlayerLoop.Run(10);
			Assert.False(PlayerLoop.quitRequested);
		}
	}
}
