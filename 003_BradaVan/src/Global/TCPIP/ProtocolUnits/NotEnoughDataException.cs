using System;

namespace BradaVan.Global.TCPIP.ProtocolUnits
{
	/// <summary>
	/// Exception class used to indicate underflow.
	/// </summary>
	internal class NotEnoughDataException : Exception
	{
		/// <summary>
		/// Thrown by RTPPacket when the stream holds fewer bytes than the header or length
		/// requires.
		/// </summary>
		public NotEnoughDataException(String msg) : base(msg) {}
	}
}
