using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using ValteMex.InformationService.Contract2;

using ValteMex.ConfigManagement.Core.Tasks.AST;
using ValteMex.ConfigManagement.Core.Tasks.Lexer;
using ValteMex.ConfigManagement.Core.Tasks.Parser;
using System.Collections.Generic;


namespace ValteMex.ConfigManagement.Core.Tasks
{
	/// <summary>
	/// The fixed Guid and ProgId are the COM identity, so changing either breaks registered
	/// clients.
	/// </summary>
	[Guid("717AE286-50FB-4f8b-A5ED-02DD1F717689")]
	[ProgId("ValteMex.ConfigManagement.Core.Tasks.AdvancedTask")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AdvancedTask : _AdvancedTask
	{
		#region Variables

		/// <summary>
		/// These statics are shared by every instance, so setting credentials on one task changes
		/// them for all.
		/// </summary>
		public static string _Username;

		public static string _Password;

        public static string _DynamicEndpoint;

        public static IInformationService _SWISInprocService;

        /// <summary>
        /// Stays null until LoadScript succeeds; methods that use it check it or assume a script
        /// was loaded.
        /// </summary>
        private TaskInterpreter interpreter;
        private Task advTask;
		private EntityPopulate EntityPopulate = new EntityPopulate();
		#endregion

        /// <summary>
        /// Hidden from COM; COM clients read the list through the explicit _AdvancedTask member
        /// instead.
        /// </summary>
        [ComVisible(false)]
		public ArrayList argumentList
		{
			get { return this._argumentList; }
            set { this._argumentList = value; }
		}

        [ComVisible(false)]
		public string Username
		{
			get { return _Username; }
			set { _Username = value; }
		}

        [ComVisible(false)]
		public string Password
        {
           get { return _Password; }
            set { _Password = value; }
		}

        [ComVisible(false)]
		public string DynamicEndpoint
		{
			get { return _DynamicEndpoint; }
			set { _DynamicEndpoint = value; }
		}

        [ComVisible(false)]
        public IInformationService SWISInprocService
        {
            get { return _SWISInprocService; }
            set { _SWISInprocService = value; }
        }

        private ArrayList _argumentList = new ArrayList();
		#region public void AdvancedTask()
		public AdvancedTask()
		{
			Logger.LogMessage("Creating new instance of Task() object", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
			//Creating the new AST task
			advTask = new Task();
			DynamicEndpoint = "";
		}

		//Public Overloaded Constructors
		public AdvancedTask(string conUsername, string conPassword)
		{
			this.Username = conUsername;
			this.Password = conPassword;
			Logger.LogMessage("Creating new (overloaded) instance of Task() object", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
			//Creating the new AST task
			advTask = new Task();

			DynamicEndpoint = "";
		}
		#endregion

        #region ArrayList _AdvancedTask.argumentList
        ArrayList _AdvancedTask.argumentList
        {
            get { return this.argumentList; }
        }
        #endregion

        #region public void LoadScript(string scriptString)
		//Load only once per object
		public void LoadScript(string scriptString)
		{
            try
            {
                //Load the task file script into memory
                if (Right(scriptString, 5) == ".task")
                {
                    Logger.LogMessage("Loading task from file", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                    advTask = TaskLoader.LoadTaskFromFile(scriptString);
                }
                else
                {
                    Logger.LogMessage("Loading task from script window", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                    advTask = TaskLoader.LoadTask(scriptString);
                }

                Logger.LogMessage("Creating new instance of TaskInterpreter() object", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                //Init the interpreter object
                interpreter = new TaskInterpreter();
                //Set interpreter task object to AST task object
                interpreter.Task = this.advTask;

                //Clear the .NET arraylist object if another script has already been loaded before this one.
                Logger.LogMessage("Initializing arguments list", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                // Clearing first stops arguments from a previously loaded script from lingering.
                argumentList.Clear();

                //Get the specified literal arguments and populate the .NET arraylist object
                Logger.LogMessage("Getting task arguments", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());
                // Only names and type names are listed; values are set later through
                // PopulateArguments.
                foreach (ArgumentSpec aSpec in interpreter.Task.ArgumentSpecs)
                {
                    TaskArgumentList paramVal = new TaskArgumentList();
                    paramVal.Name = aSpec.ArgumentName;
                    paramVal.Type = aSpec.TypeName;
                    argumentList.Add(paramVal);
                }
            }
            catch (Exception ex)
            {
                string resultMessage;

                // Parser errors that carry a position are rethrown with readable wording; anything
                // else is rethrown unchanged.
                if ((resultMessage = this.rePhraseAntlrError(ex.Message)) != "")
                    throw new Exception(resultMessage);
                else
                    throw ex;
            }
		}

        #endregion

        #region private static string Right(string param, int length)
        /// <summary>
        /// Returns the last length characters, or the whole string when it is shorter than length.
        /// </summary>
        private static string Right(string param, int length)
		{
			return param.Length < length ? param : param.Substring(param.Length - length, length);
		}
        #endregion

        #region public void PopulateArguments(string argKey, string argValue)
		//You must pass the actual task argument name (key) and value as simple strings
		//For coded list items pass the numerical value as a string
        public void PopulateArguments(string argKey, string argValue)
        {
            // This check runs before any script is loaded, so advTask must not be null; the
            // constructors guarantee that.
            if (advTask.ArgumentSpecs.Count == 0)
            {
                Logger.LogMessage("No arguments have been specified", Logger.Type.LogError, System.Reflection.MethodBase.GetCurrentMethod());
                throw new Exception("No arguments have been specified");
            }

            string _arType = "";

            if (argValue == null)
            {
                Logger.LogMessage("No valid value passed", Logger.Type.LogError, System.Reflection.MethodBase.GetCurrentMethod());
                throw new Exception("No valid value passed");
            }

			Logger.LogMessage("Populating arguments list with values", Logger.Type.LogDebug, System.Reflection.MethodBase.GetCurrentMethod());

            //We need to get the type of the argument from the specified argument collection
            foreach (ArgumentSpec aSpec in interpreter.Task.ArgumentSpecs)
            {
                if (aSpec.ArgumentName == argKey)
                {
                    _arType = aSpec.TypeName;
                    break;
                }
            }

			//Make sure we found the argument in the script first
            if (_arType == "")
            {
                Logger.LogMessage("No valid argument " + argKey + " found.", Logger.Type.LogError,
                                  MethodBase.GetCurrentMethod());
                throw new Exception("No valid argument " + argKey + " found.");
            }

			//Check if the type is an array and store the bool result
			string _compareType = _arType.ToLower();
			// Array types use a trailing "[]", which is stripped from _arType (for example
			// "Node[]" becomes "Node") but kept in _compareType.
			var isArray = _compareType.Contains("[]");

			//Remove the array bracets for checking numeric data
			if (isArray)
				_arType = _arType.Substring(0, _arType.Length - 2);

			// Matching on the lower-cased name means "Int" and "STRING" take the numeric and
			// string paths, while every other name is treated as an entity type.
			switch (_compareType)
			{
				case "int":
				case "int[]":

					try
					{
						// This call only validates the value; the parsed number is passed to the
						// interpreter below.
						Convert.ToInt32(argValue);
					}
					catch
					{
						throw new Exception(string.Format("Cannot assign {0} to {1} it is not an integer.", argValue, argKey));
					}

					try
					{
						if (interpreter != null)
						{
							if (_compareType == "int")
								interpreter.SetParameter(argKey, Convert.ToInt32(argValue));
							else
								interpreter.SetParameter(argKey, Convert.ToInt32(argValue), isArray);
						}
						else
						{
							Logger.LogMessage("No valid " + _arType + " interpreter found",
											  Logger.Type.LogError, MethodBase.GetCurrentMethod());
							throw new Exception("No valid " + _arType + " interpreter found.");
						}
					}
					catch (Exception ex)
					{
						Logger.LogMessage(ex.Message, Logger.Type.LogError, MethodBase.GetCurrentMethod());
						throw ex;
					}

					break;
				case "string":
				case "string[]":

					//Need to check if the string starts and ends with a single quote
					if (!argValue.StartsWith("'") || !argValue.EndsWith("'"))
						throw new Exception(string.Format("Cannot assign {0} to {1} it is not a string. It must be wrapped in single quotes.", argValue, argKey));

					//Remove the single quotes surrounding the value
					argValue = argValue.Substring(1, argValue.Length - 2);

					try
					{
						if (interpreter != null)
						{

							if (_compareType == "string")
								interpreter.SetParameter(argKey, argValue);
							else
								interpreter.SetParameter(argKey, argValue, isArray);
						}
						else
						{
							Logger.LogMessage("No valid " + _arType + " interpreter found",
											  Logger.Type.LogError, MethodBase.GetCurrentMethod());
							throw new Exception("No valid " + _arType + " interpreter found.");
						}
					}
					catch (Exception ex)
					{
						Logger.LogMessage(ex.Message, Logger.Type.LogError, MethodBase.GetCurrentMethod());
						throw ex;
					}

					break;
				default:

					//Any other type is an entity type, the entity is looked up from the passed value
					try
					{
						if (interpreter != null)
						{
							// The entity lookup uses the type name without its brackets, and the
							// selected entity becomes the parameter value.
							this.EntityPopulate.EntityName = _arType;

							this.EntityPopulate.PopulateEntity(argValue);

							// The array flag is passed even for single entities, in which case it
							// is false.
							interpreter.SetParameter(argKey, this.EntityPopulate.SelectedEntity, isArray);
						}
						else
						{
							Logger.LogMessage("No valid " + _arType + " interpreter found", Logger.Type.LogError, MethodBase.GetCurrentMethod());
							throw new Exception("No valid " + _arType + " interpreter found.");
						}
					}
					catch (Exception ex)
					{
						Logger.LogMessage(ex.Message, Logger.Type.LogError, MethodBase.GetCurrentMethod());
						throw ex;
					}

					break;
			}
        }
        #endregion

        #region public void ClearAllArguments()
		public void ClearAllArguments()
		{
            try
            {
                if (interpreter != null)
                		interpreter.ClearAllParameters();
            }
            catch (Exception ex)
            {
                Logger.LogMessage(ex.Message, Logger.Type.LogError, System.Reflection.MethodBase.GetCurrentMethod());
                throw ex;
            }
            
            
		}
		#endregion

        #region public string ExecuteScript()
        //Returns the entire script result as a XML string
		public string ExecuteScript()
		{
			// A missing script gives an error string rather than an exception, so COM callers must
			// inspect the returned text.
			if (advTask.Statements.Count == 0)
			{
				Logger.LogMessage("No task statements found", Logger.Type.LogError, System.Reflection.MethodBase.GetCurrentMethod());
                return "Error: No task statements found";
			}

            // Argument specs that were not listed when the script loaded are dropped before the
            // interpreter runs.
            ClearNonArgumnets();

            try
			{
				return interpreter.CreateTaskConfiguration();
			}
			catch (Exception ex)
			{
			    string message = ex.Message;
			    // Reflection wraps failures in a TargetInvocationException, so the inner message
			    // is appended to keep the real cause.
			    if (ex.Message == "Exception has been thrown by the target of an invocation." && ex.InnerException != null)
			    {
			        message = message + " : " + ex.InnerException.Message;
			    }
                
                Logger.LogMessage(message, Logger.Type.LogError, System.Reflection.MethodBase.GetCurrentMethod());
                return "Error:" + message;
			}
		}

        public void ClearNonArgumnets()
        {
            // A scratch Task is used only as a container for the specs to remove; removal happens
            // in a second pass so the list is not changed while it is enumerated.
            var specsToRemove = new Task();

            #region We need to figure out which argument specs we can remove
            foreach (ArgumentSpec aSpec in interpreter.Task.ArgumentSpecs)
            {
                bool found = false;
                foreach (TaskArgumentList taskArg in argumentList)
                {
                    if (taskArg.Name == aSpec.ArgumentName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    specsToRemove.ArgumentSpecs.Add(aSpec);
                }
            }
            #endregion

            #region Then remove the argument specs
            foreach(ArgumentSpec arg in specsToRemove.ArgumentSpecs)
            {
                interpreter.Task.ArgumentSpecs.Remove(arg);
            }
            #endregion
        }
        #endregion

        #region public string rePhraseAntlrError(string errorMessage)
		/// <summary>
		/// Returns an empty string when the message has no "line" position pattern, and callers use
		/// that empty result to mean the message should be left as it is.
		/// </summary>
		public string rePhraseAntlrError(string errorMessage)
		{
            string positionPattern = @"^line \d+:\d+:";

		     MatchCollection positionMatches = Regex.Matches(errorMessage, positionPattern);

		     if (positionMatches.Count > 0)
             {
                 int intSeperatorPos = 0;

                 //Get the line number
                 intSeperatorPos = errorMessage.IndexOf(":");
                 // "line 3:14 msg" becomes "Position: Line 3", and the next step adds ", Character
                 // 15", because the column is shifted by one.
                 string resultString = "Position: " + errorMessage.Substring(0,1).Trim().ToUpper() + errorMessage.Substring(1, intSeperatorPos - 1).Trim().ToLower();

                 Console.WriteLine(resultString);

                 //Remove line number from error message
                 errorMessage = errorMessage.Substring(intSeperatorPos + 1).Trim(); 
                 intSeperatorPos = errorMessage.IndexOf(":");

                 //Get the position in the line where the error occured
                 resultString = resultString + ", Character " + (Convert.ToInt32(errorMessage.Substring(0, intSeperatorPos).Trim()) + 1) + "\r\n";

                 //Remove position number from error message
                 errorMessage = errorMessage.Substring(intSeperatorPos + 1).Trim();
                 
                 Console.WriteLine(resultString);
                 
                 //Now here we can clean up the error message to make it more consumable

                 //There is a problem with the "task" reserved word it get translated to SCRIPT_START so we need
                 //to change the error message back to "task"
                 string match = "mismatched input.*expecting SCRIPT_START";

                 MatchCollection mc = Regex.Matches(errorMessage, match);
                 if (mc.Count > 0)
                 {
                     string pattern = "SCRIPT_START";
                 
                     var repError = new Regex(pattern);

                     errorMessage = repError.Replace(errorMessage, "SCRIPT keyword");
                
                     Console.WriteLine(errorMessage);
                 }

                 resultString = resultString + "Error message: " + errorMessage;

                 string returnMsg = "An error occurred during script parsing.\r\n\r\n" + resultString + "\r\n\r\nPlease check script syntax.";

                 return returnMsg;
             }
             
		     return "";
		}
        #endregion
    }
}
