/*
 * Boots the game against a local update server and checks what the hot update does from the log
 * lines and menu it leaves. StartServer finds a free loopback port, records every log line and
 * serves the shipped and update HotData folders under a given resource version. One test gives the
 * shipped version and expects a single changed bundle to be downloaded; the other gives a later
 * version and expects no update step.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using dradevan.Tools;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class UpdateTests : PlayerTest
	{
		readonly List<string> log = new List<string>();

		UpdateServer.Server StartServer(int version)
		{
			// Port 0 makes the system choose a free port, which is read and released for the
			// server to bind.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string assets = Player.FindAssets();
			Application.RegisterLogCallback((text, stack, type) => log.Add(text));
			return new UpdateServer.Server(Path.Combine(assets, "StreamingAssets", "HotData"), Path.Combine(assets, "UpdateServer", "HotData"),
				Path.Combine(dir, "server"), version, port);
		}

		[Fact]
		public void OnlyTheChangedFileIsDownloadedAndTheGameBootsWithIt()
		{
			using (UpdateServer.Server server = StartServer(HotData.ShippedVersion))
			{
				BootToMenu(server.Url);
			}
			// Unhooked so later logging stops adding to this list.
			Application.RegisterLogCallback(null);

			Assert.Contains(">>> run step >> Step6_UpdateResource", log);
			Assert.Single(log.FindAll(l => l.StartsWith("down load file >> ")));
			Assert.StartsWith("down load file >> " + AppTools.WebUrl + "MainMenu.assetbundle", log.Find(l => l.StartsWith("down load file")));
			string[] served = File.ReadAllLines(Path.Combine(dir, "server", "www", "files.txt"));
			// Each files.txt line is "name|md5", so the second field is the expected hash.
			string md5 = System.Array.Find(served, l => l.StartsWith("MainMenu.assetbundle|")).Split('|')[1];
			Assert.Equal(md5, AppTools.md5file(AppTools.DataPath + "zip_MainMenu.assetbundle"));
			Assert.Equal("奔跑吧 (更新版)", Player.Find(MenuPath + "/Title").GetComponent<UILabel>().text);
		}

		[Fact]
		public void AServerOfAnotherResourceVersionIsNotUsed()
		{
			using (UpdateServer.Server server = StartServer(HotData.ShippedVersion + 1))
			{
				BootToMenu(server.Url);
			}
			Application.RegisterLogCallback(null);

			// With a version the game does not match, the boot stops at the check-result step and
			// skips the download.
			Assert.Contains(">>> run step >> Step3_CheckUpdateResource_Result", log);
			Assert.DoesNotContain(">>> run step >> Step6_UpdateResource", log);
			Assert.Equal("奔跑吧", Player.Find(MenuPath + "/Title").GetComponent<UILabel>().text);
		}
	}
}
