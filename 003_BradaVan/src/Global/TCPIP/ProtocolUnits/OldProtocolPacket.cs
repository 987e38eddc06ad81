using JetBrains.Annotations;

namespace BradaVan.Global.TCPIP.ProtocolUnits
{
	/// <summary>
	/// Description of OldProtocolPacket.
	/// </summary>
	public class OldProtocolPacket
	{
        /// <summary>
        ///Buffer for data to be transmitted over UDP 
        /// </summary>
		protected ProtocolBuffer m_headerData;

        /// <summary>
        ///Buffer for data to be transmitted over UDP 
        /// </summary>
        protected ProtocolBuffer m_payloadData;
        /// <summary>
        ///Default constructor 
        /// </summary>
		public OldProtocolPacket()
		{
		}
				
		/// <summary>
		///Buffer for handling data to be transmitted over UDP 
		/// </summary>
		public ProtocolBuffer HeaderData
		{
			get
			{
				return m_headerData;
			}
			set
			{
				m_headerData = value;
			}
		}

		/// <summary>
		///Buffer for handling data to be transmitted over UDP 
		/// </summary>
		[NotNull]
		public ProtocolBuffer PayloadData
		{
			// Both buffers stay null after the default constructor until a subclass or caller sets
			// them.
			get
			{
				return m_payloadData;
			}
			set
			{
				m_payloadData = value;
			}
		}		
	}

    /// <summary>
    /// Wrapper for a byte buffer of a fixed size.
    /// </summary>
	public class ProtocolBuffer {
        public byte[] Data;
        public ProtocolBuffer(int size)
        {
            // The array length is fixed here and is used elsewhere as the data size, for example
            // the payload size.
            Data = new byte[size];
        }
	}
}
