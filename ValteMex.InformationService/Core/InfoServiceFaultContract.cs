using System;
using System.Runtime.Serialization;

namespace ValteMex.InformationService.Core
{
    /// <summary>
    /// Surfaces details about InformationService errors that occur on the server.
    /// </summary>
    [DataContract(Name = "InformationServiceFaultContract", Namespace = "http://schemas.vendor.example/2007/08/informationservice")]
    internal class InfoServiceFaultContract
    {
        /// <summary>
        /// Order and IsRequired fix the wire shape, so clients deserializing the fault expect this
        /// member first and present.
        /// </summary>
        [DataMember(Name = "Message", Order = 1, IsRequired = true)]
        private string _message;

        /// <summary>
        /// Sets fault details based on an exception.
        /// </summary>
        /// <param name="ex"><see cref="Exception"/></param>
        public virtual void SetFaultDetails(Exception ex)
        {
            // Only the exception message is copied into the fault, so stack traces and inner
            // exceptions never leave the server; a null exception throws here.
            _message = ex.Message;
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string Message
        {
            get { return _message; }
        }
    }
}
