/*
 * Character stream for the ANTLR lexer that reports every lookahead character in lowercase, so
 * grammar rules written in lowercase match input in any case.
 */
using Antlr.Runtime;

namespace ValteMex.ConfigManagement.Core.Tasks.Grammar
{
    public class CaseInsensitiveStringStream : ANTLRStringStream
    {
        /// <summary>
        /// The constructors only forward to ANTLRStringStream; all case handling happens in LA.
        /// </summary>
        public CaseInsensitiveStringStream(char[] data, int numberOfActualCharsInArray)
            : base(data, numberOfActualCharsInArray)
        {
        }

        public CaseInsensitiveStringStream()
        {
        }

        public CaseInsensitiveStringStream(string input)
            : base(input)
        {
        }

        /// <summary>
        /// Reads a character relative to the current position p. LA(1) is the current character,
        /// positive offsets look ahead and negative ones look behind; any offset past the end of
        /// the input returns EndOfFile.
        /// </summary>
        public override int LA(int i)
        {
            if (i == 0)
            {
                return 0; // undefined
            }
            if (i < 0)
            {
                // With p = 3, LA(-1) becomes i = 0 and reads data[2], the character just before
                // the current one, while LA(1) reads data[3].
                i++; // e.g., translate LA(-1) to use offset i=0; then data[p+0-1]
                if ((p + i - 1) < 0)
                {
                    return CharStreamConstants.EndOfFile; // invalid; no char before first char
                }
            }

            if ((p + i - 1) >= n)
            {
                return CharStreamConstants.EndOfFile;
            }
            // Only the value given to the lexer is lowered; the data array itself keeps the
            // original case.
            return char.ToLowerInvariant(data[p + i - 1]);
        }
    }
}
