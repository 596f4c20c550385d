/*
 * Maps client view rows to Client entities, either singly or for a whole table. The table overload
 * feeds each row to the single-row one in row order.
 */
using System.Collections.Generic;
using Entities;
using static RepositoryConnector.Repository;

namespace RepositoryConnector.Mappers
{
    internal abstract class ClientMapper
    {
        public static Client Map(ViewClientsRow row)
        {
            if (row != null)
            {
                var e = new Client();
                // Identification becomes the client Code and is read without a null test. Name,
                // surname and address may come out null.
                e.Code = row.Identification;
                e.Name = row.IsNameNull() ? null : row.Name;
                e.Surname = row.IsSurnameNull() ? null : row.Surname;
                e.Address = row.IsAddressNull() ? null : row.Address;
                return e;
            }
            else
                return null;
        }
        public static Client[] Map(ViewClientsDataTable table)
        {
            List<Client> ret = new List<Client>();
            if (table != null)
            {
                foreach (ViewClientsRow row in table.Rows)
                    ret.Add(Map(row));
            }
            return ret.ToArray();
        }
    }
}
