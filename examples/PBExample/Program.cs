/*
 * Prints a unit's readings, with the address from the first argument. An optional second argument
 * is written as the set point before the status bits, error number and error text are printed. A
 * PBException prints its message and exits with 1. The connection is disposed on every path.
 */
using System;
using System.Globalization;
namespace SelriRex
{
	/// <summary>
	/// Connects to a unit, reads it, optionally sets its set point and reads its error text.
	/// Usage: PBExample ADDRESS [SETPOINT]
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project examples/PBExample -- ADDRESS [SETPOINT]");
				return 1;
			}

			// Output then uses a dot decimal separator on every machine locale.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			PBInterface pb = new PB();
			try
			{
				pb.bConnect(args[0]);
				Console.WriteLine("internal temperature: {0:0.###}", pb.fGetvTI());
				Console.WriteLine("set point: {0:0.###}", pb.fGetvSP());
				if (args.Length > 1)
					Console.WriteLine("set point now: {0:0.###}", pb.fSetvSP(float.Parse(args[1], CultureInfo.InvariantCulture)));

				Console.WriteLine("temperature control on: " + pb.bGetvStatus1_Bit0_TemperatureControlOn());
				Console.WriteLine("pump on: " + pb.bGetvStatus1_Bit4_PumpOn());
				Console.WriteLine("error: " + pb.bGetvStatus1_Bit8_Error());
				Console.WriteLine("warning: " + pb.bGetvStatus1_Bit9_Warning());

				int iError = pb.iGetvError();
				Console.WriteLine("error number: " + iError + ", " + pb.sGetErrorMessage(iError));
			}
			catch (PB.PBException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			finally
			{
				// Disposal sits in finally, so the connection also closes when an exception other
				// than PBException escapes, such as a FormatException from float.Parse.
				pb.Dispose();
			}
			return 0;
		}
	}
}
