/*
 * Selects which messages get written and which calendar period names each log file.
 */
namespace Logger
{
	public enum LoggerMode
	{
		None = 0,
		ErrorOnly = 1,
		Verbose = 2
	}


	public enum LogInterval
	{
		// No interval
		None = 0, 
        Day = 1, 
        Week = 2,
        Month = 3, 
        ThreeMonths = 4,
        FourMonths = 5,
        SixMonths = 6,
        Year = 7
    }
}
