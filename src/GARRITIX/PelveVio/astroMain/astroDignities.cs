/*
 * Holds one dignity row linking a planet, by number and glyph, to a zodiac sign number, with four
 * int ratings and a score, and each property just wraps its private field.
 */
namespace GARRITIX.PelveVio.astroMain
{
    class astroDignities
    {
        private int _Record_ID;
        private string _PlanetGlyph;
        private int _Planet;
        private int _ZodiacSign;
        private int _Domicile;
        private int _Exalt;
        private int _Det;
        private int _Fall;
        private int _Score;

        public int Record_ID { get { return _Record_ID; } set { _Record_ID = value; } }
        public string PlanetGlyph { get { return _PlanetGlyph; } set { _PlanetGlyph = value; } }
        public int Planet { get { return _Planet; } set { _Planet = value; } }
        public int ZodiacSign { get { return _ZodiacSign; } set { _ZodiacSign = value; } }
        public int Domicile { get { return _Domicile; } set { _Domicile = value; } }
        public int Exalt { get { return _Exalt; } set { _Exalt = value; } }
        public int Det { get { return _Det; } set { _Det = value; } }
        public int Fall { get { return _Fall; } set { _Fall = value; } }
        /// <summary>
        /// Score is stored on its own, and nothing here sums or recomputes it from _Domicile,
        /// _Exalt, _Det or _Fall.
        /// </summary>
        public int Score { get { return _Score; } set { _Score = value; } }
    }
}
