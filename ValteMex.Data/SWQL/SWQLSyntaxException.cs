/*
 * Raised for malformed SWQL text, with line and column in its message.
 */
using System;

namespace ValteMex.Data.SWQL
{
    [Serializable]
    public class SWQLSyntaxException : Exception
    {
        public SWQLSyntaxException(string message)
            : base(message)
        {
        }
    }
}
