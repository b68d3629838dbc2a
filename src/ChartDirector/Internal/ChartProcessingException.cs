/*
 * Declares an internal exception type derived from ApplicationException, with the three usual
 * constructors.
 */
using System;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
namespace ChartDirector.Internal
{
    internal class ChartProcessingException : System.ApplicationException
    {
        public ChartProcessingException ()
        {
        }
        public ChartProcessingException (string message) : base (message)
        {
        }
        /// <summary>
        /// Passing the inner exception keeps the original failure and its stack trace reachable
        /// through InnerException.
        /// </summary>
        public ChartProcessingException (string message, System.Exception innerException) : base (message, innerException)
        {
        }
    }
}
