// Mend of the in-commit ChartDirector sources (not a stand-in for outside code): the lookup half
// of WebChartViewer.ChartImageCache (WebChartViewer.cs), which the viewer calls to serve a cached
// chart image and which no file holds. It reads what AddToCache and SaveToDisk store.
using System;
using System.IO;

namespace ChartDirector
{
	public partial class WebChartViewer
	{
		private partial class ChartImageCache
		{
			/// <summary>
			/// The bytes of a cached image, from memory or else from the disk cache, or null when the
			/// id is unknown or older than MaxAgeSeconds.
			/// </summary>
			internal static byte[] retrieve(string id)
			{
				lock (images)
				{
					PruneCache();
					WebImage img = (WebImage)images[id];
					if (img != null)
						return img.image;
				}
				if (cachePath == null)
					return null;
				try
				{
					string dir = Path.GetFullPath(cachePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
						+ Path.DirectorySeparatorChar;
					string file = Path.GetFullPath(Path.Combine(dir, id));
					if (!file.StartsWith(dir, StringComparison.OrdinalIgnoreCase) || file.Length == dir.Length || !File.Exists(file))
						return null;
					if (Math.Abs(DateTime.Now.Subtract(File.GetCreationTime(file)).TotalSeconds) > MaxAgeSeconds)
						return null;
					return File.ReadAllBytes(file);
				}
				catch
				{
					return null;
				}
			}
		}
	}
}
