/*
 * Holds service entries read from .NET configuration, with each ServiceElement keyed by its Name.
 * It adds a typed string indexer, a null-checked Add and a generic enumerator, so callers can use
 * foreach and LINQ directly over ServiceElement.
 */
using System.Configuration;
using System.Collections.Generic;

namespace ValteMex.InformationService.Configuration
{
    public class ServiceCollection : ConfigurationElementCollection, IEnumerable<ServiceElement>
    {
        public ServiceElement this[string name] => (ServiceElement) BaseGet(name);

        protected override ConfigurationElement CreateNewElement()
        {
            return new ServiceElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Name is the lookup key for the indexer.
            return ((ServiceElement) element).Name;
        }

        public void Add(ServiceElement element)
        {
            if(element == null) {
                throw new System.ArgumentNullException(nameof(element));
            }
            this.BaseAdd(element);
        }

        /// <summary>
        /// The new keyword hides the base non-generic enumerator. Casting this to the non-generic
        /// IEnumerable makes foreach use the base enumerator instead of calling this method again,
        /// and each item is then cast to ServiceElement.
        /// </summary>
        public new IEnumerator<ServiceElement> GetEnumerator()
        {
            foreach (ServiceElement element in (System.Collections.IEnumerable) this)
            {
                yield return element;
            }
        }
    }
}
