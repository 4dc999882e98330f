using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
	/// <summary>
	/// Ensures that proxy.Get() is only executed once although Get() is executed in many places. This is a cheap substitute for a lazy initializer.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class CachedInfoProvider<T> : IInfoProvider<T>
	{
		private IInfoProvider<T> Proxy { get; }

		private bool _hasBeenInvoked;
		private T _value;

		public CachedInfoProvider(IInfoProvider<T> proxy)
		{
			Proxy = proxy;
		}

		/// <summary>
		/// A default value returned by the proxy is still cached, because the flag is what marks
		/// completion. There is no locking, so concurrent first calls may each invoke the proxy.
		/// </summary>
		public T Get()
		{
			if (_hasBeenInvoked)
			{
				return _value;
			}

			_value = Proxy.Get();
			_hasBeenInvoked = true;
			return _value;
		}
	}
}
