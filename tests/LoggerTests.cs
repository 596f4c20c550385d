/*
 * Checks LoggerManager's file naming, mode filtering and removal of older files, each test working
 * in its own temp folder. The constructor creates the folder and Dispose deletes it recursively,
 * and xUnit builds a new instance per test.
 */
using System;
using System.Globalization;
using System.IO;
using Logger;
using Xunit;

public class LoggerTests : IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), "logtest" + Guid.NewGuid().ToString("N"));

	public LoggerTests()
	{
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	[Fact]
	public void WriteLogWritesTimestampedLinesToTheDayFileAndDeletesOlderFiles()
	{
		// The name follows the daily pattern with an old date; the last constructor argument being
		// true is expected to remove it.
		string old = Path.Combine(folder, "sender.20000101.log");
		File.WriteAllText(old, "old");
		var logger = new LoggerManager(Path.Combine(folder, "sender.log"), LoggerMode.Verbose, LogInterval.Day, true);

		logger.WriteLog(LogMessageType.Information, "uno");
		logger.WriteLog(LogMessageType.Error, "dos");

		// The Day interval puts yyyyMMdd before the extension.
		string file = Path.Combine(folder, "sender." + DateTime.Now.ToString("yyyyMMdd") + ".log");
		Assert.Equal(file, logger.LogFilePath);
		string[] lines = File.ReadAllLines(file);
		Assert.Equal(2, lines.Length);
		// Each line starts with two eight-digit fields, followed by the message.
		Assert.Matches(@"^\d{8} \d{8} uno$", lines[0]);
		Assert.EndsWith(" dos", lines[1]);
		Assert.False(File.Exists(old));
	}

	[Theory]
	[InlineData(LoggerMode.ErrorOnly, "error")]
	[InlineData(LoggerMode.None, null)]
	public void ModeFiltersMessages(LoggerMode mode, string expected)
	{
		string path = Path.Combine(folder, "x.log");
		// LogInterval.None keeps the path as given.
		var logger = new LoggerManager(path, mode, LogInterval.None, false);

		logger.WriteLog(LogMessageType.Information, "info");
		logger.WriteLog(LogMessageType.Error, "error");

		if (expected == null)
		{
			// Mode None writes nothing, so the file is never created.
			Assert.False(File.Exists(path));
		}
		else
		{
			// ErrorOnly keeps only the error line.
			Assert.EndsWith(" " + expected, Assert.Single(File.ReadAllLines(path)));
		}
	}

	[Fact]
	public void IntervalNamesTheFile()
	{
		DateTime now = DateTime.Now;
		string Name(LogInterval interval) => Path.GetFileName(new LoggerManager(Path.Combine(folder, "a.log"), LoggerMode.Verbose, interval, false).LogFilePath);

		Assert.Equal("a.log", Name(LogInterval.None));
		// Week is DayOfYear / 7 + 1, padded to width 2. Day 10 gives 10 / 7 + 1 = 2, so the name
		// is "a.Week 2.log".
		Assert.Equal(string.Format(CultureInfo.CurrentCulture, "a.Week{0,2}.log", now.DayOfYear / 7 + 1), Name(LogInterval.Week));
		Assert.Equal("a." + now.ToString("yyyyMM") + ".log", Name(LogInterval.Month));
		// Month groups: for May, (5 - 1) / 3 + 1 = 2 for three months and (5 - 1) / 4 + 1 = 2 for
		// four months.
		Assert.Equal("a.Trimester" + ((now.Month - 1) / 3 + 1) + ".log", Name(LogInterval.ThreeMonths));
		Assert.Equal("a.Quarter" + ((now.Month - 1) / 4 + 1) + ".log", Name(LogInterval.FourMonths));
		Assert.Equal("a.Semester" + ((now.Month - 1) / 6 + 1) + ".log", Name(LogInterval.SixMonths));
		Assert.Equal("a." + now.Year + ".log", Name(LogInterval.Year));
	}
}
