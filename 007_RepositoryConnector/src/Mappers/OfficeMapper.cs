/*
 * Maps office view rows to Office entities, either singly or for a whole table. A null row maps to
 * null and a null table to an empty array.
 */
using System.Collections.Generic;
using Entities;
using static RepositoryConnector.Repository;

namespace RepositoryConnector.Mappers
{
    internal abstract class OfficeMapper
    {
        public static Office Map(ViewOfficesRow row)
        {
            if (row != null)
            {
                var e = new Office();
                // Code and Name are read without null tests, so only the SMTP address may come out
                // null.
                e.Code = row.OfficeCode;
                e.Name = row.OfficeName;
                e.SmtpAddress = row.IsOfficeSmtpAddressNull() ? null : row.OfficeSmtpAddress;
                return e;
            }
            else
                return null;
        }
        public static Office[] Map(ViewOfficesDataTable table)
        {
            List<Office> ret = new List<Office>();
            if (table != null)
            {
                foreach (ViewOfficesRow row in table.Rows)
                    ret.Add(Map(row));
            }
            return ret.ToArray();
        }
    }
}
