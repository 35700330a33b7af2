// Stand-in for the Spine runtime (a renderer): texture atlases, their pages and regions, read from the atlas text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Spine
{
	public class AtlasPage
	{
		public string name;
		public int width, height;
		public TextureWrap uWrap = TextureWrap.ClampToEdge, vWrap = TextureWrap.ClampToEdge;
		public object rendererObject;

		public AtlasPage Clone() { return (AtlasPage)MemberwiseClone(); }
	}

	public class AtlasRegion
	{
		public AtlasPage page;
		public string name;
		public int x, y, width, height;
		public bool rotate;
		public int index = -1;
	}

	// What an atlas text holds: its pages and regions, before any texture is bound to a page.
	public class AtlasData
	{
		private readonly List<AtlasPage> pages;
		private readonly List<AtlasRegion> regions;

		public AtlasData(List<AtlasPage> pages, List<AtlasRegion> regions)
		{
			this.pages = pages;
			this.regions = regions;
		}

		public List<AtlasPage> GetPages() { return pages; }
		public List<AtlasRegion> GetRegions() { return regions; }

		// The atlas text: a page name after a blank line, the page's "key: value" lines, then each region's name and its indented "key: value" lines.
		public static AtlasData Parse(TextReader reader, TextureLoader textureLoader)
		{
			var pages = new List<AtlasPage>();
			var regions = new List<AtlasRegion>();
			AtlasPage page = null;
			AtlasRegion region = null;
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				string trimmed = line.Trim();
				if (trimmed.Length == 0)
				{
					page = null;
					region = null;
					continue;
				}
				int colon = trimmed.IndexOf(':');
				if (colon < 0)
				{
					if (page == null)
					{
						page = new AtlasPage { name = trimmed };
						pages.Add(page);
						if (textureLoader != null) textureLoader.Load(page, trimmed);
					}
					else
					{
						region = new AtlasRegion { page = page, name = trimmed };
						regions.Add(region);
					}
					continue;
				}
				if (page == null) continue;
				string key = trimmed.Substring(0, colon).Trim();
				string[] values = trimmed.Substring(colon + 1).Split(',');
				if (region == null)
				{
					if (key == "size" && values.Length >= 2)
					{
						page.width = ParseInt(values[0]);
						page.height = ParseInt(values[1]);
					}
					else if (key == "repeat")
					{
						string repeat = values[0].Trim();
						page.uWrap = repeat == "x" || repeat == "xy" ? TextureWrap.Repeat : TextureWrap.ClampToEdge;
						page.vWrap = repeat == "y" || repeat == "xy" ? TextureWrap.Repeat : TextureWrap.ClampToEdge;
					}
					continue;
				}
				if (key == "xy" && values.Length >= 2) { region.x = ParseInt(values[0]); region.y = ParseInt(values[1]); }
				else if (key == "size" && values.Length >= 2) { region.width = ParseInt(values[0]); region.height = ParseInt(values[1]); }
				else if (key == "rotate") region.rotate = values[0].Trim() == "true";
				else if (key == "index") region.index = ParseInt(values[0]);
			}
			return new AtlasData(pages, regions);
		}

		private static int ParseInt(string value)
		{
			return int.Parse(value.Trim(), CultureInfo.InvariantCulture);
		}
	}

	public class Atlas
	{
		private readonly List<AtlasPage> pages;
		private readonly List<AtlasRegion> regions;

		public Atlas(List<AtlasPage> pages, List<AtlasRegion> regions)
		{
			this.pages = pages;
			this.regions = regions;
		}

		public List<AtlasPage> Pages { get { return pages; } }
		public List<AtlasRegion> Regions { get { return regions; } }

		public AtlasRegion FindRegion(string name)
		{
			foreach (AtlasRegion region in regions)
				if (region.name == name) return region;
			return null;
		}
	}
}
