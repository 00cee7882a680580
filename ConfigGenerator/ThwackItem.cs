using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ConfigGenerator
{
    /// <summary>
    /// One feed entry. _description keeps the text as given, _unformatted holds it HTML-decoded
    /// with tags removed and long lines wrapped, and _tooltip holds a version cut to MAX_LINES.
    /// </summary>
    public class ThwackItem
    {
        // So the tooltip does not look horrible,
        // we want to make sure the description is not endlessly long
        // going offscreen.
        // So lets only show 15 lines
        //
        private const int MAX_LINES = 15;

        private string _title = string.Empty;
        private string _link = string.Empty;
        private DateTime _pubDate = DateTime.MinValue;
        private string _author = string.Empty;
        private string _description = string.Empty;
        private string _unformatted = string.Empty;
        private string _tooltip = string.Empty;
        private string _downloads = string.Empty;
        private string _views = string.Empty;
        private string _enclosureUrl = string.Empty;
        private string _enclosureSize = string.Empty;
        /// <summary>
        /// -1 means no file id; GetFileID also returns -1 when it finds no digits.
        /// </summary>
        private int _fileID = -1;
        private string _tags = string.Empty;

        public ThwackItem()
        {
        }

        public ThwackItem(string title, string link, string pubDate, string author,
            string description, string downloads, string views, string enclosureUrl, string enclosureSize, string tags)
        {
            _title = title;
            _link = link;
            SetPublicationDateFromString(pubDate);
            _author = author;
            _description = description;
            _downloads = downloads;
            _views = views;
            _enclosureUrl = enclosureUrl;
            _enclosureSize = enclosureSize;
            _tags = tags;

            // Decoding runs before stripping, so encoded tags such as &lt;b&gt; become real tags
            // and are removed too. StripHTML then overwrites both _unformatted and _tooltip.
            _unformatted = HttpUtility.HtmlDecode(_description);
            StripHTML(_unformatted);

            // need to trap for when the description is blank
            if (_unformatted.Trim().Length <= 0)
            {
                // When nothing but whitespace is left after stripping, the title fills in for the
                // description, the plain text and the tooltip.
                _description = _title;
                _unformatted = _title;
                _tooltip = _title;
            }
        }

        internal void SetPublicationDateFromString(string s)
        {
            _pubDate = ConvertToDateTime(s);
        }

        private DateTime ConvertToDateTime(string s)
        {
            DateTime returnDateObj = DateTime.MinValue;
            // If parsing fails, the out value is DateTime.MinValue, so an unreadable date shows as
            // MinValue.
            DateTime.TryParse(s, out returnDateObj);
            return returnDateObj;
        }

        internal string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        internal string Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }

        internal DateTime PubDate
        {
            set
            {
                _pubDate = value;
            }
            get
            {
                return _pubDate;
            }
        }
        internal string Author
        {
            get
            {
                return _author;
            }
            set
            {
                _author = value;
            }
        }
        internal string Downloads
        {
            set
            {
                _downloads = value;
            }
            get
            {
                return _downloads;
            }
        }

        internal string Views
        {
            set
            {
                _views = value;
            }
            get
            {
                return _views;
            }
        }

        internal string EnclosureUrl
        {
            get { return _enclosureUrl; }
            set
            {
                _enclosureUrl = value;
            }
        }

        internal int FileID
        {
            set { _fileID = value; }
            get { return _fileID; }
        }

        internal string EnclosureSize
        {
            get { return _enclosureSize; }
            set { _enclosureSize = value; }
        }

        internal string tags
        {
            get { return _tags; }
            set { _tags = value; }
        }

        internal string Description
        {
            set
            {
                _description = value;
                // Same steps as the constructor. The blank fallback copies the current _title, so
                // set Title before Description.
                _unformatted = HttpUtility.HtmlDecode(_description);
                StripHTML(_unformatted);

                // need to trap for when the description is blank
                if (_unformatted.Trim().Length <= 0)
                {
                    _description = _title;
                    _unformatted = _title;
                    _tooltip = _title;
                }
            }
            get
            {
                return _description;
            }
        }

        internal string UnformattedDescription
        {
            get
            {
                return _unformatted;
            }
        }
        internal string Tooltip
        {
            get
            {
                // {0} is the newline. The result is the title, a blank line, then tab-aligned
                // Author, Date, Downloads and Size rows. The description is not part of this text.
                string format = "{1}{0}{0}Author:\t\t{2}{0}Date:\t\t{3}{0}Downloads:\t{4}\t{0}Size:\t\t{5}";
                return string.Format(format,
                    Environment.NewLine,
                    _title,
                    _author,
                    _pubDate,
                    _downloads,
                    _enclosureSize);
            }
        }

        // will be passed a thwack url like:
        // http://thwack.com/files/folders/21/106/download.aspx
        // and we need to return 106
        private int GetFileID(string input)
        {
            int fileid = -1;
            if (input != null)
            {
                // Lowercasing first lets the prefix and suffix match in any letter case. For
                // example, ".../folders/21/106/download.aspx" becomes "21/106", which does not
                // parse, so the digit scan below runs.
                string url = input.Trim().ToLower();

                url = url.Replace("http://thwack.com/files/folders/", string.Empty);
                url = url.Replace("/download.aspx", string.Empty);

                if (int.TryParse(url, out fileid))
                {
                    // we got exactly what we wanted
                    return fileid;
                }
                else
                {
                    // Any non-digit clears the collected digits, so only the last run of digits is
                    // kept: "21/106" gives 106. Input that ends in a non-digit leaves nothing, and
                    // the result is -1.
                    char[] letters = url.ToCharArray();
                    url = string.Empty;

                    foreach (char c in letters)
                    {
                        if (c <= '9' && c >= '0')
                        {
                            url = url + c;
                        }
                        else
                        {
                            url = string.Empty;
                        }
                    }

                    if (int.TryParse(url, out fileid))
                    {
                        return fileid;
                    }
                }
            }

            return -1;
        }

        // parses HTML input to get rid of all HTML tags,
        // normalizes the whitespace, and
        // sets the tooltip member variable to a pretty version of it
        private void StripHTML(string input)
        {
            // get rid of HTML tags
            string output = Regex.Replace(input, "<.*?>", string.Empty);

            // now let's ensure we have lines that aren't too long for the tooltip
            // we'll break the description into lines of about 60 characters
            StringBuilder sb = new StringBuilder();

            // GotSomething becomes true when we stop copying leading whitespace
            // characters over.  When this is true, we stop thinking about
            // lines that have lots of whitespace in them because that only pushes
            // more text existing on another line further down, increasing the size
            // of our tooltip to potentially super long.
            //
            // The reason this is in here is because a thwack submitter could
            // supply us text like (all on one line):
            //    "               Hello this is my text which is long."
            // And we'd want to cut the definition off at 60 characters, ignoring the
            // other 15 spaces (which would otherwise just be lopped off).
            bool GotSomething = false;

            // so we don't search our tooltip field too much.
            // it is already prescribed to be long winded.
            bool TooManyLines = false;

            // The tag pattern is non-greedy, so each tag is removed on its own and the text
            // between tags stays.
            char[] letters = output.ToCharArray();

            int lineLength = 0;
            int lines = 0;

            for (int i = 0; i < letters.Length; i++)
            {
                // by default we want to copy the character over to sb
                bool copyMe = true;

                // This counts every character, including leading spaces that are not copied.
                lineLength++;
                // A newline counts as a line only once visible text has started. Newlines before
                // that are dropped from the tooltip.
                if (letters[i] == '\n' && GotSomething != false)
                {
                    lines++;
                    lineLength = 0;
                }
                else if (letters[i] == '\n' && GotSomething == false)
                {
                    copyMe = false;
                }
                else if (letters[i] == ' ' && lineLength > 60 && GotSomething != false)
                {
                    // The space past column 60 is changed in letters itself, so _unformatted gets
                    // the same line breaks as the tooltip.
                    letters[i] = '\n';
                    lines++;
                    lineLength = 0;
                }
                else if (letters[i] == ' ' && GotSomething == false)
                {
                    copyMe = false;
                }
                else
                {
                    GotSomething = true;
                }

                if (TooManyLines == false)
                {
                    // only copy if we need to
                    if (copyMe)
                    {
                        if (lines < MAX_LINES)
                        {
                            sb.Append(letters[i]);
                        }
                        else
                        {
                            // looks like we've hit our magic MAX_LINES,
                            // so nothing more is copied into the tooltip
                            TooManyLines = true;
                        }
                    }
                }
            }

            // save our pretty tooltip
            _tooltip = sb.ToString();

            // last: we need to see if we actually had too many lines:
            // if that's the case, we need to augment this message with
            // ... at the end
            // to tell the user they need to go read it.
            if (TooManyLines)
            {
                // The trailing "..." on its own line marks the tooltip as cut short.
                _tooltip = _tooltip + System.Environment.NewLine + "...";
            }

            // finally, update our _unformatted variable
            _unformatted = new string(letters);
        }
    }

}
