// Stands in for Unity's engine: assets and Resources.Load, which reads the files under Resources/
// beside the built program (a .png gives a Texture2D, a .ttf a Font) instead of a built asset bundle.
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".png"))
			{
				// The PNG header's IHDR chunk holds the width and height, big-endian, at bytes 16 and 20.
				byte[] header = new byte[24];
				using (FileStream png = File.OpenRead(file + ".png"))
				{
					png.ReadExactly(header);
				}
				return new Texture2D { name = name, width = BigEndian(header, 16), height = BigEndian(header, 20) };
			}
			if (File.Exists(file + ".ttf"))
			{
				return new Font { name = name };
			}
			return null;
		}

		public static void UnloadAsset(Object asset)
		{
			// Nothing is held in memory beyond the object itself; a null asset is ignored, as in Unity.
		}

		static int BigEndian(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}
}
