namespace Evtero.Dev
{
	/// <summary>
	/// Where Log writes its lines.
	/// </summary>
	public interface ILogOuput
	{
		void WriteLine(string format, params object[] args);
	}
}
