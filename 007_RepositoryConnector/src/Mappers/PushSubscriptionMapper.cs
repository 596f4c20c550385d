/*
 * Builds PushSubscriptionInfo entities from subscription view rows, one row or a full table at a
 * time. The table overload maps each row through the row overload and returns an empty array for a
 * null table.
 */
using System;
using static RepositoryConnector.Repository;
using System.Collections.Generic;
using Entities;

namespace RepositoryConnector.Mappers
{
    internal abstract class PushSubscriptionMapper
    {
        public static PushSubscriptionInfo Map(ViewSubscriptionsRow row)
        {
            if (row != null)
            {
                var e = new PushSubscriptionInfo();
                e.SmtpAddress = row.SmtpAddress;
                // The column value is cast straight to SubscriptionStates, with no check that it
                // names a defined member.
                e.SubscriptionState = (SubscriptionStates)row.SubscriptionState;
                e.SubscriptionId = !row.IsSubscriptionIDNull() ? row.SubscriptionID : null;
                // Watermark and Timestamp are filled from the LastWatermark and TimeStamp columns,
                // each null when its column is null.
                e.Watermark = !row.IsLastWatermarkNull() ? row.LastWatermark : null;
                e.Timestamp = row.IsTimeStampNull() ? (DateTime?)null : row.TimeStamp;
                e.Message = !row.IsMessageNull() ? row.Message : null;
                return e;
            }
            else
                return null;
        }
        public static PushSubscriptionInfo[] Map(ViewSubscriptionsDataTable table)
        {
            List<PushSubscriptionInfo> ret = new List<PushSubscriptionInfo>();
            if (table != null)
            {
                foreach (ViewSubscriptionsRow row in table.Rows)
                    ret.Add(Map(row));
            }
            return ret.ToArray();
        }
    }
}
