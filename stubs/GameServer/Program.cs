// Stand-in for the game server (not part of this project): the console program that runs Server.
//   GameServer.exe [PORT] [DATA_DIR] [--game GAME_ASSEMBLY] [--log LOG_FILE]
// PORT defaults to 18080 (the port of Resources/Conf/AndroidCayenne), DATA_DIR to
// stubs/GameServer/data under the current folder. It runs until it is killed.
// The data folder (the run's input):
//   reply/NAME.json   the reply fields of message E_PROTO.NAME (NAME read from --game), else
//   reply/N.json      of message number N; no file: every field of S_RECV_NAME_DATA (read from --game)
//                     blank: lists empty, numbers 0, text empty ({} without it); PROTO_RESULT is
//                     success where a file sets none;
//                     a top-level value "{NAME.FIELD}" (or such an element of a list) is FIELD of the last NAME request received ("" before
//                     one), e.g. the name a player chose ("{INPUT_NAME.NAME}") in the replies that carry it;
//                     "{NAME.FIELD|VALUE}" is VALUE (JSON) before one
//   bundle/PLATFORM/DIR/NAME/FILE.*   asset FILE of bundle BUNDLE_URL + PLATFORM/DIR/NAME.unity3d
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			List<string> positional = new List<string>();
			Server server = new Server();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--game" && i + 1 < args.Length) server.GameAssemblyPath = args[++i];
				else if (args[i] == "--log" && i + 1 < args.Length) server.LogFile = args[++i];
				else positional.Add(args[i]);
			}
			int port = positional.Count > 0 ? int.Parse(positional[0]) : Server.DEFAULT_PORT;
			string dataDir = positional.Count > 1 ? positional[1] : "stubs/GameServer/data";

			server.Start(port, dataDir);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
