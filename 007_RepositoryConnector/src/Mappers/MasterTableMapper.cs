/*
 * Converts typed dataset rows from the masters views into Duple entities and last-update
 * timestamps. Each row mapper returns null for a null row. The table mapper walks the rows through
 * the row mapper into an array, which is empty when the table is null.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace RepositoryConnector.Mappers
{
    internal abstract class MasterTableMapper
    {
        public static Duple Map(Repository.ViewMastersValueRow row)
        {
            if (row != null)
            {
                return new Duple()
                           {
                               ID = row.Key,
                               Description = row.Value,
                               Data1 = row.IsData1Null() ? null : row.Data1,
                               Data2 = row.IsData2Null() ? null : row.Data2
                           };
            }
            return null;
        }

        public static Duple[] Map(Repository.ViewMastersValueDataTable table)
        {
            var ret = new List<Duple>();
            if (table != null)
            {
                foreach (Repository.ViewMastersValueRow row in table.Rows)
                {
                    ret.Add(Map(row));
                }
            }
            return ret.ToArray();
        }

        public static DateTime? Map(Repository.ViewMastersUpdateRow row)
        {
            if (row != null)
            {
                return row.LastUpdate;
            }
            return null;
        }
    }
}
