/*
 * Turns a repository appointment-change row into a Change entity. A null row gives null. Null
 * IdExchange and WmExchange columns become null properties, so the accessors that throw on DB null
 * are never called.
 */
using Entities;
using static RepositoryConnector.Repository;

namespace RepositoryConnector.Mappers
{
    internal abstract class ChangeMapper
    {
        public static Change Map(ViewAppointmentsRow row)
        {
            if (row != null)
            {
                var e = new Change();
                e.Id = row.Item_Id;
                // Cast directly, so the stored numeric action must match the values of ChangeType.
                e.Type = (ChangeType)row.Item_Action;
                e.SmtpAddress = row.Item_SmtpAddress;
                e.IdExchange = row.IsItem_IdExchangeNull() ? null : row.Item_IdExchange;
                e.TSExchange = row.IsItem_WmExchangeNull() ? null : row.Item_WmExchange;
                return e;
            }
            else
                return null;
        }
    }
}
