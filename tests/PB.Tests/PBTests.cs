/*
 * Runs PB against a PBDevice on the loopback port, with a fresh device and a connected PB for each
 * test instance. Tests preset m_Registers or m_Messages, call PB, and check the returned values or
 * the registers PB wrote. Tests that need replies PBDevice never sends call Answer, which swaps
 * the device for a one-shot listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SelriRex.Stubs;
using Xunit;

// Every test uses port 8101, which bConnect fixes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelriRex.Tests
{
	/// <summary>
	/// Each test starts the unit's stand-in and connects a PB to it.
	/// </summary>
	public class PBTests: IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor, so the device is listening when bConnect
		/// is called.
		/// </summary>
		private readonly PBDevice m_Device = new PBDevice();
		private readonly PB m_PB = new PB();

		public PBTests()
		{
			m_PB.bConnect("127.0.0.1");
		}

		public void Dispose()
		{
			m_PB.Dispose();
			m_Device.Dispose();
		}

		/// <summary>
		/// Stops the stand-in and answers the next request on port 8101 with the reply, sent in the
		/// pieces that '|' marks, with a pause after each piece. The tests that refuse a reply use
		/// one for address FF, which no request names.
		/// </summary>
		private Task Answer(string sReply)
		{
			// Both are released first so that the new listener can take port 8101.
			m_PB.Dispose();
			m_Device.Dispose();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 8101);
			listener.Start();
			return Task.Run(() =>
			{
				using (Socket client = listener.AcceptSocket())
				{
					// One Receive takes the request, and its content is never checked.
					client.Receive(new byte[64]);
					foreach (string sPiece in sReply.Split('|'))
					{
						client.Send(Encoding.ASCII.GetBytes(sPiece));
						// The pause lets each piece reach PB before the next is sent.
						Thread.Sleep(100);
					}
				}
				listener.Stop();
			});
		}

		#region jobs

		[Fact]
		public void ConnectCheckAndClose()
		{
			Assert.True(m_PB.bConnected());
			m_PB.Dispose();

			// This is set after the first PB closed. Registers outlive connections, so the second
			// connection reads 9.
			m_Device.m_Registers[0x05] = 9;
			using (PB pb = new PB())
			{
				Assert.True(pb.bConnect("127.0.0.1"));
				Assert.True(pb.bConnected());
				Assert.Equal(9, pb.iGetvError());
			}
		}

		[Fact]
		public void ReadMeasuredValues()
		{
			// Register 0x01 holds thousandths and 0x0F tenths, so -12345 reads as -12.345 and 123
			// as 12.3. Register 0x03 comes back unscaled.
			m_Device.m_Registers[0x01] = -12345;
			m_Device.m_Registers[0x0F] = 123;
			m_Device.m_Registers[0x03] = 4321;

			Assert.Equal(-12.345f, m_PB.fGetvTI(), 3);
			Assert.Equal(12.3f, m_PB.fGetvNiv(), 3);
			Assert.Equal(4321, m_PB.iGetvpP());
		}

		[Fact]
		public void WriteScaledSettingAndReadBack()
		{
			// Setters scale before writing: 25.5 becomes 25500 in 0x00, 12.3 becomes 123 in 0x1E,
			// and 1.25 becomes 125 in 0x23.
			Assert.Equal(25.5f, m_PB.fSetvSP(25.5f), 3);
			Assert.Equal(25500, m_Device.m_Registers[0x00]);
			Assert.Equal(25.5f, m_PB.fGetvSP(), 3);

			Assert.Equal(12.3f, m_PB.fSetvTnInt(12.3f), 3);
			Assert.Equal(123, m_Device.m_Registers[0x1E]);

			Assert.Equal(1.25f, m_PB.fSetvKpProc(1.25f), 3);
			Assert.Equal(125, m_Device.m_Registers[0x23]);
		}

		[Fact]
		public void WriteIntegerSettingAndReadBack()
		{
			Assert.Equal(2, m_PB.iSetvTmpMode(2));
			Assert.Equal(2, m_PB.iGetvTmpMode());

			// 100000 is 186A0, five hex digits. PBDevice answers with as many digits as the
			// request had, so this round trip needs PB to send at least five.
			Assert.Equal(100000, m_PB.iSetvRampDuration(100000));
			Assert.Equal(100000, m_Device.m_Registers[0x59]);
			Assert.Equal(100000, m_PB.iGetvRampDuration());
		}

		[Fact]
		public void ReadStatusFlagsAndFields()
		{
			// 0x8311 sets bits 0, 4, 8, 9 and 15 and clears 1 and 14. 0x27 shifted right by one
			// and masked to four bits gives 3.
			m_Device.m_Registers[0x0A] = 0x8311;
			m_Device.m_Registers[0x3C] = 0x0027;

			Assert.True(m_PB.bGetvStatus1_Bit0_TemperatureControlOn());
			Assert.False(m_PB.bGetvStatus1_Bit1_Circulation());
			Assert.True(m_PB.bGetvStatus1_Bit4_PumpOn());
			Assert.True(m_PB.bGetvStatus1_Bit8_Error());
			Assert.True(m_PB.bGetvStatus1_Bit9_Warning());
			Assert.False(m_PB.bGetvStatus1_Bit14_Restart());
			Assert.True(m_PB.bGetvStatus1_Bit15_FreezeProtectionActive());
			Assert.Equal(3, m_PB.iGetvStatus2_Bit1to4_CoolingController());
		}

		[Fact]
		public void ChangeOneFlagOrFieldAndKeepTheRest()
		{
			// Only bit 0 changes: 0x02 becomes 0x03 and back, and bit 1 is kept.
			m_Device.m_Registers[0x17] = 0x02;
			Assert.True(m_PB.bSetvKeyLock_Bit0_Lock(true));
			Assert.Equal(0x03, m_PB.iGetvKeyLock());
			Assert.False(m_PB.bSetvKeyLock_Bit0_Lock(false));
			Assert.Equal(0x02, m_Device.m_Registers[0x17]);

			// Bits 0 to 2 go from 5 to 3, giving 0x0203. Then bits 8 to 9 go from 2 to 1, giving
			// 0x0103.
			m_Device.m_Registers[0x2E] = 0x0205;
			Assert.Equal(3, m_PB.iSetvPowCon_Bit0to2_Voltage(3));
			Assert.Equal(0x0203, m_Device.m_Registers[0x2E]);
			Assert.Equal(1, m_PB.iSetvPowCon_Bit8to9_MaximumCurrent(1));
			Assert.Equal(0x0103, m_Device.m_Registers[0x2E]);
		}

		[Fact]
		public void ErrorNumberAndItsText()
		{
			m_Device.m_Registers[0x05] = 7;
			// Category 2 puts "error: " before the text.
			m_Device.m_Messages[7] = (2, "pump runs dry");

			Assert.Equal(7, m_PB.iGetvError());
			Assert.Equal("error: pump runs dry", m_PB.sGetErrorMessage(7));
			Assert.Equal(0, m_PB.iSetvError(0));
			Assert.Equal(0, m_Device.m_Registers[0x05]);
		}

		[Fact]
		public async Task RefuseOutOfStepReply()
		{
			// An answer for address FF comes to a request for 01. The message shows the received
			// frame with CR and LF escaped.
			Task unit = Answer("{SFF00000000\r\n");
			using (PB pb = new PB())
			{
				pb.bConnect("127.0.0.1");
				PB.PBException e = Assert.Throws<PB.PBException>(() => pb.fGetvTI());
				Assert.Equal("received {SFF00000000\\r\\n expected {S01 ...", e.Message);
			}
			await unit;
		}

		#endregion

		#region branches and error paths

		[Fact]
		public async Task ReplyInPieces()
		{
			// The pieces join to {S01FFFFCFC7. 0xFFFFCFC7 is -12345 as a signed 32-bit value, so
			// the reading is -12.345.
			Task unit = Answer("{S01FF|FFCFC7\r\n");
			using (PB pb = new PB())
			{
				pb.bConnect("127.0.0.1");
				Assert.Equal(-12.345f, pb.fGetvTI(), 3);
			}
			await unit;
		}

		[Fact]
		public void GetterBeforeConnectThrows()
		{
			// No bConnect, so the read fails when sending.
			using (PB pb = new PB())
				Assert.Equal("could not send, not connected", Assert.Throws<PB.PBException>(() => pb.fGetvSP()).Message);
		}

		[Fact]
		public void SecondConnectThrows()
		{
			Assert.Equal("already connected to 127.0.0.1", Assert.Throws<PB.PBException>(() => m_PB.bConnect("127.0.0.1")).Message);
		}

		[Theory]
		[InlineData("127.0.0.1")]
		[InlineData("no address")]
		public void ConnectFailureThrows(string sAddress)
		{
			// With the device gone, nothing listens. Both inputs end in the same message.
			m_Device.Dispose();
			using (PB pb = new PB())
				Assert.Equal("unable to connect to " + sAddress, Assert.Throws<PB.PBException>(() => pb.bConnect(sAddress)).Message);
		}

		[Theory]
		[InlineData(0, "undefined message")]
		[InlineData(1, "safety stop: text")]
		[InlineData(2, "error: text")]
		[InlineData(3, "temporary error: text")]
		[InlineData(4, "warning: text")]
		[InlineData(5, "information: text")]
		public void ErrorTextByCategory(int iCategory, string sExpected)
		{
			// Category 0 yields a fixed text and ignores the stored one. Categories 1 to 5 each
			// pick a prefix.
			m_Device.m_Messages[42] = (iCategory, "text");
			Assert.Equal(sExpected, m_PB.sGetErrorMessage(42));
		}

		[Fact]
		public async Task ErrorTextWithoutQuote()
		{
			// The reply has no double quote, so a fixed text comes back instead of an exception.
			Task unit = Answer("{SFF00000000\r\n");
			using (PB pb = new PB())
			{
				pb.bConnect("127.0.0.1");
				Assert.Equal("wrong or unknown command sent", pb.sGetErrorMessage(7));
			}
			await unit;
		}

		[Fact]
		public void SetterRoundsAndKeepsSign()
		{
			// 25.4996 times 1000 is 25499.6, rounded to 25500. -40 keeps its sign as -40000 in
			// 0x30.
			m_PB.fSetvSP(25.4996f);
			Assert.Equal(25500, m_Device.m_Registers[0x00]);

			Assert.Equal(-40f, m_PB.fSetvMinSP(-40f), 3);
			Assert.Equal(-40000, m_Device.m_Registers[0x30]);
		}

		#endregion
	}
}
