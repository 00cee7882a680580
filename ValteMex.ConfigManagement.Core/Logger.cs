using System;
using System.Reflection;

using ValteMex.Logging;

namespace ValteMex.ConfigManagement.Core
{
	public static class Logger
	{
		public enum Type
		{
			LogFatal,
			LogError,
			LogWarning,
			LogInformation,
			LogDebug
		}

		/// <summary>
		/// Logs messages using the logging framework
		/// </summary>
		/// <remarks>
		/// Logs messages using logtype objects available, The logger is intended to
		/// collect info about application flow.
		/// </remarks>
		/// <param name="LogMessageText">Message text</param>
		/// <param name="logType">Log Type</param>
		/// <param name="FromMethod">Method the message comes from</param>
		public static void LogMessage(string LogMessageText, Type logType, MethodBase FromMethod)
		{
			try
			{
				//build up the initial part of the message.
				string msg = "\t" + FromMethod.ReflectedType.Name + "\t" + FromMethod.Name + "\t" + LogMessageText ;

				// Switches on the enum name, so renaming a member silently stops that level from
				// logging.
				switch (logType.ToString())
				{
					case "LogFatal":
						log.Fatal(msg);
						break;
					case "LogError":
						log.Error(msg);
						break;
					case "LogWarning":
						log.Warn(msg);
						break;
					case "LogInformation":
						log.Info(msg);
						break;
					case "LogDebug":
						log.Debug(msg);
						break;
				}
			}
			catch(Exception ex)
			{
				log.Error("A logging error occured in framework: ", ex);
				// Failures are logged and then rethrown, so logging errors reach the caller.
				throw;
			}
		}
		private static readonly Log log = new Log();
	}
}
