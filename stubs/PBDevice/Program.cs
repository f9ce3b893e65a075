// Stand-in for the temperature-control unit, for running and testing the library here.
using System;
using System.Globalization;
using System.Threading;
namespace SelriRex.Stubs
{
	/// <summary>
	/// Starts the stand-in, presets registers from ADDR=VALUE arguments (address in hex as in the
	/// frames, value a decimal int) and runs until stopped.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			int[] aiAddress = new int[args.Length];
			int[] aiValue = new int[args.Length];

			for (int i = 0; i < args.Length; i++)
			{
				string[] asPart = args[i].Split('=');
				if (asPart.Length != 2
					|| !int.TryParse(asPart[0], NumberStyles.AllowHexSpecifier, null, out aiAddress[i])
					|| aiAddress[i] > 0x91
					|| !int.TryParse(asPart[1], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out aiValue[i]))
				{
					Console.Error.WriteLine("usage: PBDevice [ADDR=VALUE ...]  (ADDR hex 00 to 91, VALUE decimal, e.g. 01=21500 05=7)");
					return 1;
				}
			}

			PBDevice device = new PBDevice();
			for (int i = 0; i < args.Length; i++)
				device.m_Registers[aiAddress[i]] = aiValue[i];

			Console.WriteLine("PBDevice listening on 127.0.0.1:8101");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
