/*
 * Holds one lookup table of Duple entries, together with the names and filter settings that
 * describe it, a timestamp, a one-way requested flag and an associated file name. Callers find
 * entries with FilterByCode, which compares codes after stripping leading zeros from both sides.
 */
using System;
using Entities;

namespace AgendaComercial_AddIn.Masters
{
    /// <summary>
    /// Clase Contenedora de los Datos de la MasterTable
    /// </summary>
    [Serializable]
    public class MasterTable
    {
        /// <summary>
        /// Starts false, and only SetRequested changes it; nothing in the class sets it back to
        /// false.
        /// </summary>
        private bool requested = false;
        private string fileName;
        public DateTime TimeStamp { get; set; }
        public string ResultMasterTableName { get; set; }
        public string FilterMasterTableName { get; set; }
        public string FilterMasterTableKey { get; set; }
        public bool FilterEnabledItemsOnly { get; set; }
        public Duple[] Result { get; set; }

        public bool Requested
        {
            get { return this.requested; }
        }
        public MasterTable()
        {
        }
        public void SetRequested()
        {
            requested = true;
        }
        public void SetFileName(string fileName)
        {
            this.fileName = fileName;
        }
        public string GetFileName()
        {
            return this.fileName;
        }
        /// <summary>
        /// Buscar un AppointmentResult by code contenido en el MasterTable
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Duple FilterByCode(string id)
        {
            // A null or empty id, or a null Result array, skips the scan and returns null.
            if (!string.IsNullOrEmpty(id) && this.Result != null)
            {
                // Leading zeros are stripped on both sides, so an id of "007" matches an entry
                // whose ID is "7" or "0007"; an all-zero id trims to empty and matches only IDs
                // that are also all zeros.
                var trimmedID = id.TrimStart('0');
                foreach (var value in this.Result)
                {
                    var valueID = value.ID.TrimStart('0');
                    if (string.Compare(valueID, trimmedID, StringComparison.Ordinal) == 0)
                    {
                        // The first match in array order wins, so if two IDs are equal after
                        // trimming, the earlier entry is returned.
                        return value;
                    }
                }
            }
            return null;
        }
    }
}
