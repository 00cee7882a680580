using System;

namespace ValteMex.InformationService.Verb {
	public class VerbExectorException : Exception {

		public VerbExectorException ( string Message ) : base ( Message ) {
		}

		/// <summary>
		/// Keeps the underlying failure reachable through InnerException.
		/// </summary>
		public VerbExectorException ( string Message, Exception innerException ) : base ( Message, innerException ) {
		}
	}
}
