using System;

namespace ChartDirector
{
	/// <summary>
    /// An image together with its size and identifier.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(true)]
    public class WebImage
	{
		/// <summary>
		/// The binary content of the image.
		/// </summary>
		public byte[] image;
		
		/// <summary>
		/// The image width.
		/// </summary>
		public int width = 0;
		
		/// <summary>
		/// The image height.
		/// </summary>
		public int height = 0;
		
		/// <summary>
		/// A timestamp of the image.
		/// </summary>
		public long timeStamp;
		
		/// <summary>
		/// The ID of the image.
		/// </summary>
		public string id;

        /// <summary>
        /// Reads key=value pairs split by '&amp;' into the size and tile fields; keys not listed
        /// are parsed but ignored.
        /// </summary>
        internal void ParseQuery(string query)
        {
            // Stops two characters before the end, so a trailing pair shorter than three
            // characters is not read.
            for (int i = 0; i < (query.Length - 2); ++i)
            {
                int j = query.IndexOf('=', i);
                // Without a following '&' the value runs to the end of the string.
                int k = query.IndexOf('&', j);
                if (k == -1)
                    k = query.Length;

                // Throws FormatException when the value is not an integer; for "w=300&h=200" this
                // yields 300 then 200.
                int l = Int32.Parse(query.Substring(j + 1, k - j - 1));
                switch (query[i])
                {
                    case 'h':
                        height = l;
                        break;
                    case 'w':
                        width = l;
                        break;
                    case 'v':
                        // Keys starting with 'v' use their second character to pick the tile or
                        // option field.
                        switch (query[i + 1])
                        {
                            case 't':
                                TileTop = l;
                                break;
                            case 'w':
                                TileWidth = l;
                                break;
                            case 'h':
                                TileHeight = l;
                                break;
                            case 'l':
                                OptionLevel = l;
                                break;
                        }
                        break;
                }
                // Jumps to the '&', and the loop increment then moves to the start of the next
                // key.
                i = k;
            }
        }

        internal int OptionLevel = 0;
        internal int TileTop = 0;
        internal int TileWidth = 0;
        internal int TileHeight = 0;
    }
}
