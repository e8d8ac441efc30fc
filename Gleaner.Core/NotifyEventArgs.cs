/*
 * Event data carrying one text message; it starts empty, but the constructor replaces it, even
 * with null.
 */
using System;

namespace Gleaner.Core
{
    public class NotifyEventArgs:EventArgs
    {
        private string message = string.Empty;

        public NotifyEventArgs(string _message)
        {
            message = _message;
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
