/*
 * Turns appointment result view rows into AppointmentResult entities, either one row at a time or
 * a whole table at once. The table overload calls the row overload for each row in order.
 */
using System.Collections.Generic;
using Entities;
using static RepositoryConnector.Repository;

namespace RepositoryConnector.Mappers
{
    internal abstract class AppointmentResultMapper
    {
        public static AppointmentResult Map(ViewAppointmentResultsRow row)
        {
            if (row != null)
            {
                var e = new AppointmentResult();
                // The row's Code column fills ProductCode. Each of the three values is null when
                // its column is null.
                e.ProductCode = row.IsCodeNull() ? (int?)null : row.Code;
                e.ResultCauseCode = row.IsResultCauseNull() ? (int?)null : row.ResultCause;
                e.ResultCode = row.IsResultNull() ? (int?)null : row.Result;
                return e;
            }
            else
                return null;
        }
        public static AppointmentResult[] Map(ViewAppointmentResultsDataTable resultsTable)
        {
            List<AppointmentResult> ret = new List<AppointmentResult>();
            // A null or empty table yields an empty array, never null.
            if (resultsTable != null && resultsTable.Rows.Count > 0)
            {
                foreach (ViewAppointmentResultsRow row in resultsTable.Rows)
                    ret.Add(Map(row));
            }
            return ret.ToArray();
        }
    }
}
