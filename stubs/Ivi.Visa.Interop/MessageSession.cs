// Stand-in for a VISA session to one instrument: passes each line written to the
// instrument stand-in and reads its replies.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Ivi.Visa.Interop
{
	public class MessageSession : IMessage
	{
		private Instrument instrument;

		public MessageSession(Instrument instrument)
		{
			this.instrument = instrument;
		}

		public int Timeout { get; set; }
		public bool SendEndEnabled { get; set; }
		public bool TerminationCharacterEnabled { get; set; }
		public byte TerminationCharacter { get; set; }

		public void Clear()
		{
			instrument.Output.Clear();
		}

		// A closed session has no instrument left to talk to.
		public void Close()
		{
			instrument = null;
		}

		public void WriteString(string data)
		{
			foreach(string line in data.Split('\n'))
			{
				if(line.Length > 0)
					instrument.Receive(line);
			}
		}

		public string ReadString(int count)
		{
			string output = instrument.Output.ToString();
			if(output.Length == 0)
			{
				Thread.Sleep(Timeout);
				throw new COMException("VI_ERROR_TMO: timeout expired before the read completed",
					unchecked((int)0xBFFF0015));
			}
			int length = Math.Min(count, output.Length);
			int end = output.IndexOf((char)TerminationCharacter);
			if(TerminationCharacterEnabled && end >= 0 && end < length)
				length = end + 1;
			instrument.Output.Remove(0, length);
			return output.Substring(0, length);
		}
	}
}
