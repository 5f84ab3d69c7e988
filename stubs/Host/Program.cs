// Stand-in for the Unity player (not part of this project): the host program that does Unity's part.
// It loads the game's assembly and its first scene, runs frames at a fixed time step, loads each scene
// the game asks for (the engine stand-in applies SceneManager.LoadScene at the end of a frame), stands in
// for the finger (taps and drags through the engine's Input, which the UI's UICamera and the game's MgrInput read),
// for the keyboard (typed text through Engine.TypeText) and for the screen (prints the open windows, their
// labels and sprites).
//
//   Host.exe [--game DLL] [--scene NAME] [--frames N] [--dt SECONDS] [--screen WxH] [--server]
//            [--tap FRAME X Y]... [--drag FRAME X1 Y1 X2 Y2]... [--type FRAME TEXT]... [--print FRAME]...
//            [--switch FRAME SCENE]... [--quit FRAME] [--script FILE]
//
//   --game     the game's assembly (default AnimationOrTween/bin/Debug/net48/AnimationOrTween.dll)
//   --scene    the first scene (default SceneLogoEx, E_SYS_SCENE.LOGO_EX)
//   --frames   stop after N frames (default: run until Application.Quit or a quit line)
//   --dt       the fixed time step (default 1/60 s)
//   --screen   the screen size in pixels (default 960x600, the game's design size, MgrSystem.IMAGE_WIDTH/HEIGHT)
//   --server   start the game-server stand-in in this process (127.0.0.1:18080, stubs/GameServer/data)
//   --tap F X Y    tap at screen point X,Y (pixels, origin bottom left, as Input.mousePosition) at frame F:
//                  the finger is down in frame F and lifted in frame F+1
//   --drag F X1 Y1 X2 Y2  drag from X1,Y1 to X2,Y2: the finger is down at X1,Y1 in frame F, moves in even steps
//                  over the next DRAG_FRAMES frames to X2,Y2 and is lifted there in the frame after
//   --type F TEXT  type TEXT before frame F: into the on-screen keyboard while a text field has it open
//                  (on the phone platforms the engine stands for), else as that frame's Input.inputString;
//                  \n is the return key (it closes the keyboard with Done), \b backspace, \\ a backslash
//   --print F      print the screen after frame F (the screen is always printed when the run stops)
//   --switch F SCENE  before frame F switch the running game to the scene named SCENE, as its own code
//                  switches scenes: MgrScene.SetNext with the scene's E_SYS_SCENE (its index in MgrGVApp.STR_SCENE)
//   --quit F       stop after frame F
//   --script FILE  one action a line, "FRAME tap X Y", "FRAME drag X1 Y1 X2 Y2", "FRAME type TEXT" (the rest of the line, spaces kept),
//                  "FRAME switch SCENE", "FRAME print" or "FRAME quit"; '#' starts a comment
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public const string DEFAULT_GAME = "AnimationOrTween/bin/Debug/net48/AnimationOrTween.dll";
		public const string DEFAULT_SCENE = "SceneLogoEx";
		const string SERVER_DATA = "stubs/GameServer/data";
		const int DRAG_FRAMES = 10;

		class Action
		{
			public int frame;
			public string kind;
			public Vector2 pos;
			public Vector2 to;
			public string text;
		}

		/// <summary>The finger in one frame: where it is and what it does (no phase: it left the screen).</summary>
		class Finger
		{
			public Vector2 pos;
			public TouchPhase? phase;
		}

		public static int Main(string[] args)
		{
			return Run(args, Console.Out);
		}

		/// <summary>Runs the game as the arguments say, printing the screen to output; returns the exit code.</summary>
		public static int Run(string[] args, TextWriter output)
		{
			string game = DEFAULT_GAME;
			string scene = DEFAULT_SCENE;
			int frames = 0;
			float dt = 1f / 60f;
			bool server = false;
			List<Action> actions = new List<Action>();
			Engine.SetScreenSize(960, 600);
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--game": game = args[++i]; break;
						case "--scene": scene = args[++i]; break;
						case "--frames": frames = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--dt": dt = float.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--server": server = true; break;
						case "--screen":
							string[] wh = args[++i].Split('x');
							Engine.SetScreenSize(int.Parse(wh[0], CultureInfo.InvariantCulture), int.Parse(wh[1], CultureInfo.InvariantCulture));
							break;
						case "--tap": actions.Add(ParseAction(new[] { args[i + 1], "tap", args[i + 2], args[i + 3] })); i += 3; break;
						case "--drag": actions.Add(ParseAction(new[] { args[i + 1], "drag", args[i + 2], args[i + 3], args[i + 4], args[i + 5] })); i += 5; break;
						case "--type": actions.Add(TypeAction(args[i + 1], args[i + 2])); i += 2; break;
						case "--print": actions.Add(ParseAction(new[] { args[++i], "print" })); break;
						case "--switch": actions.Add(ParseAction(new[] { args[i + 1], "switch", args[i + 2] })); i += 2; break;
						case "--quit": actions.Add(ParseAction(new[] { args[++i], "quit" })); break;
						case "--script":
							foreach (string line in File.ReadAllLines(args[++i]))
							{
								string text = line.Split('#')[0].Trim();
								if (text.Length == 0) continue;
								string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
								if (words.Length > 2 && words[1] == "type")
								{
									int at = text.IndexOf("type", words[0].Length, StringComparison.Ordinal) + 4;
									actions.Add(TypeAction(words[0], text.Substring(at + 1)));
								}
								else actions.Add(ParseAction(words));
							}
							break;
						default: throw new FormatException("unknown argument " + args[i]);
					}
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is IOException)
			{
				output.WriteLine("Host: " + e.Message);
				output.WriteLine("usage: Host.exe [--game DLL] [--scene NAME|-] [--frames N] [--dt SECONDS] [--screen WxH] [--server]");
				output.WriteLine("                [--tap FRAME X Y]... [--drag FRAME X1 Y1 X2 Y2]... [--type FRAME TEXT]... [--print FRAME]...");
				output.WriteLine("                [--switch FRAME SCENE]... [--quit FRAME] [--script FILE]");
				return 2;
			}

			if (!LoadGame(game, output)) return 1;

			GameServer.Server gameServer = null;
			if (server)
			{
				gameServer = new GameServer.Server();
				gameServer.GameAssemblyPath = game;
				gameServer.Start(GameServer.Server.DEFAULT_PORT, SERVER_DATA);
			}
			try
			{
				RunGame(scene, frames, dt, actions, output);
			}
			finally
			{
				if (gameServer != null) gameServer.Stop();
			}
			return 0;
		}

		static Action ParseAction(string[] words)
		{
			Action a = new Action();
			a.frame = int.Parse(words[0], CultureInfo.InvariantCulture);
			a.kind = words[1];
			if (a.kind == "tap")
			{
				if (words.Length != 4) throw new FormatException("a tap takes FRAME tap X Y");
				a.pos = Point(words, 2);
			}
			else if (a.kind == "drag")
			{
				if (words.Length != 6) throw new FormatException("a drag takes FRAME drag X1 Y1 X2 Y2");
				a.pos = Point(words, 2);
				a.to = Point(words, 4);
			}
			else if (a.kind == "switch")
			{
				if (words.Length != 3) throw new FormatException("a switch takes FRAME switch SCENE");
				a.text = words[2];
			}
			else if ((a.kind != "print" && a.kind != "quit") || words.Length != 2)
			{
				throw new FormatException("unknown action: " + string.Join(" ", words));
			}
			return a;
		}

		static Vector2 Point(string[] words, int at)
		{
			return new Vector2(float.Parse(words[at], CultureInfo.InvariantCulture), float.Parse(words[at + 1], CultureInfo.InvariantCulture));
		}

		static Action TypeAction(string frame, string text)
		{
			Action a = new Action();
			a.frame = int.Parse(frame, CultureInfo.InvariantCulture);
			a.kind = "type";
			a.text = text.Replace("\\\\", "\0").Replace("\\n", "\n").Replace("\\b", "\b").Replace("\0", "\\");
			return a;
		}

		/// <summary>Loads the game's assembly, so the engine finds its scenes; one already loaded is kept.</summary>
		static bool LoadGame(string path, TextWriter output)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
				if (asm.GetName().Name == name) return true;
			if (!File.Exists(path))
			{
				output.WriteLine("Host: game assembly not found: " + path);
				return false;
			}
			Assembly.LoadFrom(path);
			return true;
		}

		static void RunGame(string scene, int frames, float dt, List<Action> actions, TextWriter output)
		{
			if (scene != "-") Engine.LoadScene(scene);	// "-": go on with the game already running
			string shown = Engine.ActiveSceneName;
			output.WriteLine("-- frame 0: scene " + shown);

			// The finger's way, frame by frame: a tap is down in its frame and lifted in the next; a drag
			// moves in DRAG_FRAMES even steps between going down and being lifted.
			Dictionary<int, Finger> fingerAt = new Dictionary<int, Finger>();
			foreach (Action a in actions)
			{
				if (a.kind != "tap" && a.kind != "drag") continue;
				int steps = (a.kind == "drag") ? DRAG_FRAMES : 0;
				Vector2 to = (a.kind == "drag") ? a.to : a.pos;
				fingerAt[a.frame] = new Finger { pos = a.pos, phase = TouchPhase.Began };
				for (int i = 1; i <= steps; i++) fingerAt[a.frame + i] = new Finger { pos = Vector2.Lerp(a.pos, to, (float)i / steps), phase = TouchPhase.Moved };
				fingerAt[a.frame + steps + 1] = new Finger { pos = to, phase = TouchPhase.Ended };
				if (!fingerAt.ContainsKey(a.frame + steps + 2)) fingerAt[a.frame + steps + 2] = new Finger { pos = to, phase = null };
			}

			int frame = 0;
			string reason = "frames";
			while (frames == 0 || frame < frames)
			{
				frame++;
				foreach (Action a in actions)
				{
					if (a.frame != frame) continue;
					if (a.kind == "tap") output.WriteLine("-- frame " + frame + ": tap " + Num(a.pos.x) + "," + Num(a.pos.y));
					if (a.kind == "drag") output.WriteLine("-- frame " + frame + ": drag " + Num(a.pos.x) + "," + Num(a.pos.y) + " to " + Num(a.to.x) + "," + Num(a.to.y));
				}
				Finger finger;
				if (fingerAt.TryGetValue(frame, out finger))
				{
					if (finger.phase.HasValue) SetFinger(finger.pos, finger.phase.Value, finger.phase.Value != TouchPhase.Ended);
					else Engine.SetTouches();
				}
				foreach (Action a in actions)
				{
					if (a.frame != frame || a.kind != "type") continue;
					output.WriteLine("-- frame " + frame + ": type \"" + a.text.Replace("\n", "\\n").Replace("\b", "\\b") + "\"");
					Engine.TypeText(a.text);
				}
				foreach (Action a in actions)
				{
					if (a.frame != frame || a.kind != "switch") continue;
					output.WriteLine("-- frame " + frame + ": switch to " + a.text);
					SwitchScene(a.text);
				}

				Engine.RunFrame(dt);

				if (Engine.ActiveSceneName != shown)
				{
					shown = Engine.ActiveSceneName;
					output.WriteLine("-- frame " + frame + ": scene " + shown);
				}
				bool quit = false;
				foreach (Action a in actions)
				{
					if (a.frame != frame) continue;
					if (a.kind == "print") ScreenPrinter.Print(output, frame);
					if (a.kind == "quit") quit = true;
				}
				if (quit) { reason = "quit"; break; }
				if (Engine.QuitRequested) { reason = "Application.Quit"; break; }
			}
			ScreenPrinter.Print(output, frame);
			output.WriteLine("-- stopped after frame " + frame + " (" + reason + "), " + Engine.ErrorCount + " errors logged");
			// The game turns its own logging off, so the errors it logged are listed here, each once.
			var seen = new Dictionary<string, int>();
			foreach (string e in Engine.Errors) seen[e] = seen.ContainsKey(e) ? seen[e] + 1 : 1;
			foreach (var e in seen) output.WriteLine("   error x" + e.Value + ": " + e.Key);
		}

		/// <summary>The game's own scene switch: MgrScene.SetNext(E_SYS_SCENE), the scene's number its name's index in MgrGVApp.STR_SCENE.</summary>
		static void SwitchScene(string name)
		{
			Assembly game = Array.Find(AppDomain.CurrentDomain.GetAssemblies(), asm => asm.GetType("MgrScene") != null);
			int scene = Array.IndexOf((string[])game.GetType("MgrGVApp").GetField("STR_SCENE").GetValue(null), name);
			game.GetType("MgrScene").GetMethod("SetNext", new[] { typeof(int) }).Invoke(null, new object[] { scene });
		}

		/// <summary>The finger on the screen: a touch, and the mouse Unity simulates from it.</summary>
		static void SetFinger(Vector2 pos, TouchPhase phase, bool down)
		{
			Touch t = new Touch();
			t.fingerId = 0;
			t.position = pos;
			t.tapCount = 1;
			t.phase = phase;
			Engine.SetTouches(t);
			Engine.SetMousePosition(new Vector3(pos.x, pos.y, 0f));
			Engine.SetMouseButton(0, down);
		}

		internal static string Num(float v)
		{
			return Math.Round(v, 2).ToString(CultureInfo.InvariantCulture);
		}
	}
}
