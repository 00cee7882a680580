/*
 * Supplies a shared limitation provider that supports neither entity nor storage limitation and
 * throws NotSupportedException if asked to apply limitations.
 */
using System;
using System.Security.Principal;
using Query = ValteMex.Data.SWQL.AST;
using ValteMex.Data.Entity;
using Schema = ValteMex.Data.Entity.SchemaModel;

namespace ValteMex.InformationService.Core
{
	internal sealed class NullLimitationProvider : ValteMex.Data.Query.ILimitationProvider
	{
		/// <summary>
		/// The private constructor makes this instance, exposed through Void, the only one.
		/// </summary>
		private static ValteMex.Data.Query.ILimitationProvider instance = new NullLimitationProvider();

		private NullLimitationProvider()
		{
		}

		public static ValteMex.Data.Query.ILimitationProvider Void
		{
			get { return instance; }
		}

		public Query.QueryExpr ApplyLimitations(Schema.ISchema schema, Query.QueryExpr query, IIdentity identity)
		{
			throw new System.NotSupportedException();
		}

		public bool SupportEntityLimitation
		{
			get { return false; }
		}

		public bool SupportStorageLimitation
		{
			get { return false; }
		}
	}
}
