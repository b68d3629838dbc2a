using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ChartDirector
{
    /// <summary>
    /// A class that contains the parameters associated with a Hot Spot click event.
    /// </summary>
    [ComVisible(true)]
    public class WebHotSpotEventArgs
    {
        //The attribute list as a hashtable
        private Hashtable attrs = new Hashtable();

        //Internal constructor
        internal WebHotSpotEventArgs(string attrStr) {

            //Parse the attributes and put them into the hash table.
            char[] s1 = { Convert.ToChar(0x1e) };
            // Each attribute is split on 0x1E, and only at its first '=', so the value may itself
            // contain '='; an entry with no '=' stores an empty value under the whole text.
            foreach (string attr in attrStr.Split(s1)) {
                char[] s2 = { '=' };
                string[] kw = attr.Split(s2, 2);
                string key = kw[0];
                string value = "";
                if (kw.Length > 1)
                    value = kw[1];

                // When a key repeats, the values are joined with 0x1F in the order they arrive
                // instead of being overwritten.
                if (attrs.ContainsKey(key))
                    attrs[key] = attrs[key] + "\x1F" + value;
                else
                    attrs[key] = value;
            }
        }

        /// <summary>
        /// The AttrValues as a Hashtable.
        /// </summary>
        public System.Collections.Hashtable AttrValues {

            // The live table is returned, so changes made by the caller are seen by the indexer.
            get { return attrs; }
        }

        /// <summary>
        /// Gets and sets the attribute values by attribute key indexing.
        /// </summary>
        public string this [string index] {
            get { return (string)attrs[index]; }
            set { attrs[index] = (string)value; }
        }
    }
}
