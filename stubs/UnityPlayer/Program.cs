// The start's command line (see the README for the options and the input script).
using System;
using System.Globalization;
using System.IO;

namespace UnityPlayer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var o = new PlayerOptions();
			for (int i = 0; i < args.Length; i++)
			{
				string a = args[i];
				Func<string> next = () =>
				{
					if (i + 1 >= args.Length) throw new ArgumentException(a + " needs a value");
					return args[++i];
				};
				switch (a)
				{
					case "--frames": o.Frames = int.Parse(next(), CultureInfo.InvariantCulture); break;
					case "--input": o.Input = next(); break;
					case "--persistent": o.Persistent = next(); break;
					case "--player": o.PlayerDir = next(); break;
					case "--assets": o.Assets = next(); break;
					case "--dump": o.Dump = true; break;
					case "--server": o.Server = next(); break;
					case "--mobile-data": o.MobileData = true; break;
					default:
						Console.Error.WriteLine("unknown option " + a);
						return 2;
				}
			}
			Player.Boot(o);
			TextReader script = o.Input == null ? null : o.Input == "-" ? Console.In : new StreamReader(o.Input);
			int frames = Player.Run(script);
			Player.Shutdown();
			if (o.Dump) Console.Out.Write(Player.DumpTree());
			Console.Out.WriteLine("player: ran " + frames + " frames" + (UnityEngine.PlayerLoop.quitRequested ? ", the game quit" : ""));
			return 0;
		}
	}
}
