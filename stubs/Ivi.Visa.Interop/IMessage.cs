// Stand-in for the VISA COM library's message based session: the members the form and
// FormattedIO488 call.
namespace Ivi.Visa.Interop
{
	public interface IMessage
	{
		int Timeout { get; set; }
		bool SendEndEnabled { get; set; }
		bool TerminationCharacterEnabled { get; set; }
		byte TerminationCharacter { get; set; }

		void Clear();
		void Close();
		void WriteString(string data);
		/// Reads at most count characters, stopping after the termination character when it is enabled.
		string ReadString(int count);
	}
}
