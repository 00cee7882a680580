using System;
using System.Reflection;
using Antlr.Runtime;
using Antlr.Runtime.Tree;

using ValteMex.ConfigManagement.Core.Tasks.AST;
using ValteMex.ConfigManagement.Core.Tasks.Lexer;
using ValteMex.ConfigManagement.Core.Tasks.Parser;
using System.IO;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class TaskLoader
    {
		/// <summary>
		/// Lexes, parses into an ANTLR tree, then walks that tree into task AST nodes; failures are
		/// logged and rethrown.
		/// </summary>
		public static Task LoadTask(string taskScript)
		{
            try
            {
                //get the lexer first
                ConfigManagementTasksLexer lexer = new ConfigManagementTasksLexer(taskScript);
                //use the lexer to get 
                CommonTokenStream tokenLoad = new CommonTokenStream(lexer);

                //pass the stream of tokens to the ANTLR generated parser
                ConfigManagementTasksParser parser = new ConfigManagementTasksParser(tokenLoad);
                //get a tree back from parser rule response
                CommonTree abstractSyntaxTree = parser.task().Tree as CommonTree;

                // use tree back from parser in another parser that spits out independent AST nodes
                ConfigManagementTasksWalker walker = new ConfigManagementTasksWalker(new CommonTreeNodeStream(abstractSyntaxTree) { TokenStream = tokenLoad });

                //walk the whole langauge and react accordingly

                return walker.task();
            }
            catch (Exception ex)
            {
                Logger.LogMessage(ex.Message, Logger.Type.LogError, MethodBase.GetCurrentMethod());
                // Rethrowing the caught variable resets the stack trace to this method.
                throw ex;
            }
		}

		/// <summary>
		/// Same pipeline as LoadTask but starts at the expression rule, and nothing is logged on
		/// failure.
		/// </summary>
		public static Expression ParseExpression(string expressionString)
		{
			//get the lexer first
			ConfigManagementTasksLexer lexer = new ConfigManagementTasksLexer(expressionString);
			//use the lexer to get 
			CommonTokenStream tokenLoad = new CommonTokenStream(lexer);
        
			//pass the stream of tokens to the ANTLR generated parser
			ConfigManagementTasksParser parser = new ConfigManagementTasksParser(tokenLoad);
			//get a tree back from parser rule response
			CommonTree abstractSyntaxTree = parser.expressionStartRule().Tree as CommonTree;

			// use tree back from parser in another parser that spits out independent AST nodes
			ConfigManagementTasksWalker walker = new ConfigManagementTasksWalker(new CommonTreeNodeStream(abstractSyntaxTree) { TokenStream = tokenLoad });

			//walk the whole langauge and react accordingly
			return walker.expression();
		}

		/// <summary>
		/// The script text carries no task name, so the file name without its extension becomes the
		/// name, for example "backup.task" gives "backup".
		/// </summary>
		public static Task LoadTaskFromFile(string file)
		{
            Task t = LoadTask(File.ReadAllText(file));

			//Note we don't know the task name unless we get it from the outside like this.
            t.Name = Path.GetFileNameWithoutExtension(file);
            return t;
		}
    }
}
