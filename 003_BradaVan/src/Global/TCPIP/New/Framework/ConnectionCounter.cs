/*
 * Hands out thread-safe increasing integers; the first call returns 1.
 */
using System.Threading;

namespace BradaVan.Global.TCPIP.New.Framework;

internal static class ConnectionCounter {
	private static int _counter = 0;
	public static int GetNext() {
		return Interlocked.Increment(ref _counter);
	}
}
