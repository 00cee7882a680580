/*
 * Maps an (entity full name, verb name) pair to the VerbExecutor that runs it. Registration and
 * lookup share one lock on the dictionary, and keys compare both strings by value and
 * case-sensitively.
 */
using System;
using System.Collections.Generic;

namespace ValteMex.InformationService.Verb
{
    /// <summary>
    /// The verbs of one endpoint's schema, keyed by entity full name and verb name.
    /// </summary>
    public class VerbCache
    {
        private readonly Dictionary<Tuple<string, string>, VerbExecutor> _verbs = new Dictionary<Tuple<string, string>, VerbExecutor>();

        private static Tuple<string, string> Key(string entity, string verb)
        {
            return Tuple.Create(entity, verb);
        }

        /// <summary>
        /// An equivalent registration keeps the existing executor, so its resolved method stays cached.
        /// </summary>
        public void RegisterVerb(string entityFullName, string verb, string methodName, string codeBehind, bool preserveRefs)
        {
            lock (_verbs)
            {
                VerbExecutor existing;
                var key = Key(entityFullName, verb);
                // Replacing an equivalent entry would discard its cached method, so only a changed
                // method name, code-behind or preserveRefs creates a new executor.
                if (_verbs.TryGetValue(key, out existing) && existing.IsEquivalent(methodName, codeBehind, preserveRefs))
                    return;
                _verbs[key] = new VerbExecutor(methodName, codeBehind, preserveRefs);
            }
        }

        public void GetVerbContext(string entity, string verb, out VerbExecutor executor, out VerbExecutorContext context)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (verb == null)
                throw new ArgumentNullException("verb");
            lock (_verbs)
            {
                if (!_verbs.TryGetValue(Key(entity, verb), out executor))
                    throw new VerbExecutorException(string.Format("Verb {0}.{1} is not defined", entity, verb));
            }
            // Only the lookup is locked; building the context and EnsureCached run outside it.
            // Method resolution therefore does not block other lookups, and a concurrent
            // re-registration leaves this caller with the executor it fetched.
            context = new VerbExecutorContext(executor, entity, verb);
            executor.EnsureCached(context);
        }
    }
}
