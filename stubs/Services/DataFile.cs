// Shared helper of the service stand-ins (Unibill, Facebook, App42): plain in-process stand-ins, no network. A file of
// lines in PlayerPrefs.DataFolder (the host's --data folder, a test's own), where a service keeps what must survive a
// restart; with no folder set there is no file (memory only).
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace StandIns
{
	internal class DataFile
	{
		readonly string name;
		bool read;
		string readFrom;

		public DataFile(string name)
		{
			this.name = name;
		}

		// The file's lines (none when the folder is not set or the file is missing).
		public string[] Lines()
		{
			string path = PathOf();
			return path != null && File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		}

		// The lines on first use after Forget and whenever PlayerPrefs.DataFolder changes; null when already read.
		public string[] ReadIfNew()
		{
			if (read && readFrom == PlayerPrefs.DataFolder)
				return null;
			read = true;
			readFrom = PlayerPrefs.DataFolder;
			return Lines();
		}

		public void Forget()
		{
			read = false;
		}

		public void Write(IEnumerable<string> lines)
		{
			string path = PathOf();
			if (path == null)
				return;
			Directory.CreateDirectory(PlayerPrefs.DataFolder);
			File.WriteAllLines(path, lines);
		}

		string PathOf()
		{
			return PlayerPrefs.DataFolder == null ? null : Path.Combine(PlayerPrefs.DataFolder, name);
		}
	}
}
