/*
 * Copies every row of a data reader, data view or data table into one ArrayList per column when
 * constructed, so all lists have the same length, the row count. The getCol methods then turn a
 * stored column into a typed array, converting again on each call. Nothing is changed after
 * construction.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;

namespace ChartDirector
{
    /// <summary>
    /// A dataset table that can acts as a data source for ChartDirector
    /// </summary>
    [ComVisible(true)]
    public class DBTable
    {
        //ArrayList for each column
        private ArrayList[] m_ColList;

        /*
         * @param reader IDataReader or derived class
         */
        public DBTable(IDataReader reader)
        {
            m_ColList = new ArrayList[reader.FieldCount];
            for (int i = 0; i < m_ColList.Length; ++i)
                m_ColList[i] = new ArrayList();

            // Reads until Read returns false, so the reader ends past its last row, and the column
            // count comes from FieldCount.
            while (reader.Read())
                for (int j = 0; j < m_ColList.Length; ++j)
                    m_ColList[j].Add(reader.GetValue(j));
        }

        public DBTable(DataView view)
        {
            m_ColList = new ArrayList[view.Table.Columns.Count];
            for (int i = 0; i < m_ColList.Length; ++i)
                m_ColList[i] = new ArrayList();

            // Enumerating the view gives its rows in the view's filtered and sorted order, while
            // the column count comes from the underlying table.
            foreach (DataRowView viewRow in view)
                for (int j = 0; j < m_ColList.Length; ++j)
                    m_ColList[j].Add(viewRow[j]);
        }

        public DBTable(DataTable dtable)
        {
            m_ColList = new ArrayList[dtable.Columns.Count];
            for (int i = 0; i < m_ColList.Length; ++i)
                m_ColList[i] = new ArrayList();

            foreach (DataRow tableRow in dtable.Rows)
                for (int j = 0; j < m_ColList.Length; ++j)
                    m_ColList[j].Add(tableRow[j]);
        }

        // Get a column of data
        public double[] getCol(int c) {

            object[] objCol = m_ColList[c].ToArray();
            double[] result = new double[objCol.Length];
            for(int i = 0; i < objCol.Length; ++i) {
                if (objCol[i].GetType().Equals(typeof(System.DateTime)))
                    result[i] = Chart.CTime((System.DateTime)objCol[i]);
                else if (Convert.IsDBNull(objCol[i]))
                    result[i] = Chart.NoValue;
                else
                    result[i] = Convert.ToDouble(objCol[i]);
            }
            return result;
        }

        // Get a column of data
        public DateTime[] getColAsDateTime(int c) {

            object[] objCol = m_ColList[c].ToArray();
            DateTime[] result = new DateTime[objCol.Length];
            for (int i = 0; i < objCol.Length; ++i)
                if (Convert.IsDBNull(objCol[i]))
                    result[i] = DateTime.MinValue;
                else
                    result[i] = Convert.ToDateTime(objCol[i]);
            return result;
        }

        // Get a column of data
        public string[] getColAsString(int c) {

            object[] objCol = m_ColList[c].ToArray();
            string[] result = new string[objCol.Length];
            for (int i = 0; i < objCol.Length; ++i)
                result[i] = objCol[i].ToString();
            return result;
        }


        // Get a column of data
        public object[] getColAsObj(int c) {
            // ToArray returns a new array each call, holding the stored cell objects as they are.
            return m_ColList[c].ToArray();
        }
    }
}
