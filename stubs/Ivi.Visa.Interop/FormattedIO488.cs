// Stand-in for the VISA COM library's formatted I/O: whole command lines out, whole replies in.
namespace Ivi.Visa.Interop
{
	public class FormattedIO488
	{
		public IMessage IO { get; set; }

		// Sends data as one complete command line.
		public void WriteString(string data, bool flushAndEND)
		{
			IO.WriteString(data + "\n");
		}

		// Returns one reply, read up to the termination character, without it.
		public string ReadString()
		{
			string terminator = ((char)IO.TerminationCharacter).ToString();
			string reply = "";
			do
				reply += IO.ReadString(256);
			while(!reply.EndsWith(terminator));
			return reply.Substring(0, reply.Length - 1);
		}
	}
}
