/*
 * Delivers each ApiPdu to the handler registered under its 16-byte recipient ID. One handler may
 * be registered under many IDs. PDUs for unknown recipients are dropped without a log entry.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Network;

namespace BradaVan.Radius.Client.Common.Uplink
{
	public class ApiPduRouter : IApiPduHandler
	{
		private static readonly LogSource LS = LogSource.CreateDefault();

		private readonly ConcurrentDictionary<Guid, IApiPduHandler> _destinations
			= new ConcurrentDictionary<Guid, IApiPduHandler>();

		/// <summary>
		/// When true, each PDU is handed to the thread pool. Delivery then leaves the caller's
		/// thread and order between PDUs is not kept.
		/// </summary>
		private readonly bool _forwardInThread;

		public ApiPduRouter(bool forwardInThread = false)
		{
			_forwardInThread = forwardInThread;
		}

		public void HandlePdu(IApiPduHandler sender, ApiPdu pdu)
		{
			var bRecipientId = pdu.RecipientId.ToByteArray();
			// Guards the Guid constructor, which throws on any length other than 16.
			if (bRecipientId.Length != 16)
			{
				LS.WriteError("Invalid recipient Guid received.");
				return;
			}

			var recipientId = new Guid(bRecipientId);
			if (!_destinations.TryGetValue(recipientId, out var recipient)) return;

			if (_forwardInThread)
				Task.Run(() => { recipient.HandlePdu(this, pdu); });
			else
				recipient.HandlePdu(this, pdu);
		}

		public void RegisterEndpoint(Guid endpointId, IApiPduHandler endpoint)
		{
			// The indexer replaces any handler already registered under the same ID.
			_destinations[endpointId] = endpoint;
		}

		public Guid[] GetKnownEndpointIds(IApiPduHandler excludedEndpoint)
		{
			// Lists the IDs of every other handler, so a handler can announce the endpoints it can
			// reach without naming its own IDs.
			return _destinations.Where(x => x.Value != excludedEndpoint).Select(x => x.Key).Distinct().ToArray();
		}

		public void DeregisterEndpoint(IApiPduHandler endpoint)
		{
			// The matching keys are copied to an array first, so removal does not run while the
			// query is still enumerating the dictionary.
			foreach (var epId in _destinations.Where(x => x.Value == endpoint).Select(x => x.Key).Distinct()
				.ToArray()) _destinations.TryRemove(epId, out _);
		}
	}
}
