/*
 * Base for computing one column value from a life cycle definition and an entity of type T.
 * Request rejects null inputs and then calls the subclass's RequestImpl, which can rely on both
 * arguments being set.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
	public abstract class AreaVaultLifeCycleTransitionsColumnFunc<T>
	{
		protected abstract object RequestImpl(LfCycDef lfCycDef, T lfCycEntity);

		public object Request(LfCycDef lfCycDef, T lfCycEntity)
		{
			if (lfCycDef == null)
			{
				throw new ArgumentNullException(nameof(lfCycDef));
			}
			if (lfCycEntity == null)
			{
				throw new ArgumentNullException(nameof(lfCycEntity));
			}
			return RequestImpl(lfCycDef, lfCycEntity);
		}                                                           
	}
}
