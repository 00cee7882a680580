/*
 * Pulls template metadata out of a script's leading block comment: a script description, a
 * platform description, tags, and a description, label and display type for each parameter. Parse
 * takes the text up to the first comment close, splits it into lines and tests each line against
 * six dot-prefixed markers in turn. GetItemDetails gathers the lines after a marker up to the next
 * line starting with a dot or a comment close. It stores that text in a field or, for parameter
 * markers, passes it to AddParameter, which keys Parameter objects by the '@' name on the marker
 * line.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ConfigGenerator
{
	public class ParseHeader
	{
		public string ScriptDescription;
		public string PlatformDescription;
        /// <summary>
        /// Stays null until a tags marker with a non-empty body is parsed, since the constructor
        /// does not set it.
        /// </summary>
        public string tags;
		public Dictionary<string, Parameter> Parameters= new Dictionary<string, Parameter>() ;
		public ParseHeader()
		{
			ScriptDescription= "";
			PlatformDescription = "";
			Parameters.Clear();
		}
		public void Parse(string scriptText)
		{
            // Only Parameters is reset here; ScriptDescription, PlatformDescription and tags keep
            // values from an earlier call unless the new header sets them.
            Parameters.Clear();
            string script_header = findHeader(scriptText);
            if (script_header != string.Empty)
            {
                string[] lines = splitLines(script_header);
                for (int line = 0; line < lines.Length; line++)
                {
                    // The chain stops at the first marker that stores text; a marker with an empty
                    // body returns false, so the later checks still run on that line.
                    bool found = GetItemDetails(line, ".CHANGE_TEMPLATE_DESCRIPTION", lines);
                    if (!found) { found = GetItemDetails(line, ".CHANGE_TEMPLATE_TAGS", lines); }
                    if (!found) { found = GetItemDetails(line, ".PLATFORM_DESCRIPTION", lines); }
                    if (!found) { found = GetItemDetails(line, ".PARAMETER_DESCRIPTION", lines); }
                    if (!found) { found = GetItemDetails(line, ".PARAMETER_LABEL", lines); }
                    if (!found) { found = GetItemDetails(line, ".PARAMETER_DISPLAY_TYPE", lines); }
                }
            }
		}
        /// <summary>
        /// Returns true only when the line starts with item and something was stored; if
        /// findNextItem gives -1, the body stays empty and nothing is stored.
        /// </summary>
        private bool GetItemDetails(int currentLine,string item, string[] lines)
        {
            bool found = false;
            string description = string.Empty;
            string Trimmed_line = lines[currentLine].Trim();
            if (Trimmed_line.StartsWith(item))
            {
                // The body is every line between the marker and the next item, each trimmed and
                // joined with one space.
                int Next = findNextItem(currentLine, lines);
                if (Next != -1)
                {
                    for (int line = currentLine + 1; line < Next; line++)
                    {
                        description = (description + " " + lines[line].Trim()).Trim();
                    }
                }
            }
            if (description != string.Empty)
            {
                switch (item)
                {
                    case ".CHANGE_TEMPLATE_DESCRIPTION" :
                        this.ScriptDescription = description.Trim();
                        found = true;
                        break;
                    case ".PLATFORM_DESCRIPTION":
                        this.PlatformDescription = description.Trim();
                        found = true;
                        break;
                    case ".CHANGE_TEMPLATE_TAGS":
                        this.tags = description.Trim();
                        found = true;
                        break;
                    default:
                        // Any other item is a parameter marker; found then reflects whether the
                        // marker line held an '@' key.
                        found = this.AddParameter(description, currentLine, lines, item);
                        break;
                }
            }
            return found;
        }
        private bool AddParameter(String description, int currentLine, string[] lines, string item)
        {
            bool found = false;
            string desc = description.Trim();
            int at = lines[currentLine].IndexOf("@");
            if (at > -1)
            {
                // Example: ".PARAMETER_LABEL @Host" followed by "  Host name" and "  to use" gives
                // key "@Host" with Label "Host name to use".
                string Key = lines[currentLine].Substring(at).Trim();
                // A later marker for the same key updates only its own field, so label,
                // description and display type can come from separate blocks.
                if (Parameters.ContainsKey(Key))
                {
                    switch (item)
                    {
                        case ".PARAMETER_DESCRIPTION":
                            Parameters[Key].Description = desc;
                            break;
                        case ".PARAMETER_LABEL":
                            Parameters[Key].Label = desc;
                            break;
                        case ".PARAMETER_DISPLAY_TYPE":
                            Parameters[Key].DisplayType = desc;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Parameter parameter = new Parameter();
                    switch (item)
                    {
                        case ".PARAMETER_DESCRIPTION":
                            parameter.Description = desc;
                            break;
                        case ".PARAMETER_LABEL":
                            parameter.Label = desc;
                            break;
                        case ".PARAMETER_DISPLAY_TYPE":
                            parameter.DisplayType = desc;
                            break;
                        default:
                            break;
                    }
                    Parameters.Add(Key, parameter);
                }
                // Without an '@', nothing is added and Parse goes on to try the remaining markers
                // on this line.
                found = true;
            }
            else
            {
                found = false;
            }
            return found;
        }
		private static int findNextItem(int startline, string[] lines){
			int endline= -1;
			for (int line= startline + 1; line < lines.Length; line++)
			{
				try{
					if (lines[line].Trim().StartsWith(".") || lines[line].Trim().StartsWith("*/"))
					{
						endline = line;
						break;
					}
				}
				catch{}
			}
			return endline;
		}
        private static string findHeader(string scriptText)
        {
            int start = scriptText.IndexOf("/*");
            int end = scriptText.IndexOf("*/");

            string all_lower = scriptText.ToLower();
            int code = all_lower.IndexOf("script");
            if ((start != -1) && (end != -1) && (code != -1) && (start < code))
            {
                return scriptText.Substring(0, end + 2);
            }
            else
            {
                return string.Empty;
            }
        }
		public static string[] splitLines(string input)
		{
			
			//Splits on either line break: "\r\n" (Windows) or "\n" (a text box off Windows).
			Regex regex = new Regex("\r?\n");
			return regex.Split(input);
		}

	}
}
