/*
 * Keeps an in-memory list of master tables that is also stored as XML files in a per-user cache
 * folder, so lookup data survives restarts. LoadFromDisc fills the list from those files once per
 * process. GetTable then finds a table by its four-part key, or fetches it from MastersProxy,
 * saves it and adds it. Each table is refreshed from the service at most once after it is loaded,
 * tracked by its Requested flag; the typed getters sit on top of GetTable and map or filter its
 * Result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using AgendaComercial_AddIn.Properties;
using AgendaComercial_AddIn.Mappers;
using Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn.Masters
{
    public class MasterTableList : List<MasterTable>
    {
        /// <summary>
        /// This is a folder under the current user's roaming application data. Both LoadFromDisc
        /// and FormatMasterFileName build their paths from it.
        /// </summary>
        private static string MastersPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AgendaComercial\Cache");
        /// <summary>
        /// The flag is static, so it is shared by every instance. Once any instance has loaded from
        /// disc, later calls on any instance do nothing, and nothing shown resets it.
        /// </summary>
        private static bool LoadedFromDisc = false;

        #region Disc Methods

        public void LoadFromDisc()
        {
            if (!LoadedFromDisc)
            {
                DirectoryInfo dir = new DirectoryInfo(MastersPath);
                if (dir.Exists)
                {
                    // Only files ending in the configured masters extension are read, which
                    // matches the names that FormatMasterFileName produces.
                    FileInfo[] list = dir.GetFiles("*" + Settings.Default.MastersExtension);

                    MasterTable table;
                    foreach (FileInfo file in list)
                    {
                        table = DeserializeFromFile(file.FullName);
                        Add(table);
                    }
                }
                else
                {
                    // On first run the folder does not exist yet. It is created so that
                    // SerializeToFile can write into it, and nothing is loaded.
                    dir.Create();
                }
                LoadedFromDisc = true;
            }
        }

        public MasterTable GetTable(string resultTable, string sourceTable, string sourceKey)
        {
            return this.GetTable(resultTable, sourceTable, sourceKey, false);
        }

        /// <summary>
        /// A table matches only if all four key parts agree: the three names case-insensitively and
        /// the enabled-items flag exactly. On a match, a table not yet requested is refreshed once
        /// through UpdateMasterTableFromDB. On a miss, the table is fetched, saved to disc and
        /// added. The method returns null only when the service returns null.
        /// </summary>
        public MasterTable GetTable(string resultTable, string sourceTable, string sourceKey, bool enabledItemsOnly)
        {
            foreach (MasterTable item in this)
            {
                if (string.Compare(resultTable, item.ResultMasterTableName, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(sourceTable, item.FilterMasterTableName, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(sourceKey, item.FilterMasterTableKey, StringComparison.OrdinalIgnoreCase) == 0
                    && enabledItemsOnly == item.FilterEnabledItemsOnly)
                {
                    if (!item.Requested)
                    {
                        UpdateMasterTableFromDB(item);
                    }
                    return item;
                }
            }

            // A new table has no stored timestamp, so DateTime.MinValue is passed here.
            // UpdateMasterTableFromDB passes the table's stored TimeStamp instead.
            MasterTable masterTable = MastersProxy.GetMasterTable(resultTable, sourceTable, sourceKey, enabledItemsOnly, DateTime.MinValue);
            if (masterTable != null)
            {
                // Marking the table as requested stops later GetTable or UpdateFromDB calls from
                // fetching it again in this session.
                masterTable.SetRequested();
                SerializeToFile(masterTable);
                this.Add(masterTable);
                return masterTable;
            }

            return null;
        }

        public void SerializeToFile(MasterTable table)
        {
            // Creating the StreamWriter overwrites any file already at this path. This is how a
            // refreshed table replaces its old copy on disc.
            string filename = FormatMasterFileName(table);

            StreamWriter writer = new StreamWriter(filename);
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(table.GetType());
                xmlSerializer.Serialize(writer, table);

                // The file name is recorded only after serialization succeeds. RemoveFile later
                // relies on it to delete the right file.
                table.SetFileName(filename);
            }
            finally
            {
                writer.Close();
                writer.Dispose();
            }
        }

        public MasterTable DeserializeFromFile(string filename)
        {
            StreamReader reader = new StreamReader(filename);
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MasterTable));
                MasterTable table = xmlSerializer.Deserialize(reader) as MasterTable;
                // The "as" cast yields null when the XML root does not deserialize to a
                // MasterTable. In that case no file name is set.
                if (table != null)
                {
                    table.SetFileName(filename);
                }
                return table;
            }
            finally
            {
                reader.Close();
                reader.Dispose();
            }
        }

        public void RemoveFile(MasterTable table)
        {
            // If no file name was ever set, File.Exists returns false and nothing happens. An
            // IOException, for example from a locked file, is ignored, but other exceptions still
            // propagate.
            string filename = table.GetFileName();
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (IOException)
                {
                }
            }
        }

        private static string FormatMasterFileName(MasterTable table)
        {
            // The key parts are joined with no separator. For example, result table "Products"
            // with empty filter name, empty key and false gives "ProductsFalse" followed by the
            // extension.
            string name = string.Format("{0}{1}{2}{3}{4}",
                table.ResultMasterTableName,
                table.FilterMasterTableName,
                table.FilterMasterTableKey,
                table.FilterEnabledItemsOnly,
                Settings.Default.MastersExtension);
            
            return Path.Combine(MastersPath, name);
        }
        #endregion

        #region Get Methods

        public Entities.AppointmentAction[] GetActionList(bool forSelect)
        {
            // forSelect is passed as the enabled-items flag, so the filtered and unfiltered action
            // lists are cached as separate tables with separate files.
            MasterTable list = OutlookManager.MasterTableList.GetTable(Settings.Default.MasterTableNameActions, string.Empty, string.Empty, forSelect);
            return ActionMapper.Map(list.Result);
        }
        public Entities.AppointmentAction GetActionByCode(string code)
        {
            // The by-code getters always ask for the full table (enabled-items flag false) and
            // then pick one entry with FilterByCode.
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameActions, string.Empty, string.Empty);
            return ActionMapper.Map(list.FilterByCode(code));
        }

        public Entities.Product[] GetProductList()
        {
            MasterTable list = OutlookManager.MasterTableList.GetTable(Settings.Default.MasterTableNameProducts, string.Empty, string.Empty);
            return ProductMapper.Map(list.Result);
        }

        public Entities.Product GetProductByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameProducts, string.Empty, string.Empty);
            return ProductMapper.Map(list.FilterByCode(code));
        }

        public Entities.Duple GetObjectiveByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameObjective, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }

        public Entities.Duple GetAproximationByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameAproximation, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }
        
        public Entities.Duple GetResultByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameAppointmentResult, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }

        public Entities.Duple GetResultCauseByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameResultCause, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }

        public Entities.Duple GetProductResultByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameProductResult, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }

        public Entities.Duple GetProductResultCauseByCode(string code)
        {
            MasterTable list = this.GetTable(Settings.Default.MasterTableNameResultCause, string.Empty, string.Empty);
            return list.FilterByCode(code);
        }
        #endregion


        /// <summary>
        /// This refreshes every table that has not been requested in this session, typically the
        /// ones that LoadFromDisc read from files.
        /// </summary>
        public void UpdateFromDB()
        {
            foreach (MasterTable item in this)
            {
                if (!item.Requested)
                {
                    UpdateMasterTableFromDB(item);
                }
            }
        }

        private void UpdateMasterTableFromDB(MasterTable table)
        {
            try
            {
                // The stored TimeStamp is sent along with the table's key. A null reply leaves the
                // cached Result and file unchanged.
                MasterTable masterTable = MastersProxy.GetMasterTable(
                    table.ResultMasterTableName, table.FilterMasterTableName, table.FilterMasterTableKey, table.FilterEnabledItemsOnly, table.TimeStamp);
                if (masterTable != null)
                {
                    table.TimeStamp = masterTable.TimeStamp;
                    table.Result = masterTable.Result;
                    SerializeToFile(table);
                }
            }
            catch
            {
                RemoveFile(table);
            }
            // This runs on both success and failure, so a failed refresh is not retried by later
            // GetTable or UpdateFromDB calls on this list.
            table.SetRequested();
        }
    }
}
