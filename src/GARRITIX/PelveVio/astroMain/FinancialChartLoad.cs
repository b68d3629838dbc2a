/*
 * Holds one financial chart record as nine independent read-write properties, each a plain wrapper
 * over its own private field with no validation, defaults or cross-field checks, so an unset
 * instance carries zero, null strings and false flags.
 */
namespace GARRITIX.PelveVio.astroMain
{
    class FinancialChartLoad
    {
        private int _Record_ID;
        private string _FinancialCode;
        private string _StockName;
        private string _Source;
        private string _Bourse;
        private string _StockTableName;
        private bool _Retain;
        private bool _AutoLoad;
        private string _Type;

        /// <summary>
        /// Record_ID starts at 0 until assigned, and nothing here prevents duplicate or negative
        /// values.
        /// </summary>
        public int Record_ID { get { return _Record_ID; } set { _Record_ID = value; } }
        public string FinancialCode { get { return _FinancialCode; } set { _FinancialCode = value; } }
        public string StockName { get { return _StockName; } set { _StockName = value; } }
        public string Source { get { return _Source; } set { _Source = value; } }
        public string Bourse { get { return _Bourse; } set { _Bourse = value; } }
        public string StockTableName { get { return _StockTableName; } set { _StockTableName = value; } }
        public bool Retain { get { return _Retain; } set { _Retain = value; } }
        public bool AutoLoad { get { return _AutoLoad; } set { _AutoLoad = value; } }
        public string Type { get { return _Type; } set { _Type = value; } }
    }
}
