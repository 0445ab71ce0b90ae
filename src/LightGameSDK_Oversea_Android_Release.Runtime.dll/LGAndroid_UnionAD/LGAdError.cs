/*
 * Error payload passed as event arguments: a numeric code and its message text.
 */
using System;
namespace FenvaDex.Union
{
    public class LGAdError : EventArgs
    {
        public long Code;
        public string Message;
    }
}
