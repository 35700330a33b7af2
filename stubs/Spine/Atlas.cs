// Stand-in for the Spine runtime (a renderer): texture atlases, their pages and regions, read from the atlas text.
using System.Collections.Generic;
using System.IO;

namespace Spine
{
	public class AtlasPage
	{
		public string name;
		public object rendererObject;
	}

	public class AtlasRegion
	{
		public AtlasPage page;
		public string name;
	}

	// What an atlas text holds: its pages and regions, before any texture is bound to a page.
	public class AtlasData
	{
		private readonly List<AtlasPage> pages = new List<AtlasPage>();
		private readonly List<AtlasRegion> regions = new List<AtlasRegion>();

		public List<AtlasPage> GetPages() { return pages; }
		public List<AtlasRegion> GetRegions() { return regions; }

		// The atlas text: a page name after a blank line, the page's "key: value" lines, then each region's name and its "key: value" lines.
		public static AtlasData Parse(TextReader reader, TextureLoader textureLoader)
		{
			var result = new AtlasData();
			AtlasPage page = null;
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				string trimmed = line.Trim();
				if (trimmed.Length == 0)
				{
					page = null;
					continue;
				}
				if (trimmed.IndexOf(':') >= 0) continue;
				if (page == null)
				{
					page = new AtlasPage { name = trimmed };
					result.pages.Add(page);
					textureLoader.Load(page, trimmed);
				}
				else
					result.regions.Add(new AtlasRegion { page = page, name = trimmed });
			}
			return result;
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
	}
}
