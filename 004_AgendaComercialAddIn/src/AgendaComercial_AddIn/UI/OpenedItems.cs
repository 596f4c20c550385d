/*
 * Tracks open appointment items in a dictionary keyed by EntryID. Add and Remove ignore null items
 * and items with an empty EntryID, such as items not yet saved, and adding a second item with an
 * existing ID keeps the first one.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn.UI
{
    internal class OpenedItems : Dictionary<string, AppointmentItem>
    {
        public void Add(AppointmentItem appointmentItem)
        {
            if (appointmentItem != null)
            {
                var key = appointmentItem.EntryID;
                if (!string.IsNullOrEmpty(key))
                {
                    // The ContainsKey check stops a duplicate EntryID from throwing in the base
                    // dictionary's Add.
                    if (!this.ContainsKey(key))
                    {
                        this.Add(key, appointmentItem);
                    }
                }
            }
        }

        public void Remove(AppointmentItem appointmentItem)
        {
            if (appointmentItem != null)
            {
                var key = appointmentItem.EntryID;
                if (!string.IsNullOrEmpty(key))
                {
                    if (this.ContainsKey(key))
                    {
                        this.Remove(key);
                    }
                }
            }
        }
    }
}
