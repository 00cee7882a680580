/*
 * Scans SWQL text left to right in one pass and records, for each token, the 1-based line and
 * column where it starts, for error messages. Whitespace and '--' comments are skipped. Names and
 * numbers are read greedily, quoted text is unescaped, and any other text must match the symbol
 * table. The list always ends with an End token. A bad character or an unclosed quote raises a
 * syntax error through the parser's Error helper.
 */
using System.Collections.Generic;
using System.Text;

namespace ValteMex.Data.SWQL
{
    internal enum TokenKind
    {
        Identifier,
        QuotedIdentifier,
        String,
        Integer,
        Decimal,
        Symbol,
        End
    }

    internal sealed class Token
    {
        public TokenKind Kind;
        public string Text;
        public int Line;
        public int Column;

        public override string ToString()
        {
            return Kind == TokenKind.End ? "end of query" : "'" + Text + "'";
        }
    }

    /// <summary>
    /// Splits SWQL text into tokens. Keywords are identifiers; [names] and 'strings' come unquoted.
    /// </summary>
    internal static class SwqlLexer
    {
        /// <summary>
        /// Two-character operators come before their one-character prefixes because the first match
        /// wins, so "&lt;=" is one token rather than "&lt;" followed by "=".
        /// </summary>
        private static readonly string[] symbols = { "<=", ">=", "<>", "!=", "<", ">", "=", "+", "-", "*", "/", "(", ")", ",", ".", ";", "~" };

        public static List<Token> Tokenize(string text)
        {
            List<Token> tokens = new List<Token>();
            int pos = 0, line = 1, lineStart = 0;
            while (true)
            {
                // A '--' pair starts a comment running up to, but not over, the newline. The
                // whitespace branch then consumes that newline and advances line and lineStart, so
                // '--' is never read as two minus symbols.
                while (pos < text.Length && (char.IsWhiteSpace(text[pos]) || (text[pos] == '-' && pos + 1 < text.Length && text[pos + 1] == '-')))
                {
                    if (text[pos] == '-')
                    {
                        while (pos < text.Length && text[pos] != '\n')
                        {
                            pos++;
                        }
                        continue;
                    }
                    if (text[pos] == '\n')
                    {
                        line++;
                        lineStart = pos + 1;
                    }
                    pos++;
                }

                // The token is added before its kind is known, so the End token also carries the
                // position where input ran out.
                Token token = new Token { Line = line, Column = pos - lineStart + 1 };
                tokens.Add(token);
                if (pos >= text.Length)
                {
                    token.Kind = TokenKind.End;
                    token.Text = string.Empty;
                    return tokens;
                }

                char c = text[pos];
                int start = pos;
                if (char.IsLetter(c) || c == '_')
                {
                    while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
                    {
                        pos++;
                    }
                    token.Kind = TokenKind.Identifier;
                    token.Text = text.Substring(start, pos - start);
                }
                else if (char.IsDigit(c))
                {
                    token.Kind = TokenKind.Integer;
                    while (pos < text.Length && char.IsDigit(text[pos]))
                    {
                        pos++;
                    }
                    // A dot joins the number only when a digit follows it: 1.5 is Decimal, while
                    // in 1.x the dot is left as a symbol. Exponents are not read.
                    if (pos + 1 < text.Length && text[pos] == '.' && char.IsDigit(text[pos + 1]))
                    {
                        token.Kind = TokenKind.Decimal;
                        pos++;
                        while (pos < text.Length && char.IsDigit(text[pos]))
                        {
                            pos++;
                        }
                    }
                    token.Text = text.Substring(start, pos - start);
                }
                else if (c == '\'' || c == '[')
                {
                    // Doubling the closing character escapes it: 'it''s' yields it's and [a]]b]
                    // yields a]b. Newlines inside quotes still count toward line numbers, and an
                    // unclosed quote reports the token's start position.
                    char close = c == '[' ? ']' : '\'';
                    token.Kind = c == '[' ? TokenKind.QuotedIdentifier : TokenKind.String;
                    StringBuilder value = new StringBuilder();
                    pos++;
                    while (true)
                    {
                        if (pos >= text.Length)
                        {
                            throw SwqlParser.Error(token, c == '[' ? "unterminated [name]" : "unterminated string literal");
                        }
                        if (text[pos] == close)
                        {
                            if (pos + 1 < text.Length && text[pos + 1] == close)
                            {
                                pos++;
                            }
                            else
                            {
                                pos++;
                                break;
                            }
                        }
                        else if (text[pos] == '\n')
                        {
                            line++;
                            lineStart = pos + 1;
                        }
                        value.Append(text[pos]);
                        pos++;
                    }
                    token.Text = value.ToString();
                }
                else
                {
                    // Symbols are tried in table order and the first prefix match wins; a
                    // character that matches none is an error.
                    token.Kind = TokenKind.Symbol;
                    foreach (string symbol in symbols)
                    {
                        if (string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) == 0)
                        {
                            token.Text = symbol;
                            break;
                        }
                    }
                    if (token.Text == null)
                    {
                        throw SwqlParser.Error(token, "unexpected character '" + c + "'");
                    }
                    pos += token.Text.Length;
                }
            }
        }
    }
}
