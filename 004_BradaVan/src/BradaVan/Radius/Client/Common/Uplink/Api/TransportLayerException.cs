/*
 * Exception type for transport-layer errors; the debugger steps over its constructor.
 */
using System;
using System.Diagnostics;

namespace BradaVan.Radius.Client.Common.Uplink.Api
{
	[DebuggerStepThrough]
	internal class TransportLayerException : Exception
	{
		internal TransportLayerException(string message) : base(message)
		{
		}
	}
}
