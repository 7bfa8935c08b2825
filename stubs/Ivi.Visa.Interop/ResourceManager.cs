// Stand-in for the VISA COM library's resource manager: opens GPIB, USB and TCPIP
// instrument addresses on the instrument stand-in (Instrument.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Ivi.Visa.Interop
{
	public enum AccessMode
	{
		NO_LOCK = 0
	}

	public class ResourceManager
	{
		// GPIB board::primary address; USB board::vendor id::product id::serial;
		// TCPIP board::host; each with an optional ::INSTR.
		private static readonly Regex ResourceName = new Regex(
			@"^(GPIB\d*::\d+|USB\d*::\w+::\w+::\w+|TCPIP\d*::[\w.-]+)(::INSTR)?$", RegexOptions.IgnoreCase);

		// One instrument per address, kept while the program runs.
		private static readonly Dictionary<string, Instrument> Instruments =
			new Dictionary<string, Instrument>(StringComparer.OrdinalIgnoreCase);

		public IMessage Open(string resourceName, AccessMode mode, int openTimeout, string optionString)
		{
			Match name = ResourceName.Match(resourceName);
			if(!name.Success)
				throw new COMException("VI_ERROR_INV_RSRC_NAME: invalid resource name " + resourceName,
					unchecked((int)0xBFFF0012));

			string address = name.Groups[1].Value;
			Instrument instrument;
			if(!Instruments.TryGetValue(address, out instrument))
			{
				instrument = new Instrument(address);
				Instruments.Add(address, instrument);
			}
			return new MessageSession(instrument);
		}
	}
}
