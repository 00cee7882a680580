/*
 * Tests for the script task API, run from start to finish. Each test loads a script from text or
 * from a file and fills its arguments with quoted or unquoted text. It then compares the generated
 * configuration text with the expected lines, or checks the exact exception messages. A task must
 * be loaded before PopulateArguments will accept values. ExecuteScript can be called again on the
 * same task, and ClearAllArguments resets the values before a second set is supplied.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ValteMex.ConfigManagement.Core.Tasks;
using Xunit;

namespace Tasks.Tests
{
    public class AdvancedTaskTests
    {
        /// <summary>
        /// A single script that uses loops, foreach over an array argument, case-sensitive and
        /// case-insensitive string conditions, arithmetic, octet helpers, brace escaping and the
        /// pipe-prefixed cli text. A test on one script covers them all.
        /// </summary>
        const string Banner = @"/*
.CHANGE_TEMPLATE_DESCRIPTION
    VLANs and a banner
*/
Script Banner (int @First, int @Count, string @Host, string @Ip, string[] @Lines)
{
    // declarations
    int @i
    int @last = @First + @Count
    string @gw = SetOctet(@Ip, 4, '1')
    string @oct = GetOctet(@Ip, 4)
    cli {hostname @Host}
    cli {}
    for (@i = @First; @i < @last; @i++)
    {
        int @d = @i * 10
        cli {vlan (@i), name V@d}
    }
    Foreach (@l in @Lines) cli   banner motd @l
    IF (@Host startswith 'CORE') { cli {! core /} device} } else { cli {! edge} }
    if (@Host containsexact 'CORE') cli {! exact}
    if (@Host endswithexact 'sw1') { cli {!  ends   with sw1} }
    if (@Count * 2 - 1 == 5) cli {! math}
    cli {skipped @Host|ip default-gateway @gw octet @oct}
    cli end
}
";
        /// <summary>
        /// Joins the lines with the platform newline and adds a trailing newline, so the result
        /// matches ExecuteScript, which ends every emitted line with one.
        /// </summary>
        static string Lines(params string[] lines)
        {
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }

        static AdvancedTask LoadBanner()
        {
            var task = new AdvancedTask();
            task.LoadScript(Banner);
            return task;
        }

        [Fact]
        public void ScriptWithArgumentsReturnsConfigurationLines()
        {
            AdvancedTask task = LoadBanner();
            Assert.Equal(new[] { "@First int", "@Count int", "@Host string", "@Ip string", "@Lines string[]" },
                task.argumentList.Cast<TaskArgumentList>().Select(a => a.Name + " " + a.Type));
            // First=10 and Count=3 give @last=13, so the loop emits vlans 10 to 12 with @d set to
            // 100, 110 and 120. 3*2-1 equals 5, so "! math" appears.
            task.PopulateArguments("@First", "10");
            task.PopulateArguments("@Count", "3");
            task.PopulateArguments("@Host", "'core-sw1'");
            task.PopulateArguments("@Ip", "'10.1.2.3'");
            // Calling PopulateArguments twice for the array argument @Lines adds both values, and
            // foreach emits one banner line for each.
            task.PopulateArguments("@Lines", "'Authorized only'");
            task.PopulateArguments("@Lines", "'Second line'");
            // 'core-sw1' matches startswith 'CORE' but not containsexact 'CORE', so only the core
            // line appears. The "/}" escape gives a literal brace, and runs of spaces collapse.
            string expected = Lines("hostname core-sw1", "", "vlan (10), name V100", "vlan (11), name V110", "vlan (12), name V120",
                "banner motd Authorized only", "banner motd Second line", "! core } device", "! ends with sw1", "! math",
                "ip default-gateway 10.1.2.1 octet 3", "end");
            Assert.Equal(expected, task.ExecuteScript());
            // Running the script a second time must give the same text, so execution leaves the
            // argument values unchanged.
            Assert.Equal(expected, task.ExecuteScript());

            // The arguments are cleared first, otherwise @Lines would keep its earlier two values.
            // With Count=1, 1*2-1 is not 5, so no math line is expected.
            task.ClearAllArguments();
            task.PopulateArguments("@First", "1");
            task.PopulateArguments("@Count", "1");
            task.PopulateArguments("@Host", "'EDGE'");
            task.PopulateArguments("@Ip", "'192.168.0.9'");
            task.PopulateArguments("@Lines", "'x'");
            Assert.Equal(Lines("hostname EDGE", "", "vlan (1), name V10", "banner motd x", "! edge",
                "ip default-gateway 192.168.0.1 octet 9", "end"), task.ExecuteScript());
        }

        [Fact]
        public void PopulateArgumentsRejectsBadInput()
        {
            // A task with no loaded script has no argument list, so any population attempt fails.
            Assert.Equal("No arguments have been specified",
                Assert.Throws<Exception>(() => new AdvancedTask().PopulateArguments("@First", "1")).Message);
            AdvancedTask task = LoadBanner();
            Assert.Equal("No valid argument @Nope found.", Assert.Throws<Exception>(() => task.PopulateArguments("@Nope", "1")).Message);
            Assert.Equal("Cannot assign ten to @First it is not an integer.",
                Assert.Throws<Exception>(() => task.PopulateArguments("@First", "ten")).Message);
            // An unquoted value for a string argument is rejected. Only the start of the message
            // is checked.
            Assert.StartsWith("Cannot assign core to @Host it is not a string.",
                Assert.Throws<Exception>(() => task.PopulateArguments("@Host", "core")).Message);
            task.PopulateArguments("@First", "1");
            // A missing argument is reported as a returned "Error:" string, not as an exception.
            Assert.Equal("Error:No value specified for task argument @Count.", task.ExecuteScript());
        }

        [Fact]
        public void CreateStoresObjectInEntityVariable()
        {
            var task = new AdvancedTask();
            // Shows that create with constructor arguments and an initializer block, a property
            // update and an exec call work together. Only the cli line adds output.
            task.LoadScript("script Make (string @Name)\n{\n    Net.Nodes @n\n    @n = create Net.Nodes(Caption = @Name) { Location = 'lab' }\n" +
                "    @n.Location = @n.Location + '-2'\n    exec @n.Rename(newName = 'x')\n    cli {node @n.Caption at @n.Location.}\n}\n");
            task.PopulateArguments("@Name", "'sw9'");
            Assert.Equal(Lines("node sw9 at lab-2."), task.ExecuteScript());
        }

        [Fact]
        public void ParseErrorsAreRephrasedWithPosition()
        {
            var task = new AdvancedTask();
            string parser = Assert.Throws<Exception>(() => task.LoadScript("script Bad (int @a)\n{\n  foreach @x in @a) { }\n}\n")).Message;
            // The parser error is rewritten with a 1-based line and character position, and a CRLF
            // comes before the original message.
            Assert.Contains("Position: Line 3, Character 11\r\nError message: mismatched input '@' expecting '('", parser);
            // The '#' character fails in the lexer rather than the parser, and it gets the same
            // position format.
            string lexer = Assert.Throws<Exception>(() => task.LoadScript("script Bad (int @a)\n{\n  @a = 1 # 2\n}\n")).Message;
            Assert.StartsWith("An error occurred during script parsing.", lexer);
            Assert.Contains("Position: Line 3, Character 10", lexer);
            Assert.Equal("Variable not defined @link",
                Assert.Throws<Exception>(() => task.LoadScript("script Bad (int @a)\n{\n  @link = 1\n}\n")).Message);
        }

        [Fact]
        public void LoadsScriptFromTaskFile()
        {
            // A unique temp directory keeps parallel test runs apart. The finally block deletes
            // it.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string path = Path.Combine(dir, "backup.task");
            File.WriteAllText(path, "script FromFile (int @a, int @b)\r\n{\r\n    cli sum @a and @b\r\n    int @c = @a + @b\r\n    cli {=@c}\r\n" +
                "    if (@c > 41.5) cli {over 41.5}\r\n}\r\n");
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // German culture uses a comma as the decimal separator, so this checks that 41.5
                // is read regardless of the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                var task = new AdvancedTask();
                task.LoadScript(path);
                Assert.Equal(2, task.argumentList.Count);
                task.PopulateArguments("@a", "2");
                task.PopulateArguments("@b", "40");
                Assert.Equal(Lines("sum 2 and 40", "=42", "over 41.5"), task.ExecuteScript());
                // The task name comes from the file name without its extension, not from the
                // script's own name.
                Assert.Equal("backup", TaskLoader.LoadTaskFromFile(path).Name);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                Directory.Delete(dir, true);
            }
        }
    }
}
