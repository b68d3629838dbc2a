/*
 * Holds one fixed-star entry with glyphs, a star name, an orb, a longitude, two flags and a
 * request DateTime, each property a plain wrapper over its private field.
 */
using System;

namespace GARRITIX.PelveVio.astroMain
{
    class fixedStars
    {
        private int _Record_ID;
        private string _PlanetGlyph;
        private string _AspectGlyph;
        private string _StarName;
        /// <summary>
        /// _Orb is text while _Longitude is a double, so comparing the two needs a parse that this
        /// class does not do.
        /// </summary>
        private string _Orb;
        private double _Longitude;
        /// <summary>
        /// _Selected is an int even though _Prominent is a bool, so it can hold values other than 0
        /// and 1.
        /// </summary>
        private int _Selected;
        private bool _Prominent;
        private int _Comment;
        private DateTime _DateRequested;

        public int Record_ID { get { return _Record_ID; } set { _Record_ID = value; } }
        public string PlanetGlyph { get { return _PlanetGlyph; } set { _PlanetGlyph = value; } }
        public string AspectGlyph { get { return _AspectGlyph; } set { _AspectGlyph = value; } }
        public string StarName { get { return _StarName; } set { _StarName = value; } }
        public string Orb { get { return _Orb; } set { _Orb = value; } }
        public double Longitude { get { return _Longitude; } set { _Longitude = value; } }
        public int Selected { get { return _Selected; } set { _Selected = value; } }
        public bool Prominent { get { return _Prominent; } set { _Prominent = value; } }
        public int Comment { get { return _Comment; } set { _Comment = value; } }
        public DateTime DateRequested { get { return _DateRequested; } set { _DateRequested = value; } }
    }
}
