using System;

namespace Entities
{
	// Hora de fin para los combos: "s" muestra la hora, "c" la hora con la duración desde el inicio
	public class TimeItem : IFormattable
	{
		private readonly TimeSpan start;

		public TimeItem(TimeSpan time, TimeSpan start)
		{
			Time = time;
			this.start = start;
		}

		public TimeSpan Time { get; private set; }

		public string ToString(string format, IFormatProvider formatProvider)
		{
			string text = string.Format("{0}:{1:00}", Time.Hours, Time.Minutes);
			if (format == "c")
			{
				TimeSpan duration = Time - start;
				text += duration.TotalMinutes < 60
					? string.Format(" ({0} minutos)", duration.TotalMinutes)
					: string.Format(" ({0:0.#} horas)", duration.TotalHours);
			}
			return text;
		}

		public override string ToString()
		{
			return ToString("s", null);
		}
	}
}
