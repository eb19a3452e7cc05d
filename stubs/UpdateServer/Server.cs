// The update server stand-in (stands in for the game's hot-update server, which is not part of the
// project): a plain static file server bound to 127.0.0.1. It serves a folder packed as the game's
// build packs its HotData (files.txt with "version|", then "name|md5|size"), made from the shipped
// HotData with the files of an overlay folder put over them.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using UnityPlayer;

namespace UpdateServer
{
	public sealed class Server : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string root;

		public string Url { get; private set; }

		/// <summary>Packs shipped + overlay into folder and serves it on 127.0.0.1:port.</summary>
		public Server(string shipped, string overlay, string folder, int version, int port)
		{
			string source = Path.Combine(folder, "source");
			root = Path.Combine(folder, "www");
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			Copy(shipped, source);
			if (overlay != null) Copy(overlay, source);
			HotData.Pack(source, root, version);
			Url = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		static void Copy(string from, string to)
		{
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
			{
				string dest = Path.Combine(to, Path.GetRelativePath(from, file));
				Directory.CreateDirectory(Path.GetDirectoryName(dest));
				File.Copy(file, dest, true);
			}
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
				string path = Path.GetFullPath(Path.Combine(root, rel));
				bool inside = path.StartsWith(Path.GetFullPath(root) + Path.DirectorySeparatorChar, StringComparison.Ordinal);
				Console.Out.WriteLine("update server: GET /" + rel);
				if (inside && File.Exists(path))
				{
					byte[] data = File.ReadAllBytes(path);
					ctx.Response.ContentLength64 = data.Length;
					ctx.Response.OutputStream.Write(data, 0, data.Length);
				}
				else
				{
					ctx.Response.StatusCode = 404;
				}
				ctx.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}

		public static int Main(string[] args)
		{
			string assets = Player.FindAssets();
			string shipped = Path.Combine(assets, "StreamingAssets", "HotData");
			string overlay = Path.Combine(assets, "UpdateServer", "HotData");
			string folder = Path.Combine(Path.GetDirectoryName(assets), "player", "update-server");
			int port = 8090, version = HotData.ShippedVersion;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
					case "--version": version = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
					case "--overlay": overlay = args[i + 1]; break;
					case "--folder": folder = args[i + 1]; break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}
			using (var server = new Server(shipped, Directory.Exists(overlay) ? overlay : null, folder, version, port))
			{
				Console.Out.WriteLine("update server: serving " + Path.Combine(folder, "www") + " at " + server.Url + " (version " + version + "); Ctrl+C stops it");
				Thread.Sleep(Timeout.Infinite);
			}
			return 0;
		}
	}
}
