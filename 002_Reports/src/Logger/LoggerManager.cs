/*
 * Appends timestamped lines to a log file whose name can carry a calendar-period suffix, and can
 * remove older files. WriteLog filters by mode, resolves the file name once through LogFilePath,
 * appends, then optionally passes that name to DeletePreviousFiles. The settings are fixed at
 * construction.
 */
using System;
using System.IO;
using System.Globalization;
using Logger.Properties;

namespace Logger
{
	public class LoggerManager
	{
		/// <summary>
		/// Recomputed from the clock on every read, so writes move to a new file when the period
		/// changes; with None the base path is returned unchanged.
		/// </summary>
		public string LogFilePath
		{
			get
			{
				if (interval != LogInterval.None) {
					string logFolder = Path.GetDirectoryName(logFilePath);
					string logName = Path.GetFileNameWithoutExtension(logFilePath);
					string logExtension = Path.GetExtension(logFilePath);

					string intervalText = null;
					if (interval == LogInterval.Day) {
						intervalText = String.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", DateTime.Now);
					} else if (interval == LogInterval.Week) {
						// Days 1 to 6 give week 1 and day 7 gives week 2; width two pads single
						// digits with a space, as in "Week 5".
						int weekNumber = DateTime.Now.DayOfYear / 7 + 1;
						intervalText = String.Format(CultureInfo.CurrentCulture, "Week{0,2}", weekNumber);
					} else if (interval == LogInterval.Month) {
						intervalText = String.Format(CultureInfo.CurrentCulture, "{0:yyyyMM}", DateTime.Now);
					} else if (interval == LogInterval.ThreeMonths) {
						// Months 1-3 give 0, and the chain below maps 0 to 3 onto 1 to 4; October
						// gives 9 / 3 = 3, so Trimester4.
						int trimester = (DateTime.Now.Month - 1) / 3;
						if (trimester >= 3) {
							trimester = 4;
						} else if (trimester >= 2) {
							trimester = 3;
						} else if (trimester >= 1) {
							trimester = 2;
						} else if (trimester >= 0) {
							trimester = 1;
						}
						intervalText = String.Format(CultureInfo.CurrentCulture, "Trimester{0}", trimester);
					} else if (interval == LogInterval.FourMonths) {
						// May gives 4 / 4 = 1, mapped to Quarter2.
						int quarter = (DateTime.Now.Month - 1) / 4;
						if (quarter >= 2) {
							quarter = 3;
						} else if (quarter >= 1) {
							quarter = 2;
						} else if (quarter >= 0) {
							quarter = 1;
						}
						intervalText = String.Format(CultureInfo.CurrentCulture, "Quarter{0}", quarter);
					} else if (interval == LogInterval.SixMonths) {
						int semester = (DateTime.Now.Month - 1) / 6;
						if (semester >= 1) {
							semester = 2;
						} else if (semester >= 0) {
							semester = 1;
						}
						intervalText = String.Format(CultureInfo.CurrentCulture, "Semester{0}", semester);
					} else if (interval == LogInterval.Year) {
						intervalText = String.Format(CultureInfo.CurrentCulture, "{0:yyyy}", DateTime.Now);
					}

					// The suffix sits between name and extension, so app.log with SixMonths in
					// July becomes app.Semester2.log.
					return Path.Combine(logFolder, logName + "." + intervalText + logExtension);
				} else {
					return logFilePath;
				}
			}
		}

		private readonly LogInterval interval;
		private readonly bool deletePrevious;
		private readonly string logFilePath;
		private readonly LoggerMode mode = LoggerMode.ErrorOnly;

		public LoggerManager(string logFilePath, LoggerMode mode, LogInterval interval, bool deletePrevious)
		{
			this.logFilePath = logFilePath;
			this.mode = mode;
			this.interval = interval;
			this.deletePrevious = deletePrevious;
		}

		// Write a line into the log
        public void WriteLog(LogMessageType messageType, string message)
        {
			// None writes nothing, ErrorOnly writes only Error messages, Verbose writes both.
			if (mode == LoggerMode.Verbose || (mode == LoggerMode.ErrorOnly && messageType == LogMessageType.Error)) {
				try {
					// Read once so the append and the cleanup use the same name even if the period
					// changes in between.
					string file = LogFilePath;
					using (StreamWriter sw = new StreamWriter(file, true)) {
						// Invariant culture keeps the timestamp format fixed; ff adds hundredths
						// of a second.
						string text = String.Format(CultureInfo.InvariantCulture, "{0:yyyyMMdd HHmmssff} {1}", DateTime.Now, message);
						sw.WriteLine(text);
					}

					if (deletePrevious) {
						DeletePreviousFiles(file);
					}
				} catch (Exception) {
					// not to break the caller when logging fails...
				}
			}
        }

		/// <summary>
		/// Deletes every file in the base folder whose name starts with the base name, except those
		/// whose name without extension matches the current file ignoring case; with a suffix in
		/// use, app.log itself is deleted too.
		/// </summary>
		private void DeletePreviousFiles(string excludeFile)
		{
			string excludeName = Path.GetFileNameWithoutExtension(excludeFile);

			string logFolder = Path.GetDirectoryName(logFilePath);
			string logName = Path.GetFileNameWithoutExtension(logFilePath);

			string[] files = Directory.GetFiles(logFolder, logName + "*");
			foreach (string file in files) {
				string fileName = Path.GetFileNameWithoutExtension(file);
				if (String.Compare(excludeName, fileName, StringComparison.OrdinalIgnoreCase) != 0) {
					File.Delete(file);
				}
			}
		}
	}
}
