/*
 * Marks each log message as informational or an error, for mode filtering.
 */
namespace Logger
{
	public enum LogMessageType
	{
		Information,
		Error
	}
}
