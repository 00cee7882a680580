/*
 * Carries one verb call through three steps that must run in order. UnpackageParameters turns XML
 * elements into typed arguments using the executor's parameter types, Invoke runs the executor's
 * method on the stored instance, and PackageReturn serializes the return value back into an
 * XmlElement. Invoke and PackageReturn each throw InvalidOperationException when the step before
 * them has not run, and the entity and verb names appear in error messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;

namespace ValteMex.InformationService.Verb
{
    public class VerbExecutorContext
    {
        object[]            _unpackagedParameters;
        object              _returnValue;
        VerbExecutor        _executor;
        bool                _invoked;
        /// <summary>
        /// Passed to reflection as the call target; null suits a static method.
        /// </summary>
        object              _instance;
        string              _name;
        string              _entityName;

        public string EntityName 
        {
            get
            {
                return _entityName;
            }
        }

        public string Name 
        {
            get
            {
                return _name;
            }
        }

        public object ObjectInstance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }
        public VerbExecutorContext(VerbExecutor executor, string entityName, string verbName) : this(executor, entityName, verbName, null) {}

        public VerbExecutorContext(VerbExecutor executor, string entityName, string verbName, object instance) 
        {
            if (verbName == null)
            {
                throw new ArgumentNullException("verbName must not be null");
            }
            if (entityName == null)
            {
                throw new ArgumentNullException("entityName must not be null");
            }
            if (executor == null)
            {
                throw new ArgumentNullException("executor must not be null");
            }
            _name = verbName;
            _entityName = entityName;
            _executor = executor;
            _instance = instance;
        }

        public void Invoke()
        {

            // An empty array, from a verb without parameters, passes this check; only a context
            // that was never unpacked is rejected.
            if (_unpackagedParameters == null)
            {
                throw new InvalidOperationException("UnpackageParameters must be called before Invoke");
            }
            _returnValue = _executor.Invoke(_instance, _unpackagedParameters);
            _invoked = true;
        }

        public void UnpackageParameters(XmlElement[] parameters) 
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Verb Execution requires an array of parameters");
            }
            // Arguments stays 0 until the executor's EnsureCached has run; in that case no element
            // is read.
            int nParams = _executor.Arguments;
            // Extra elements are ignored, so a two-parameter verb given three elements reads the
            // first two; too few elements is an error.
            if (parameters.Length < nParams)
            {
                throw new VerbExecutorException(string.Format("Verb {0}.{1} requires {2} parameters not {3}", _entityName, _name, _executor.Arguments, parameters.Length));
            }
            List<object> unpackagedParameters = new List<object>();
            for (int i = 0; i < nParams; ++i)
            {
                Type parameterType = _executor.getArgumentType(i);
                XmlElement element = parameters[i];
                DataContractSerializer reader = new DataContractSerializer(parameterType);
                try
                {
                    // ReadSubtree limits reading to this element. Passing false for
                    // verifyObjectName lets the element's name differ from the one the serializer
                    // expects for the type.
                    object param = reader.ReadObject(element.CreateNavigator().ReadSubtree(),false);
                    unpackagedParameters.Add(param);
                }
                catch (Exception e)
                {
                    throw new VerbExecutorException(string.Format("Verb {0}.{1} cannot unpackage parameter {2}", _entityName, _name, i), e);
                }
            }
            _unpackagedParameters = unpackagedParameters.ToArray();
        }

        /// <summary>
        /// Serializes the return value into memory inside a "return" wrapper, loads those bytes
        /// into an XmlDocument and returns the wrapper's first child element. The caller therefore
        /// receives the serialized value's root on its own.
        /// </summary>
        public XmlElement PackageReturn() 
        {
            if (!_invoked)
            {
                throw new InvalidOperationException("Invoke must be called before PackageReturn");
            }
            MemoryStream ms = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(ms, UTF8Encoding.UTF8);
            writer.WriteStartDocument();
            writer.WriteStartElement("return");
            // With PreserveReferences the value is written with object references kept, under the
            // root name Return in the contract namespace and with its own type as the only known
            // type. Otherwise the default data contract settings and root name apply.
            if (_executor.PreserveReferences) {
                DataContractSerializer s = 
                    new DataContractSerializer(
                        _executor.ReturnType, 
                        "Return", "http://schemas.datacontract.org/2004/07/ValteMex.InformationService.Contract",
                        new Type[] { _executor.ReturnType }, 0x7fff, false, true, null);
                s.WriteObject(writer, _returnValue);
            } else {
                DataContractSerializer s =
                        new DataContractSerializer(_executor.ReturnType);
                s.WriteObject(writer, _returnValue);
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Flushing pushes the writer's buffered output into the stream, so the load that
            // follows sees the complete document.
            writer.Flush();
            // Rewinding the stream is needed before reading.
            ms.Position = 0;
            XmlDocument responseDocument = new XmlDocument();
            XmlReader xr = new XmlTextReader(ms);
            responseDocument.Load(xr);
            return (XmlElement)responseDocument.DocumentElement.SelectSingleNode("*");

        }
    }
}
