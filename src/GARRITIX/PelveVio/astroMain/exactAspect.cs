/*
 * Holds an exact date and time paired with an aspect string; each of the two properties reads and
 * writes its own private field directly, with no checks or conversion.
 */
using System;

namespace GARRITIX.PelveVio.astroMain
{
    class exactAspect
    {
        private DateTime _ExactDatetime;
        private string _Aspect;

        public DateTime ExactDatetime
        {
            get
            {
                return this._ExactDatetime;
            }
            set
            {
                this._ExactDatetime = value;
            }
        }

        public string Aspect
        {
            get
            {
                return this._Aspect;
            }
            set
            {
                this._Aspect = value;
            }
        }
    }
}
