/*
 * Pairs a verb name with its method name and code-behind.
 */
namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class Verb
    {
        public string Name { get; set; }

        public string MethodName { get; set; }

        public string CodeBehind { get; set; }
    }
}
