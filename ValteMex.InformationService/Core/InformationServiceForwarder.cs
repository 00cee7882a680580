/*
 * Implements the information service contract by relaying each call to a forwarder plugin named in
 * the first configured service element. The constructor creates the forwarder once, by reflection.
 * Each call then takes the caller's security context, gets a disposable proxy context from the
 * forwarder, sends the request through its proxy and disposes the context on return. XML query
 * replies are wrapped so that their result element is written out only when the result is
 * serialized.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.XPath;
using ValteMex.Common.Diagnostics;
using ValteMex.InformationService.Addons.Forwarder;
using ValteMex.InformationService.Configuration;
using ValteMex.InformationService.Serialization;
using ValteMex.Logging;

namespace ValteMex.InformationService.Core
{
	/// <summary>
	/// One instance serves every call, and calls may run at the same time, so all threads share the
	/// forwarder field, which is only set during construction.
	/// </summary>
	[ServiceBehavior(Name = "InformationService", IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	internal class InformationServiceForwarder : IInformationService
	{
		private static readonly Log _Log = new Log();
		private readonly ServiceElement _serviceElement;
		private IInformationServiceForwarder _forwarder;

		public InformationServiceForwarder()
		{
			var informationService = (InformationServiceSettings)ConfigurationManager.GetSection("informationService");
			// First throws InvalidOperationException when no service is configured; any further
			// services are ignored.
			_serviceElement = informationService.Services.First();
			EnsureForwarderExists();
		}

		public byte[] Query(string query, QueryOptions options)
		{
			if (query == null)
				throw new ArgumentNullException("query");
			if (options == null)
				throw new ArgumentNullException("options");

			var securityContext = ServiceSecurityContext.Current;

			using (var proxyContext = _forwarder.GetForwardingProxyContext(securityContext))
			{
				if (proxyContext == null)
				{
					_Log.Error("Forwarding provider was unable to provide a proxyContext.");
					throw new Exception("Forwarding provider was unable to provide a proxyContext.");
				}

				return proxyContext.Proxy.Query(query, ConvertOptions(options));
			}
		}

		public XmlQueryResultFormatter Query(string queryString)
		{
			if (queryString == null)
				throw new ArgumentNullException("query");
            
			var securityContext = ServiceSecurityContext.Current;

			using (var proxyContext = _forwarder.GetForwardingProxyContext(securityContext))
			{
				if (proxyContext == null)
				{
					_Log.Error("Forwarding provider was unable to provide a proxyContext.");
					throw new Exception("Forwarding provider was unable to provide a proxyContext.");
				}

				// The reply is kept as a raw message; its body is read only when OnSerialize runs
				// on the adapter.
				Message data = proxyContext.Proxy.Query(new QueryXmlRequest(queryString));

				var messageAdapter = new MessageAdapter(data);
				return new XmlQueryResultFormatter(messageAdapter);
			}
		}

		/// <summary>
		/// Invokes the specified verb on the specified entity.
		/// </summary>
		/// <param name="entity">The entity on which to invoke the verb.</param>
		/// <param name="verb">The verb to invoke.</param>
		/// <param name="parameters">The parameters to pass to the verb.</param>
		/// <returns>The return value of the verb.</returns>
		public XmlElement Invoke(string entity, string verb, params XmlElement[] parameters)
		{
			if (entity == null)
				throw new ArgumentNullException("Entity must not be null");
			if (verb == null)
				throw new ArgumentNullException("Verb must not be null");
			if (parameters == null)
				throw new ArgumentNullException("Verb Execution requires an array of parameters");

			var securityContext = ServiceSecurityContext.Current;

			using (var proxyContext = _forwarder.GetForwardingProxyContext(securityContext))
			{
				if (proxyContext == null)
				{
					_Log.Error("Forwarding provider was unable to provide a proxyContext.");
					throw new Exception("Forwarding provider was unable to provide a proxyContext.");
				}

				return proxyContext.Proxy.Invoke(entity, verb, parameters);
			}
		}

		/// <summary>
		/// Defers reading the forwarded reply until serialization; a WCF Message body can be
		/// written only once, so OnSerialize can succeed only once per adapter.
		/// </summary>
		private class MessageAdapter : ISerializationCallback
		{
			private readonly Message _Message;

			public MessageAdapter(Message message)
			{
				_Message = message;
			}

			public void OnSerialize(XmlWriter writer)
			{
				var doc = new XmlDocument();

				using (var contents = doc.CreateNavigator().AppendChild())
				{
					_Message.WriteBody(contents);
				}

				// strip off the body, QueryXmlResponse, and QueryXmlResult elements (WriteBody writes no envelope)
				// this will give us access to the content of the "queryResult" element
				XPathNavigator mainBody = doc.CreateNavigator().SelectSingleNode("/*/*/*/*");

				// A reply with fewer than four levels of nested elements has no match, and this is
				// logged and thrown.
				if (mainBody == null)
				{
					var exceptionMessage = @"Unable to find the XPath, Body/QueryXmlResponse/QueryXmlResult/queryResult, in the returned forwarded message.";
					_Log.Error(exceptionMessage);
					throw new Exception(exceptionMessage);
				}

				else
				{
					// SelectSingleNode returns only the first element at that depth in document
					// order; WriteNode copies it, with its own tag, attributes and descendants,
					// into the caller's writer.
					var sub = mainBody.ReadSubtree();
					writer.WriteNode(sub, true);
				}
			}
		}

		/// <summary>
		/// Ensures that <see cref="_forwarder"/> has been instantiated based on the current <see cref="_serviceElement"/> configuration.  
		/// </summary>
		/// <exception cref="ArgumentException">Raised if the forwarder type specified in the configuration 
		/// can't be loaded, or doesn't inherit from <see cref="IInformationServiceForwarder"/>.</exception>
		void EnsureForwarderExists()
		{

			if (_forwarder != null)
			{
				return;
			}

			// get our forwarder
			string forwarderTypeName = _serviceElement.Forwarder;

			// An empty or missing forwarder setting leaves _forwarder null without raising an
			// error.
			if (String.IsNullOrEmpty(forwarderTypeName))
			{
				return;
			}

			// Without an assembly-qualified name, Type.GetType searches only the calling assembly
			// and mscorlib, and returns null rather than throwing when nothing is found.
			var type = System.Type.GetType(forwarderTypeName);

			if (type == null)
			{
				throw new ArgumentException("Unable to load forwarder with the type name, " + forwarderTypeName);
			}

			// The type needs a public parameterless constructor; a type that loads but does not
			// implement IInformationServiceForwarder yields null from the as cast and is rejected
			// below.
			var forwarder = Activator.CreateInstance(type) as IInformationServiceForwarder;
			if (forwarder != null)
			{
				_forwarder = forwarder;
			}
			else
			{
				throw new ArgumentException("The forwarder of type, " + forwarderTypeName + ", does not inherit IInformationServiceForwarder.");
			}
		}
		
		private Addons.Forwarder.QueryOptions ConvertOptions(Core.QueryOptions options)
		{
			// Maps by member name, not by numeric value: for example, DataTable becomes the string
			// "DataTable" and is parsed into the forwarder enum's DataTable member; a name missing
			// there makes Enum.Parse throw.
			string converted = Enum.GetName(typeof(QueryOutputFormat), options.OutputFormat);
			var format = (Addons.Forwarder.QueryOutputFormat)Enum.Parse(typeof(Addons.Forwarder.QueryOutputFormat), converted);
			return new Addons.Forwarder.QueryOptions(format);
		}

	}
}
