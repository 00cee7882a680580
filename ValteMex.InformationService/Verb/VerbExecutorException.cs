/*
 * Thrown when VerbCache finds no verb for an entity and verb name; the second constructor keeps an
 * inner cause.
 */
using System;

namespace ValteMex.InformationService.Verb {
	public class VerbExecutorException : Exception {

		public VerbExecutorException ( string Message ) : base ( Message ) {
		}

		public VerbExecutorException ( string Message, Exception innerException ) : base ( Message, innerException ) {
		}
	}
}
