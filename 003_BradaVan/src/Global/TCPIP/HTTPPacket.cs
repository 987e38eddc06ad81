using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using BradaVan.Global.Tools;

namespace BradaVan.Global.TCPIP
{
	/// <summary>
	/// Creates, parses and stores HTTP packets from and to the web, independently of the packet source.
	/// The packets themselves are treated as mime messages, and only the header field and the 'special' 
	/// properties are processed (note, this excludes 'content-type'). The header fields can be accessed 
	/// using the Headers list.
	/// </summary>
	public class HTTPPacket
	{
		/// <summary>
		/// Event that handles any new complete inner http packets found in
		/// a multpart/x-mixed-replace inner packet
		/// </summary>
		public event HTTPPacketEventHandler MutipartComplete;
		/// <summary>
		/// Event that handles each new block of payload data of an application/octet-stream packet.
		/// </summary>
		public event HTTPPacketEventHandler NewOctetStreamData;
		/// <summary>
		/// Event that is raised when a chunked transfer has been received completely.
		/// </summary>
		public event HTTPPacketEventHandler ChunkedTransferComplete;
		

		/// <summary>
		/// Creates an http packet
		/// </summary>
		public HTTPPacket()
		{
			_headers = new BradaVan.Global.TCPIP.HTTPHeaders();
			_payload = new MemoryStream();

			_method = "GET";
			_url = "/";
			_version = "HTTP/1.1";
			_receiveState = ReceiveState.Header;
			_tempStr = "";
			_specialType = SpecialType.None;
			_contentLength = -1;
            _chunkedRemainder = new byte[0];
            _currentChunkSize = -1234;
		}

		/// <summary>
		/// Returns the list of form header values that are currently part of the 
		/// HTTP packet. 
		/// </summary>
		public HTTPHeaders Headers
		{
			get{return _headers;}
		}

		/// <summary>
		/// Request method (GET, POST, etc)
		/// </summary>
		public string Method
		{
			get{return _method;}
			set{_method=value;}
		}

		/// <summary>
		/// Request first line 
		/// </summary>
		public string FirstLine
		{
			get
			{
				//this is a response packet if _responseCode is set
				if (_responseCode>0)
					return _version + " " + _responseCode.ToString() + " " + _responseString;
				// this is a request packet
				return _method + " " + _url + " " + _version;
			}
		}

		/// <summary>
		/// Returns (or sets) the url.
		/// </summary>
		public string URL
		{
			get{return _url;}
			set{_url=value;}
		}

		/// <summary>
		/// Returns/sets the http version string. Normally this will not need changes, and 
		/// it should be safe to leave it as it is.
		/// </summary>
		public string Version
		{
			get{return _version;}
			set{_version=value;}
		}

		/// <summary>
		/// Returns/sets the response code of the packet. Code examples: 200 = OK, 404 = page not found
		/// </summary>
		public int ResponseCode
		{
			get{return _responseCode;}
			set{_responseCode = value;}
		}

		/// <summary>
		/// Returns the content lenght as reported in the packet header.
		/// </summary>
		public int ContentLength
		{
			get{return _contentLength;}
		}


		/// <summary>
		/// Returns/sets the response string
		/// </summary>
		public string ResponseString
		{
			get{return _responseString;}
			set{_responseString = value;}
		}

		/// <summary>
		/// Returns the current receive state.
		/// </summary>
		public ReceiveState ReceiveState
		{
			get
			{
				return _receiveState;
			}
		}
		
		/// <summary>
		/// Returns the memory stream storing the packet payload (currently defined as 
		/// anything that is past the _statusLine and all the header fields)
		/// </summary>
		public MemoryStream Payload
		{
			get{return _payload;}
		}

		/// <summary>
		/// Accepts a new chunk of data and parses it.
		/// </summary>
		/// <param name="data">New chunk of data.</param>
		/// <returns>The number of payload bytes still expected when the content length is known and
		/// has not been exceeded; -1 otherwise.</returns>
		public int ProcessData(byte[] data)
		{
			int startIndex = 0;

			if (_receiveState == ReceiveState.Header)
			{
				string hx = _tempStr + System.Text.Encoding.Default.GetString(data);
				int index = hx.IndexOf("\r\n\r\n");
				if (index == -1)
				{
					_tempStr = hx;
					return -1;
				}

				ParseHeader(hx.Substring(0, index + 2));
				_receiveState = ReceiveState.Payload;

				startIndex = index + 4 - _tempStr.Length;
			}

			int newPayloadLen = data.Length - startIndex;

			//multipart http data
			switch (_specialType)
			{
				case SpecialType.Multipart_XMixedReplace:
				{
					byte[] moreData = new byte[newPayloadLen];
					Array.Copy(data, startIndex, moreData, 0, newPayloadLen);
					NewXMixedReplaceData(moreData);
					
					return -1;
				}

				case SpecialType.Application_OctetStream:
				{
					if (NewOctetStreamData != null)
					{
						byte[] moreData = new byte[newPayloadLen];
						Array.Copy(data, startIndex, moreData, 0, newPayloadLen);
						this.NewOctetStreamData(this, new HTTPPacketEventArgs(moreData));
					}				
					
					return -1;
				}

				case SpecialType.Chunked:
				{
					this.ProcessChunkedData(data, startIndex, newPayloadLen);					
					return -1;
				}
			}

			//default, handle as html document:
			if (_contentLength == -1 || ((_payload.Length + newPayloadLen) > _contentLength)) {
				_payload.Write(data, startIndex, newPayloadLen);
				return -1;
			} else {
				_payload.Write(data, startIndex, newPayloadLen);
				return _contentLength - (int)(_payload.Length);
			}

		}

		/// <summary>
		/// Advances the current packet to multipart mode (sets the state and the boundary)
		/// and feeds the current data to process. Data processing thereonafter will be handled by NewXMixedReplaceData
		/// </summary>
		/// <param name="data">Data payload to process.</param>
		/// <param name="boundary">The boundary statement. If the first line is '--myboundary', boundary should be 'myboundary'</param>
		public void ProcessXMixedReplaced(byte[] data, string boundary)
		{
			_multipartBoundary = boundary.Trim() + "\r\n";
			_multipartBoundaryBin = System.Text.Encoding.Default.GetBytes(_multipartBoundary);
			_specialType =  SpecialType.Multipart_XMixedReplace;
			NewXMixedReplaceData(data);
		}

 
		/// <summary>
		/// Creates the content length header and fills it with the current payload length
		/// </summary>
		public void AddContentLengthHeader()
		{
			Headers.Add("Content-Length", _payload.Length.ToString());
		}


		/// <summary>
		/// This function processes data in chunked order and writes it to the current payload.
		/// </summary>
		/// <param name="data">The new data in the class.</param>
		/// <param name="payloadOffset">Since it currently is also used to parse a packet, the isolated memory payload is probably what you want to insert here.</param>
		/// <param name="newPayloadLen">Length to process starting in payloadOffset</param>
		/// <returns>Always false.</returns>
		private bool ProcessChunkedData(byte[] data, int payloadOffset, int newPayloadLen)
		{
			int prevLen = _chunkedRemainder.Length;

			//Take in the new data:
			Array.Resize<byte>(ref _chunkedRemainder, _chunkedRemainder.Length + newPayloadLen);
			Buffer.BlockCopy(data, payloadOffset, _chunkedRemainder, prevLen, newPayloadLen);

			while (true)
			{
				if (_currentChunkSize == -1234)
				{
                    int cks;
                    for (cks = 0; cks < Math.Min(_chunkedRemainder.Length, 10) - 1; cks++)
                    {
                        if (_chunkedRemainder[cks] == 0xD && _chunkedRemainder[cks + 1] == 0xA)
                        {
                            _chunkedDataOffset = cks + 2;                            
                            try
                            {
                                string hexStr;
                                if (cks>0)
                                    hexStr = System.Text.Encoding.Default.GetString(_chunkedRemainder, 0, cks);
                                else
                                    hexStr = "0";
								_currentChunkSize = Int32.Parse(hexStr, System.Globalization.NumberStyles.HexNumber);
                            }
                            catch {}
                            
                            break;
                        }
                    }

                    if (_currentChunkSize == -1234)
                    {
                        if (_chunkedRemainder.Length > 10)
                        {
                            _chunkedRemainder = new byte[10];
                            Log.WriteError(ls, "Invalid chunked respose data received !");
                        }

                        return false;
                    }
				}
					
			
				//We should now have the size of a new chunk (hexadecimal as a string, without any '0x')
				if  (_chunkedRemainder.Length - _chunkedDataOffset >= _currentChunkSize + 2)
				{

					_payload.Write(_chunkedRemainder, _chunkedDataOffset, _currentChunkSize);

					int rest = _chunkedRemainder.Length - (_currentChunkSize + 2 + _chunkedDataOffset);
					Buffer.BlockCopy(_chunkedRemainder, _chunkedDataOffset + _currentChunkSize + 2, _chunkedRemainder, 0, rest);

					if (_currentChunkSize == 0 && this.ChunkedTransferComplete != null)
					{
						this.ChunkedTransferComplete(this, new HTTPPacketEventArgs(_payload.ToArray()));
					}

					_currentChunkSize = -1234;
					Array.Resize<byte>(ref _chunkedRemainder, rest);
				}
				else
					break;
			}

			return false;
		}


		/// <summary>
		/// Handles the transfer of individual packets in a multipart/x-mixed-replace mime message.
		/// </summary>
		private void NewXMixedReplaceData(byte[] data)
		{
			int n = FindBoundary(data);

			if (n == -1)
			{
				// no new packet. let the _Multipart http content handle it
				_multipartHttp?.ProcessData(data);

				return;
			}else if (n == 0)
			{
				// fire event to input any data left in firstPart (if it's not a new http packet)
				if (null != _multipartHttp) { ProcessMultipartHTTP(); }
			}
			
			if (n>0)
			{
				// insert the data 'before' n into the current mp packet and finish it up
				byte[] spFD = new byte[n];

				Array.Copy(data, 0, spFD, 0, n);
				
				if (null!=_multipartHttp)
				{
					_multipartHttp.ProcessData(spFD);
					ProcessMultipartHTTP();
				}
			}

			int i = n + _multipartBoundary.Length;
			byte[] moreData = null;
			try{ moreData = new byte[data.Length - i]; }
			catch (Exception e) { Log.WriteException ( ls, e ); }

			Array.Copy(data, i, moreData, 0, data.Length - i);

			_multipartHttp = new HTTPPacket();
		    byte[] byData = System.Text.Encoding.Default.GetBytes(_statusLine + "\r\n");
			_multipartHttp.ProcessData(byData);
			NewXMixedReplaceData(moreData);
		}

		/// <summary>
		/// Attempts to locate the boundary. Returns -1 if the boundary cant be found.
		/// </summary>
		/// <returns>Boundary location</returns>
		private int FindBoundary(byte[] data)
		{
			if (null==_multipartBoundaryBin || _multipartBoundaryBin.Length==0)
				return -1;

			for(int i=0;i<(data.Length - (_multipartBoundaryBin.Length-1)); i++)
			{
				if (data[i] == _multipartBoundaryBin[0])
				{
					bool err = false;
					for (int j=0;j<_multipartBoundaryBin.Length;j++)
					{
						if (data[i+j] != _multipartBoundaryBin[j]) //this wasnt a boundary, try further in
						{
							err = true;
							break;
						}
					}
					if (!err)
						return i;
				}
			}
			
			return -1;
		}


		/// <summary>
		/// Handles a multipart packet that has complete bodies!
		/// Raises the corresponding event.
		/// </summary>
		private void ProcessMultipartHTTP()
		{
			_multipartHttp.Payload.Capacity = (int)_multipartHttp.Payload.Length;
			if (this.MutipartComplete != null)
			{
				this.MutipartComplete(this, new HTTPPacketEventArgs(_multipartHttp));
			}
		}


		/// <summary>
		/// Parses an HTTP header
		/// </summary>
		/// <param name="str">The valid (or at least should be) http header data</param>
		private void ParseHeader(string str)
		{
			_specialType = SpecialType.None;
			_headers.Clear();
			_version = "";
			_responseCode = 0;
			_responseString = "";
			_method = "";
			_url = "";

			string[] arr = str.Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);

			if (arr.Length == 0) return;

			if (arr[0].StartsWith("HTTP"))
				GetStatusLine(arr[0]);
			else
				GetRequestLine(arr[0]);
			
			for (int i=1;i<arr.Length;i++)
				_headers.Add(arr[i]);

			ProcessHeaders();
		}


		/// <summary>
		/// Processes the response headers by selected fields.
		/// </summary>
		private void ProcessHeaders()
		{
			string target;

			if (_headers.GetValue("Transfer-Encoding", out target) && target.Trim().ToUpper() == "CHUNKED")
			{
				_specialType = SpecialType.Chunked;
			}


			if (_headers.GetValue("Content-Length", out target))
			{
				try{
					_contentLength = Int32.Parse(target.Trim());
				}
				catch
				{
					Log.WriteError(ls, "Invalid content-length value received in HTTP packet: '"+target+"'");
				}
			}


			// A chunked body is taken apart by chunk first, whatever its content type.
			if (_specialType != SpecialType.Chunked && _headers.GetValue("Content-Type", out target))
			{
				string contentt = "";
				int i = target.IndexOf(';');
				if (i>-1 && i<target.Length-1)
				{
					contentt = target.Substring(i+1).Trim();
					target = target.Remove(i);
				}

				if (target.ToUpper()=="MULTIPART/X-MIXED-REPLACE")
				{
					if (contentt.StartsWith("boundary=", StringComparison.CurrentCultureIgnoreCase))
					{
						_multipartBoundary = contentt.Substring(9).Trim() + "\r\n";
						_multipartBoundaryBin = System.Text.Encoding.Default.GetBytes(_multipartBoundary);
						_specialType = SpecialType.Multipart_XMixedReplace;
					}
				}
				else if (target.ToUpper() == "APPLICATION/OCTET-STREAM")
					_specialType = SpecialType.Application_OctetStream;
			}
		}

		/// <summary>
		/// Parses a request line (the first line of the request) into the class variables.
		/// </summary>
		/// <param name="r">First line of an incoming http request ("GET / HTTP/1.1" for example)</param>
		private void GetRequestLine(string r)
		{
			// get the method
			int n = r.IndexOf(' ');
			if (n==-1)
				return;
			_method =  r.Substring(0, n);

			if (n == (r.Length - 1))
				return;

			r = r.Substring(n+1);
			
			//get the version
			n = r.IndexOf(' ');
			if (n>-1 && n<(r.Length - 1))
			{
				_version = r.Substring(n+1);
				r = r.Remove(n);
			}
			
			// what's left is the url:
			_url = r.Trim();
		}

		
		/// <summary>
		/// Parses a response line (the first line of the response) into the class variables.
		/// </summary>
		/// <param name="s"></param>
		private void GetStatusLine(string s)
		{
			_statusLine=s;
			int n = s.IndexOf(' ');
			if (n==-1)
				return;
			_version =  s.Substring(0, n);

			if (n == (s.Length - 1))
				return;
			s = s.Substring(n+1);

			n = s.IndexOf(' ');
			if (n>-1 && n<(s.Length - 1))
			{
				_responseString = s.Substring(n+1);
				s = s.Remove(n);
			}
			try{
				_responseCode = Convert.ToInt32(s.Trim());
			}catch (Exception)
			{
				Log.WriteError(ls, "Invalid (non numeric?) response code string");
			}
		}


		/// <summary>
		/// Formats this packet to a byte array, prepared for writing it to the bytestore
		/// </summary>
		/// <returns>a byte array containing the formatted packet to write to the bytestore</returns>
		public byte[] GetData()
		{
			MemoryStream mem = new MemoryStream();

			byte[] firstLine = Encoding.Default.GetBytes(FirstLine + "\r\n");
			mem.Write(firstLine, 0, firstLine.Length);

			_headers.GetData(mem);
			
			// add the last newline
			mem.WriteByte(0x0D);
			mem.WriteByte(0x0A);

			mem.Write(_payload.GetBuffer(), 0, (int)_payload.Length);

			mem.Capacity = (int)mem.Length;
			return mem.GetBuffer();
		}


		private static string ls = "HTTPPacket";

		#region Fields
		private string _method;
		private string _url;
		private string _version;
		private int _responseCode;
		private string _responseString;

		private string _multipartBoundary;
		private byte[] _multipartBoundaryBin;

        private byte[] _chunkedRemainder;
        private int _chunkedDataOffset;
        private int _currentChunkSize;



		private string _statusLine;
		private string _tempStr;

		private ReceiveState _receiveState;
        private HTTPPacket _multipartHttp;	

		private HTTPHeaders _headers;
		private MemoryStream _payload;
		private SpecialType _specialType;
		private int _contentLength;

		#endregion //Fields
	}
	
	/// <summary>
	/// Stores/writes and manages http header lines 
	/// </summary>
	public class HTTPHeaders
	{
		#region Fields

		private List<HTTPHeader> _list;

		#endregion
		#region Methods
		/// <summary>
		/// Basic constructor. Initializes the inner list.
		/// </summary>
		public HTTPHeaders()
		{
			_list = new List<HTTPHeader>();
		}

		public void Add(string name, string value)
		{
			HTTPHeader l = new HTTPHeader();
			l.Key  = name;
			l.Value = value;
			_list.Add(l);
		}


		/// <summary>
		/// Formats the headers into an http style message header block
		/// </summary>
		/// <param name="data">memory stream where the byte data will be written</param>
		public void GetData(MemoryStream data)
		{
			for (int i=0;i<_list.Count;i++)
				_list[i].GetData(data);          
		}

		
		/// <summary>
		/// Clears the currently stored fields.
		/// </summary>
		internal void Clear()
		{
			_list.Clear();
		}


		/// <summary>
		/// Adds a new header from the string version of an http "HeaderName: HeaderValue" 
		/// header. 
		/// </summary>
		public void Add(string headerString)
		{
			if (headerString.Length == 0)
				return;

			// is this a multiline header (i.e. starts with a space or tab?) 
			// appened the string to the last previously written header:
			if (headerString[0] == ' ' || headerString[0] == '\t')
			{
				HTTPHeader h = _list[_list.Count - 1];
				h.Value = h.Value + "\r\n" + headerString.Trim();
				return;
			}
			
			string str = headerString;
			string _value = "";
			int n = str.IndexOf(':');
			if (n>-1 && n<(str.Length - 1))
			{
				_value = str.Substring(n+1).Trim();
				str = str.Remove(n);
			}
			str = str.Trim();

			this.Add(str, _value);
		}
		

		/// <summary>
		/// Retrieves the value of a property by key. Returns false (and an empty value) if it hasn't got one.
		/// </summary>
		/// <param name="key">The name of the property to lookup. not case sensitive.</param>
		/// <returns></returns>
		public bool GetValue(string key, out string value)
		{
			foreach (HTTPHeader l in _list)
			{
				if (l.Key.ToUpper() == key.ToUpper().Trim())
				{
					value = l.Value;
					return true;
				}					
			}

			value="";
			return false;
		}
		#endregion

	}

	/// <summary>
	/// Stores and manipulates a key / value pair of a field line in an http message
	/// </summary>
	public class HTTPHeader
	{
		#region Fields
		public string Key;
		public string Value;
		#endregion
		#region Methods
		/// <summary>
		/// Formats the header data into a data stream
		/// </summary>
		/// <param name="data">A memory stream in which the formatted bytes will be written</param>
		internal void GetData(MemoryStream data)
		{
			byte[] arr = Encoding.Default.GetBytes(this.Key + ": " + this.Value + "\r\n");
			data.Write(arr, 0, arr.Length);
		}
		#endregion

	}
	/// <summary>
	/// Eventargs object to be passed whenever a new inner http packet is passed to the listener object.
	/// </summary>
	public class HTTPPacketEventArgs
	{
		
		/// <summary>
		/// The http packet container
		/// </summary>
		public readonly HTTPPacket MultipartPacket;
		public readonly byte[] Buffer;
		public HTTPPacketEventArgs(HTTPPacket multipartPacket)
		{
			this.MultipartPacket = multipartPacket;
		}

        public HTTPPacketEventArgs(byte[] buffer)
        {
            this.Buffer = buffer;
        }
	}

}
