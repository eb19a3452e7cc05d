/*
 * Covers several smaller jobs, one test each: the censor word filter, the touch effect, finding
 * the province from an IP page, encrypting a file and decrypting it, the DevelopTools settings,
 * the save data migration, and components that run a Lua file for a prefab. Most tests boot a
 * player first. Statics a test changes are put back in a finally block.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using dradevan.lua.framework;
using dradevan.Tools;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RemainingJobsTests : PlayerTest
	{
		[Fact]
		public void CensorWordsAreReadFromTheApkAndANameIsChecked()
		{
			BootToMenu();
			CensorWorldFilter filter = CensorWorldFilter.singleton();
			// A few frames let the filter read its word list before it is queried.
			PlayerLoop.Run(3);

			Assert.True(filter.hasCensorWorld("我是坏蛋"));
			Assert.False(filter.hasCensorWorld("奔跑的人"));
			PlayerLoop.Step();
			// One frame later the filter object tests false.
			Assert.False(filter);
		}

		[Fact]
		public void ATouchOnTheMenuShowsTheTouchEffectForAMoment()
		{
			BootToMenu();
			// A touch at screen point 300,600; the effect is a clone under the UI root's Camera
			// and is hidden again after a second.
			UnityPlayer.Player.Command("touch 300 600");
			Transform effect = UnityPlayer.Player.Find(UnityPlayer.FirstScene.UIRootName + "/Camera").transform.FindChild("touch(Clone)");
			Assert.True(effect.gameObject.activeSelf);

			PlayerLoop.RunSeconds(1f);
			Assert.False(effect.gameObject.activeSelf);
		}

		[Fact]
		public void TheProvinceIsFoundFromTheIpPage()
		{
			BootToMenu();
			// Binding to port 0 makes the system pick a free port. The probe then stops so
			// HttpListener can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			using (var page = new HttpListener())
			{
				page.Prefixes.Add("http://127.0.0.1:" + port + "/");
				page.Start();
				// A background thread answers a single request with one line of the IP page,
				// encoded as gb2312.
				new Thread(() =>
				{
					HttpListenerContext ctx = page.GetContext();
					byte[] html = Encoding.GetEncoding("gb2312").GetBytes("<p>您的IP是：[10.1.2.3] 来自：广东省深圳市 电信</p>");
					ctx.Response.OutputStream.Write(html, 0, html.Length);
					ctx.Response.Close();
				}).Start();
				Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
				// Lua rows are 1-based, so 广东 is row 2.
				File.WriteAllText(AppTools.DataPath + "lua/Test/Province.lua", "Province = { { Province = '北京' }, { Province = '广东' }, { Province = '上海' } }\n");
				AppTools.luaMgr.DoFile("Test/Province");
				int found = 0;

				// The first pattern picks out the page's IP line and the second the dotted
				// address. The callback receives the index of the matching province row, which
				// here is 2 for 广东.
				new Tools_IP("http://127.0.0.1:" + port + "/ip", "您的IP是：[^<]*", @"\d+\.\d+\.\d+\.\d+", AppTools.GetLuaTable("Province"), i => found = i).GetProvince();

				Assert.Equal(2, found);
			}
		}

		[Fact]
		public void AFileEncryptedAndDecryptedComesBackWithItsMd5()
		{
			Boot();
			string plain = Path.Combine(dir, "save.txt"), secret = Path.Combine(dir, "save.bin"), back = Path.Combine(dir, "save.back");
			File.WriteAllText(plain, "KeyMoneyNum=1234\n奔跑吧\n");

			// Both calls use AppTools' key and IV. The round trip has to give back the same bytes
			// and the same md5, while the encrypted file differs from the plain one.
			EncryptTools.EncryptData(plain, secret, AppTools.KEY_64, AppTools.IV_64);
			EncryptTools.DecryptData(secret, back, AppTools.KEY_64, AppTools.IV_64);

			Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(secret));
			Assert.Equal(File.ReadAllBytes(plain), File.ReadAllBytes(back));
			Assert.Equal(AppTools.md5file(plain), AppTools.md5file(back));
			Assert.NotEqual(AppTools.md5file(plain), AppTools.md5file(secret));
		}

		[Fact]
		public void DevelopToolsSetTheUpdateUrlAndMode()
		{
			Boot();
			string url = AppTools.WebUrl;
			try
			{
				var go = new GameObject("DevelopTools");
				// The object stays inactive while the fields are set, so DevelopTools reads them
				// only when SetActive(true) wakes it.
				go.SetActive(false);
				DevelopTools tools = go.AddComponent<DevelopTools>();
				tools.isTestUrl = true;
				tools.strTestUrl = "http://127.0.0.1:1/";
				tools.isUpdateMode = false;
				go.SetActive(true);

				Assert.Equal("http://127.0.0.1:1/", AppTools.WebUrl);
				Assert.False(AppTools.UpdateMode);
			}
			finally
			{
				// WebUrl and UpdateMode are statics the next test would inherit, so they are put
				// back even if an assert fails.
				AppTools.WebUrl = url;
				AppTools.UpdateMode = true;
			}
		}

		[Fact]
		public void TheSaveDataMigrationStartsAtVersion200()
		{
			Boot();
			PlayerPrefs.SetInt(Enum_ActivationSequenceType.ASType_1.ToString(), 1);

			// A key set before converting from 1.10 to the current version has to still exist
			// afterwards.
			new InitDataTools().VersionDataConvert(1.10f, ConstValue.version);

			Assert.True(PlayerPrefs.HasKey(Enum_ActivationSequenceType.ASType_1.ToString()));
		}

		[Fact]
		public void APrefabsLuaFileRunsAndItsDelegateCallsBack()
		{
			BootToMenu();
			Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
			File.WriteAllText(AppTools.DataPath + "lua/Test/RunFile.lua", @"
RunFile = {}
function RunFile._Init() RunFile.started = true end
function RunFile.Hook(d) d.action01 = function() RunFile.called = true end end
");
			var go = new GameObject("LuaObject");
			// The object stays inactive until the file path is set and all three components are
			// added. The Step after activation runs _Init, which sets started.
			go.SetActive(false);
			go.AddComponent<LuaFramework_RunLuaFile>().luaFilePath = "Test/RunFile";
			LuaFramework_Delegate dele = go.AddComponent<LuaFramework_Delegate>();
			LuaFramework_Collector collector = go.AddComponent<LuaFramework_Collector>();
			go.SetActive(true);
			PlayerLoop.Step();

			// Hook assigns a Lua function to action01, so Function01 calls back into Lua.
			// Function02 has nothing assigned and is expected not to throw.
			AppTools.CallLuaFunction("RunFile", "Hook", dele);
			dele.Function01();
			dele.Function02();

			LuaTable runFile = AppTools.GetLuaTable("RunFile");
			Assert.Equal(true, runFile["started"]);
			Assert.Equal(true, runFile["called"]);
			// After activation the collector is expected to be disabled.
			Assert.False(collector.enabled);
		}
	}
}
