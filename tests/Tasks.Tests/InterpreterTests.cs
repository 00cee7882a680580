/*
 * Tests the interpreter directly, without AdvancedTask. A script is parsed with TaskLoader, and a
 * static function class is registered. Parameters are set through SetParameter, and the output is
 * generated twice to confirm it repeats. The same test also checks that function registration
 * rejects some types, and it checks operator precedence in parsed expressions.
 */
using System;
using ValteMex.ConfigManagement.Core;
using ValteMex.ConfigManagement.Core.Tasks;
using ValteMex.ConfigManagement.Core.Tasks.AST;
using Xunit;

namespace Tasks.Tests
{
    /// <summary>
    /// Registered with AddFunctions so that scripts can call Upper by name.
    /// </summary>
    public static class ExtraFunctions
    {
        public static string Upper(string text) { return text.ToUpperInvariant(); }
    }

    /// <summary>
    /// Holds only an instance method, and the test expects AddFunctions to reject it.
    /// </summary>
    public class NoFunctions
    {
        public void Instance() { }
    }

    public class InterpreterTests
    {
        [Fact]
        public void EntityListArgumentAndExtraFunctions()
        {
            Task script = TaskLoader.LoadTask("script Node (Net.Nodes @Node, int[] @Ports)\n{\n    int @intNext = 0\n" +
                "    @Node.Caption = Upper(@Node.Caption)\n    exec @Node.Reboot(delay = 5)\n    foreach (@index in @Ports)\n    {\n" +
                "        @intNext = @index + 1\n        cli {port @Node.Caption/@index next @intNext}\n    }\n" +
                "    string @site = @Node.Location + 'lab'\n    if (@Node.Caption == @Node.Location) { cli {same} } else { cli {site @site @Node.Location} }\n}\n");
            // The printed form of the task includes declared variables with their type and initial
            // value.
            Assert.Contains("@intNext int = 0", script.ToString());
            var interpreter = new TaskInterpreter { Task = script };
            interpreter.AddFunctions(typeof(ExtraFunctions));
            var node = new ManagementObject("Net.Nodes");
            node.Properties.Add(new PropertyData("Caption", PropertyType.String, false) { Value = "sw1" });
            node.Properties.Add(new PropertyData("Location", PropertyType.String, false));
            interpreter.SetParameter("@Node", node, false);
            // Passing true adds each value to the list parameter, so @Ports becomes 1 and then 2.
            interpreter.SetParameter("@Ports", 1, true);
            interpreter.SetParameter("@Ports", 2, true);
            // Upper turns the caption into SW1. Location was never set, so @site is just "lab".
            // Caption and Location differ, so the else branch runs.
            string expected = "port SW1/1 next 2" + Environment.NewLine + "port SW1/2 next 3" + Environment.NewLine + "site lab" + Environment.NewLine;
            Assert.Equal(expected, interpreter.CreateTaskConfiguration());
            Assert.Equal(expected, interpreter.CreateTaskConfiguration());
            // Registering the built-in function class again throws, and so does registering a
            // class with no static functions.
            Assert.Throws<InvalidOperationException>(() => interpreter.AddFunctions(typeof(BuiltinFunctions)));
            Assert.Throws<InvalidOperationException>(() => interpreter.AddFunctions(typeof(NoFunctions)));
            // Multiplication binds more tightly than addition.
            Assert.Equal("(@a Plus (2 Mult 3))", TaskLoader.ParseExpression("@a + 2 * 3").ToString());
        }
    }
}
