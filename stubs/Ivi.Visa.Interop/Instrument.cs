// Plain stand-in for the instrument itself, which these machines don't have: it remembers
// the argument of each command under its header and answers a query with the last value
// remembered under that header, or 0. It shows each line it receives on standard error.
using System;
using System.Collections.Generic;
using System.Text;

namespace Ivi.Visa.Interop
{
	public class Instrument
	{
		private readonly string address;
		private readonly Dictionary<string, string> settings =
			new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// Replies not yet read, each ended by a line feed.
		public readonly StringBuilder Output = new StringBuilder();

		public Instrument(string address)
		{
			this.address = address;
		}

		public void Receive(string line)
		{
			Console.Error.WriteLine("{0} <- {1}", address, line);
			string command = line.Trim();
			int space = command.IndexOf(' ');
			string header = (space < 0 ? command : command.Substring(0, space)).TrimStart(':');
			string argument = space < 0 ? "" : command.Substring(space + 1).Trim();

			string value;
			if(header.EndsWith("?"))
				Output.Append(settings.TryGetValue(header.TrimEnd('?'), out value) ? value : "0").Append('\n');
			else if(argument.Length > 0)
				settings[header] = argument;
		}
	}
}
