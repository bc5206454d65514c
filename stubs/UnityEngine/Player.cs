// Stand-in for part of the Unity engine, run headless: the player, which takes one command a line
// (taps, mouse, keys, waits, screen dumps) and runs frames for it.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Headless
{
	public class Player
	{
		const string Hint = "commands: tap NAME | tap X Y | down X Y | move X Y | up | key NAME | wait SECONDS | screen | quit";
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		readonly TextWriter output;

		public Player(TextWriter output)
		{
			this.output = output;
			Engine.Log = output;
		}

		public bool Do(string line)
		{
			if (line == null)
			{
				line = "";
			}
			bool goOn = Execute(line.Trim());
			Engine.SavePrefs();
			return goOn && !Engine.Quitting;
		}

		public void Run(TextReader input)
		{
			output.WriteLine(Hint);
			string line;
			while ((line = input.ReadLine()) != null)
				if (!Do(line))
					return;
			Do("quit");
		}

		bool Execute(string line)
		{
			string[] word = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				return true;
			string rest = line.Substring(word[0].Length).Trim();
			float x = 0, y = 0;
			float seconds = 0;
			bool twoNumbers = word.Length == 3 && Number(word[1], out x) & Number(word[2], out y);
			switch (word[0])
			{
				case "tap":
					if (twoNumbers)
						Tap(x, y);
					else if (rest.Length > 0)
						TapItem(rest);
					else
						break;
					return true;
				case "down":
					if (!twoNumbers)
						break;
					Engine.MouseDown(x, y);
					Engine.Frame();
					return true;
				case "move":
					if (!twoNumbers)
						break;
					Engine.MouseMove(x, y);
					Engine.Frame();
					return true;
				case "up":
					if (word.Length != 1)
						break;
					Engine.MouseUp();
					Engine.Frame();
					return true;
				case "key":
					if (!Enum.IsDefined(typeof(KeyCode), rest))
					{
						output.WriteLine("unknown key: " + rest);
						return true;
					}
					KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), rest);
					Engine.KeyDown(key);
					Engine.Frame();
					Engine.KeyUp(key);
					Engine.Frame();
					return true;
				case "wait":
					if (word.Length != 2 || !Number(word[1], out seconds))
						break;
					Engine.Run(seconds);
					return true;
				case "screen":
					if (word.Length != 1)
						break;
					PrintScreen();
					return true;
				case "quit":
					Application.Quit();
					return false;
			}
			output.WriteLine("unknown command: " + line);
			return true;
		}

		static bool Number(string s, out float value)
		{
			return float.TryParse(s, NumberStyles.Float, Inv, out value);
		}

		static void Tap(float x, float y)
		{
			Engine.MouseDown(x, y);
			Engine.Frame();
			Engine.MouseUp();
			Engine.Frame();
		}

		void TapItem(string name)
		{
			foreach (GameObject g in Engine.ActiveObjects())
			{
				GUITexture t = g.guiTexture;
				if (g.name != name || t == null || !t.enabled)
					continue;
				Rect r = Engine.ScreenRect(t);
				// A finger can't touch an item wholly off the screen.
				if (r.x + r.width <= 0 || r.x >= Engine.ScreenWidth || r.y + r.height <= 0 || r.y >= Engine.ScreenHeight)
					continue;
				Tap(r.x + r.width / 2, r.y + r.height / 2);
				return;
			}
			output.WriteLine("no item '" + name + "' on screen");
		}

		void PrintScreen()
		{
			output.WriteLine("screen " + Engine.ScreenWidth + "x" + Engine.ScreenHeight + " at t=" + Engine.Elapsed.ToString("0.00", Inv) + "s");
			Camera camera = Camera.main;
			if (camera != null)
			{
				Rect v = camera.rect;
				output.WriteLine(string.Format(Inv, "camera rect ({0:0.###},{1:0.###},{2:0.###},{3:0.###})", v.x, v.y, v.width, v.height));
			}
			foreach (GameObject g in Engine.ActiveObjects())
			{
				GUITexture t = g.guiTexture;
				if (t != null && t.enabled)
					output.WriteLine("item " + g.name + " " + Format(Engine.ScreenRect(t)));
				GUIText text = g.guiText;
				if (text != null && text.enabled)
				{
					Vector2 o = text.pixelOffset;
					output.WriteLine(string.Format(Inv, "text {0} \"{1}\" offset ({2:0.##},{3:0.##})", g.name, Engine.TextOf(text), o.x, o.y));
				}
			}
			foreach (GUICall c in Engine.LastGUI)
			{
				string line = "gui " + c.Kind;
				if (c.Kind == "label")
					line += " \"" + c.Text + "\"";
				if (c.Kind == "texture" && c.Text == null)
					line += " none";
				else if (c.Kind == "texture")
					line += " " + c.Text;
				line += " " + Format(c.Rect);
				if (c.Kind == "button" && c.Text != null)
					line += " " + c.Text;
				Color w = Color.white;
				if (c.Kind == "texture" && (c.Color.r != w.r || c.Color.g != w.g || c.Color.b != w.b || c.Color.a != w.a))
					line += string.Format(Inv, " color ({0:0.##},{1:0.##},{2:0.##},{3:0.##})", c.Color.r, c.Color.g, c.Color.b, c.Color.a);
				output.WriteLine(line);
			}
		}

		static string Format(Rect r)
		{
			return string.Format(Inv, "({0:0.0},{1:0.0},{2:0.0},{3:0.0})", r.x, r.y, r.width, r.height);
		}
	}
}
