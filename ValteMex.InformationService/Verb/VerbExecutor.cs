/*
 * Binds a verb to a public method named by a type specification and calls it through reflection.
 * The constructor only stores the method name, type spec and reference flag. EnsureCached resolves
 * the type and method once and records the return and parameter types; until then Arguments
 * reports 0 and the type getters return null. Invoke needs that cached state and rethrows the
 * target method's own exception rather than reflection's wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Runtime.Remoting;

namespace ValteMex.InformationService.Verb
{
    public class VerbExecutor
    {
        string _codebehind;
        string _methodname;
        bool _preserveRefs;

        /// <summary>
        /// Set only at the end of EnsureCached, after every lookup and check has passed, so a
        /// failed attempt is retried in full on the next call.
        /// </summary>
        bool _initialized;

        Type _returnValue;
        Type _methodHost;
        Type[] _parameters;
        MethodInfo _methodinfo;

        public void EnsureCached(VerbExecutorContext verbExecContext)
        {
            if (_initialized)
            {
                return;
            }
            if (verbExecContext == null)
            {
                throw new ArgumentNullException("verbExecContext cannot be null");
            }
            _methodHost = TranslateToType(_codebehind);
            if (_methodHost == null)
            {
                throw new VerbExecutorException(string.Format("Verb {0}.{1}: Cannot find assembly", verbExecContext.EntityName, verbExecContext.Name));
            }

            // Searches public methods by name only, so an overloaded name makes reflection throw
            // AmbiguousMatchException.
            _methodinfo = _methodHost.GetMethod(_methodname);
            if (_methodinfo == null)
            {
                throw new VerbExecutorException(string.Format("Verb {0}.{1}: Cannot find method '{2}", verbExecContext.EntityName, verbExecContext.Name, _methodname));
            }
            _returnValue = _methodinfo.ReturnType;
            List<Type> parameters = new List<Type>();
            foreach (ParameterInfo paraminfo in _methodinfo.GetParameters())
            {
                // The number in the message is the rejected parameter's zero-based position,
                // because parameters.Count counts only those already accepted; the second
                // parameter reports 1.
                if (paraminfo.IsOut)
                {
                    throw new VerbExecutorException(string.Format("Verb {0}.{1}: Parameter {2} cannot be an out parameter",
                        verbExecContext.EntityName, verbExecContext.Name,parameters.Count));
                }
                parameters.Add(paraminfo.ParameterType);
            }
            _parameters = parameters.ToArray();
            _initialized = true;
        }        
        /// <summary>
        /// Returns 0 before EnsureCached has run, so a caller that unpacks parameters first sees a
        /// verb with no arguments.
        /// </summary>
        public int Arguments
        {
            get
            {
                if (!_initialized)
                {
                    return 0;
                }
                return _parameters.Length;
            }
        }
        public bool PreserveReferences
        {
            get
            {
                return _preserveRefs;
            }
        }

        public Type ReturnType
        {
            get
            {
                if (!_initialized)
                {
                    return null;
                }
                return _returnValue;
            }
        }
        public Type MethodHost
        {
            get
            {
                if (!_initialized)
                {
                    return null;
                }
                return _methodHost;
            }
        }
        public Type getArgumentType(int iArgument)
        {
            if (!_initialized)
            {
                return null;
            }
            if (iArgument < 0 || iArgument >= _parameters.Length)
            {
                // For three parameters the message reads "between 0 and 2". With none it reads
                // "between 0 and 0", although every index is rejected.
                throw new ArgumentOutOfRangeException(string.Format("Argument must be between 0 and {0}", (_parameters.Length > 0) ? _parameters.Length - 1 : 0));
            }
            return _parameters[iArgument];
        }
        public object Invoke(object hostInstance, object[] parameters)
        {
            if (!_initialized)
            {
                throw new InvalidOperationException("UnpackageParameters must be called before Invoke");
            }
            if(parameters == null)
            {
                throw new ArgumentNullException("Invoke parameters must not be null");
            }
            try
            {
                // hostInstance is ignored by reflection for a static method; for an instance
                // method it must be an object of the method's type.
                return _methodinfo.Invoke(hostInstance,parameters);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps nested TargetInvocationException layers down to the first exception of
                // another type. For TIE(TIE(ArgumentException)) the loop steps once to the inner
                // TIE, then stops at the ArgumentException and throws it. A TIE with no inner
                // exception is thrown as it is.
                Exception realE = e;
                while(e.InnerException != null)
                {
                    realE = e.InnerException;
                    TargetInvocationException te = e.InnerException as TargetInvocationException;
                    if(te == null)
                    {
                        break;
                    }
                    e = te;
                    realE = te;
                }
                throw realE;
            }
        }

        public VerbExecutor(string methodName, string codeBehind, bool preserveReferences) 
        {
            if (methodName == null)
            {
                throw new ArgumentNullException("methodName must not be null");
            }
            if (codeBehind == null)
            {
                throw new ArgumentNullException("codeBehind must not be null");
            }
            _methodname = methodName;
            _codebehind = codeBehind;
            _preserveRefs = preserveReferences;
            _initialized = false;
        }

        /// <summary>
        /// True only when all three values match, with the strings compared ordinally and therefore
        /// case-sensitively.
        /// </summary>
        public bool IsEquivalent(string methodName, string codeBehind, bool preserveReferences) 
        {
            if (methodName == null)
            {
                throw new ArgumentNullException("methodName must not be null");
            }
            if (codeBehind == null)
            {
                throw new ArgumentNullException("codeBehind must not be null");
            }
            return _methodname.Equals(methodName,StringComparison.Ordinal) &&
                    _codebehind.Equals(codeBehind, StringComparison.Ordinal) &&
                    preserveReferences == _preserveRefs;
        }
        /// <summary>
        /// A spec with exactly one comma and a rooted path after it, such as "My.Host,
        /// C:\Lib\Host.dll", loads that file and creates an instance of the type to obtain its
        /// Type, so the type needs a constructor callable without arguments. Any other spec goes to
        /// Type.GetType, including assembly-qualified names with version parts, and a type that is
        /// not found yields null.
        /// </summary>
        static Type TranslateToType(string typeSpec)
        {
            Type result = null;
            
            string[] typeToLoadFrom = typeSpec.Split(new Char[] {','});
            if(typeToLoadFrom.Length == 2 && Path.IsPathRooted(typeToLoadFrom[1].Trim()))
            {
                ObjectHandle remoteHandle =
                    Activator.CreateInstanceFrom(typeToLoadFrom[1].Trim(), typeToLoadFrom[0].Trim());
                result = remoteHandle.Unwrap().GetType();
            } else
            {
                result = Type.GetType(typeSpec,false);
            }
            return result;
        }

    }
}
