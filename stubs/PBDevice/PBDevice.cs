// Stand-in for the temperature-control unit, for running and testing the library here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace SelriRex.Stubs
{
	/// <summary>
	/// Listens on 127.0.0.1:8101 and answers the register and error-text frames that PB sends,
	/// one connection at a time, until it is disposed. The registers are kept across connections.
	/// </summary>
	public class PBDevice: IDisposable
	{
		/// <summary>
		/// One register per address of PB's PBCommandIDs, 0x00 to 0x91.
		/// </summary>
		public readonly int[] m_Registers = new int[0x92];
		/// <summary>
		/// Error texts by code: category 0 to 5 and text, read from messages.txt.
		/// </summary>
		public readonly Dictionary<int, (int iCategory, string sText)> m_Messages = new Dictionary<int, (int, string)>();

		private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 8101);
		private readonly Thread m_thread;
		private Socket m_client;
		private bool m_bDisposed = false;

		public PBDevice()
		{
			foreach (string sLine in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "messages.txt")))
			{
				string[] asField = sLine.Split(';', 3);
				if (asField.Length == 3 && !sLine.StartsWith("#"))
					m_Messages[int.Parse(asField[0])] = (int.Parse(asField[1]), asField[2]);
			}

			m_listener.Start();
			m_thread = new Thread(Listen);
			m_thread.Start();
		}

		#region connection

		/// <summary>
		/// Serves one connection after the other until the listener is stopped.
		/// </summary>
		private void Listen()
		{
			while (true)
			{
				Socket client;
				try
				{
					client = m_listener.AcceptSocket();
				}
				catch (SocketException)
				{
					return;
				}
				catch (InvalidOperationException)
				{
					return;
				}

				lock (m_listener)
				{
					if (m_bDisposed)
						client.Dispose();
					else
						m_client = client;
				}

				using (client)
					Serve(client);
			}
		}

		/// <summary>
		/// Answers each frame as soon as its CR has come; a frame may arrive split or several in one
		/// read. The LF after a register frame is dropped at the start of the next.
		/// </summary>
		private void Serve(Socket client)
		{
			byte[] buffer = new byte[256];
			string sPending = "";
			try
			{
				int iRead;
				while ((iRead = client.Receive(buffer)) > 0)
				{
					sPending += Encoding.ASCII.GetString(buffer, 0, iRead);

					int iEnd;
					while ((iEnd = sPending.IndexOf('\r')) != -1)
					{
						string sFrame = sPending.Substring(0, iEnd).TrimStart('\n');
						sPending = sPending.Substring(iEnd + 1);
						client.Send(Encoding.ASCII.GetBytes(sAnswer(sFrame)));
					}
				}
			}
			catch (SocketException) {}
			catch (ObjectDisposedException) {}
		}

		#endregion

		#region frames

		/// <summary>
		/// A frame that is neither a register frame nor an error-text frame with the right checksum
		/// gets an answer with no double quote.
		/// </summary>
		private string sAnswer(string sFrame)
		{
			if (sFrame.StartsWith("{M"))
				return sRegisterAnswer(sFrame);
			if (sFrame.StartsWith("[M01M0F") && sFrame.Length == 17)
				return sErrorTextAnswer(sFrame);
			return "?\r";
		}

		/// <summary>
		/// "{M", two hex digits of address, then asterisks to read or hex digits to write. The answer
		/// is "{S", the address and the register's value in as many hex digits as the request had.
		/// </summary>
		private string sRegisterAnswer(string sFrame)
		{
			int iAddress;
			int iValue;

			if (sFrame.Length < 5 || sFrame.Length > 12
				|| !int.TryParse(sFrame.Substring(2, 2), NumberStyles.AllowHexSpecifier, null, out iAddress)
				|| iAddress >= m_Registers.Length)
				return "?\r";

			string sValue = sFrame.Substring(4);

			if (int.TryParse(sValue, NumberStyles.AllowHexSpecifier, null, out iValue))
				m_Registers[iAddress] = iValue;
			else if (sValue.Trim('*') != "")
				return "?\r";

			string sHex = ((uint)m_Registers[iAddress]).ToString("X8");
			return "{S" + iAddress.ToString("X2") + sHex.Substring(8 - sValue.Length) + "\r\n";
		}

		/// <summary>
		/// "[M01M0F", the error code in eight hex digits and a checksum: the low byte of the sum of
		/// the character codes before it. The answer holds the code's category digit and its text in
		/// double quotes; an unknown code has category 0 and no text.
		/// </summary>
		private string sErrorTextAnswer(string sFrame)
		{
			int iCode;
			int iCheckSum;
			int iSum = 0;

			foreach (char c in sFrame.Substring(0, 15))
				iSum += c;

			if (!int.TryParse(sFrame.Substring(7, 8), NumberStyles.AllowHexSpecifier, null, out iCode)
				|| !int.TryParse(sFrame.Substring(15, 2), NumberStyles.AllowHexSpecifier, null, out iCheckSum)
				|| iCheckSum != (iSum & 0xFF))
				return "?\r";

			(int iCategory, string sText) message;
			if (!m_Messages.TryGetValue(iCode, out message))
				message = (0, "");

			return "[S01M0F" + sFrame.Substring(7, 8) + message.iCategory + "\"" + message.sText + "\"\r";
		}

		#endregion

		#region IDisposable-Members
		/// <summary>
		/// Stops listening, closes the open connection and waits for the serving thread to end.
		/// </summary>
		public void Dispose()
		{
			lock (m_listener)
			{
				m_bDisposed = true;
				m_listener.Stop();
				if (m_client != null)
					m_client.Dispose();
			}
			m_thread.Join();
		}
		#endregion
	}
}
