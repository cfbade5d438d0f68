/*
 * Holds the database's SQL as constants. Each table has a name and a CREATE statement, plus
 * SELECT, INSERT, UPDATE and DELETE templates with numbered slots. SQliteTables.CreateTable takes
 * one name and statement pair and creates the table only when sqlite_master lacks it, so repeating
 * the call is harmless. Quoted slots take text, while unquoted slots take numbers: {3} Days, {6}
 * TotalDataScanned and the rowid in ScanDetailsDescription.
 */
using System;
using System.Data.SQLite;
using YouTube_Downloader.Classes.Connection;

namespace YouTube_Downloader.classes.Connection
{
    /// <summary>
    /// Table names, CREATE statements and the SQL templates that SQLiteProcess fills with
    /// string.Format; each {n} slot is filled in the order SQLiteProcess passes its values.
    /// </summary>
    public static class Queries
    {
        public const string TFunctionality = "Functionality";
        public const string QFunctionality = "CREATE TABLE Functionality (Name TEXT, Value TEXT)";
        public const string TSetting = "Setting";
        public const string QSetting = "CREATE TABLE Setting (Name TEXT, Value TEXT)";
        /// <summary>
        /// The implicit rowid selects these two rows, so the results depend on insertion order: in
        /// a table that has never lost rows, rowid 1 and 2 are the first two inserted.
        /// </summary>
        public const string Settingselect1 = "SELECT Name, Value FROM Setting WHERE rowid = 1";
        public const string Settingselect2 = "SELECT Name, Value FROM Setting WHERE rowid = 2";

        public const string TVersionTrial = "VersionTrial";
        public const string QVersionTrial = "CREATE TABLE VersionTrial (MacId TEXT, ActivationDate TEXT, ExpiryDate TEXT, Days INTEGER)";
        /// <summary>
        /// Counts the rows of VersionTrial, not its columns.
        /// </summary>
        public const string TrialColumnCount = "SELECT count(*) FROM VersionTrial";
        public const string TrailInsert = "INSERT INTO VersionTrial (MacId, ActivationDate, ExpiryDate, Days) VALUES ('{0}', '{1}', '{2}', {3})";
        public const string TrialSelect = "SELECT MacId, ActivationDate, ExpiryDate, Days FROM VersionTrial";
        /// <summary>
        /// With no WHERE clause this rewrites every row in the table. {3} is unquoted because Days
        /// is INTEGER.
        /// </summary>
        public const string TrialUpdate = "UPDATE VersionTrial SET MacId = '{0}', ActivationDate = '{1}', ExpiryDate = '{2}', Days = {3}";

        public const string TVersionFull = "VersionFull";
        /// <summary>
        /// VersionFull has the same layout and the same four templates as VersionTrial, and
        /// FullUpdate likewise rewrites every row.
        /// </summary>
        public const string QVesrionFull = "CREATE TABLE VersionFull (MacId TEXT, ActivationDate TEXT, ExpiryDate TEXT, Days INTEGER)";
        public const string FullColumnCount = "SELECT count(*) FROM VersionFull";
        public const string FullInsert = "INSERT INTO VersionFull (MacId, ActivationDate, ExpiryDate, Days) VALUES ('{0}', '{1}', '{2}', {3})";
        public const string FullSelect = "SELECT MacId, ActivationDate, ExpiryDate, Days FROM VersionFull";
        public const string FullUpdate = "UPDATE VersionFull SET MacId = '{0}', ActivationDate = '{1}', ExpiryDate = '{2}', Days = {3}";

        // The quarantine. Status is Quarantined on insert, then Restored, Removed or Expired.
        public const string TScanHistory = "ScanHistory";
        public const string QScanHistoryTable = "CREATE TABLE ScanHistory (FileName TEXT, FilePath TEXT, ScanDate TEXT, FileHashName TEXT, Status TEXT)";
        /// <summary>
        /// The pair FileName and FilePath identifies a file, and this count shows whether that pair
        /// is already recorded under any status.
        /// </summary>
        public const string ScanHistoryCount = "SELECT count(*) FROM ScanHistory WHERE FileName = '{0}' AND FilePath = '{1}'";
        /// <summary>
        /// Status is written into the SQL as 'Quarantined', so only four values are formatted in:
        /// {0} name, {1} path, {2} date and {3} hash name.
        /// </summary>
        public const string ScanHistoryInsert = "INSERT INTO ScanHistory (FileName, FilePath, ScanDate, FileHashName, Status) VALUES ('{0}', '{1}', '{2}', '{3}', 'Quarantined')";
        public const string ScanHistoryFull = "SELECT FileName, FilePath, ScanDate, FileHashName, Status FROM ScanHistory";
        /// <summary>
        /// These constants are joined at compile time. The partial select limits the full one to
        /// rows still quarantined, and the restore, remove and validity selects extend it with AND
        /// clauses.
        /// </summary>
        public const string ScanHistoryPartial = ScanHistoryFull + " WHERE Status = 'Quarantined'";
        /// <summary>
        /// This matches on FileName alone, so quarantined files with the same name in different
        /// folders all come back.
        /// </summary>
        public const string ScanHistoryRestoreSelect = ScanHistoryPartial + " AND FileName = '{0}'";
        public const string ScanHistoryRestoreUpdate = "UPDATE ScanHistory SET Status = 'Restored' WHERE FileName = '{0}' AND FilePath = '{1}'";
        /// <summary>
        /// This is an alias of the restore select, so editing one changes both;
        /// ScanHistoryRemoveAll is likewise the same text as ScanHistoryPartial.
        /// </summary>
        public const string ScanHistoryRemoveSelect = ScanHistoryRestoreSelect;
        public const string ScanHistoryRemoveSelectCount = "SELECT count(*) FROM ScanHistory WHERE Status = 'Quarantined' AND FileName = '{0}'";
        /// <summary>
        /// Adding the path condition makes this count take {0} name and {1} path and count one
        /// exact file among the quarantined rows.
        /// </summary>
        public const string ScanHistoryRemoveFilePathCount = ScanHistoryRemoveSelectCount + " AND FilePath = '{1}'";
        public const string ScanHistoryRemoveUpdate = "UPDATE ScanHistory SET Status = 'Removed' WHERE FileName = '{0}' AND FilePath = '{1}'";
        public const string ScanHistoryGetFileHashValue = "SELECT FileHashName FROM ScanHistory WHERE FileName = '{0}' AND FilePath = '{1}'";
        public const string ScanHistoryRemoveDelete = "DELETE FROM ScanHistory WHERE FileName = '{0}' AND FilePath = '{1}'";
        public const string ScanHistoryRemoveAll = ScanHistoryPartial;
        /// <summary>
        /// ScanDate is TEXT, so '&lt;' compares strings. The cutoff in {0} must use the same format
        /// as the stored dates, and the order holds only for a most-significant-first format such
        /// as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public const string QuarantineValiditySelect = ScanHistoryPartial + " AND ScanDate < '{0}'";
        public const string QuarantineValidityUpdate = "UPDATE ScanHistory SET Status = 'Expired' WHERE FileName = '{0}' AND FilePath = '{1}'";

        public const string TScanResult = "CompletedScanResults";
        public const string QScanResult = "CREATE TABLE CompletedScanResults (ScanType TEXT, ScanDate TEXT, ScanResult TEXT)";
        public const string ScanResultInsert = "INSERT INTO CompletedScanResults (ScanType, ScanDate, ScanResult) VALUES ('{0}', '{1}', '{2}')";
        /// <summary>
        /// rowid must be listed by name to be returned, because neither named columns nor * include
        /// it.
        /// </summary>
        public const string ScanResultSelect = "SELECT rowid, ScanType, ScanDate, ScanResult FROM CompletedScanResults";

        // ScanDate and ScanType tie a details row to its CompletedScanResults row.
        public const string TScanDetails = "ScanDetails";
        public const string QScanDetails = "CREATE TABLE ScanDetails (ScanDate TEXT, ScanType TEXT, TimeElapsed TEXT, ItemsScanned TEXT, ThreatsDetected TEXT, ThreatsNeutralised TEXT, TotalDataScanned INTEGER)";
        public const string ScanDetailsInsert = "INSERT INTO ScanDetails (ScanDate, ScanType, TimeElapsed, ItemsScanned, ThreatsDetected, ThreatsNeutralised, TotalDataScanned) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6})";
        /// <summary>
        /// The result has rowid first and then the seven columns, so column indexes are shifted by
        /// one from the CREATE order.
        /// </summary>
        public const string ScanDetailsDescription = "SELECT rowid, * FROM ScanDetails WHERE rowid = {0}";
        /// <summary>
        /// This selects by ScanDate only, so two scans that share the same date text both come
        /// back.
        /// </summary>
        public const string ScanResultString = "SELECT rowid, * FROM ScanDetails WHERE ScanDate = '{0}'";

        public const string THashed = "HashedFiles";
        public const string QHashed = "CREATE TABLE HashedFiles (Hash TEXT)";
        /// <summary>
        /// HashedFiles has no unique constraint, so a hash stays single only if this count is
        /// checked before HashInsert runs.
        /// </summary>
        public const string HashSelect = "SELECT count(*) FROM HashedFiles WHERE Hash = '{0}'";
        public const string HashInsert = "INSERT INTO HashedFiles (Hash) VALUES ('{0}')";
    }

    /// <summary>
    /// Creates tables from the name and CREATE pairs declared above.
    /// </summary>
    public static class SQliteTables
    {
        /// <summary>
        /// Creates the table when the database lacks it; a failure is thrown to the caller.
        /// </summary>
        public static void CreateTable(string tableName, string createQuery)
        {
            using (SQLiteConnection connection = new DataConnection().OpenConnection())
            using (SQLiteCommand command = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name", connection))
            {
                // Only the lookup binds the table name as a parameter; the CREATE text is run as
                // given.
                command.Parameters.AddWithValue("@name", tableName);
                if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                {
                    // Reusing the same command keeps the check and the CREATE on one open
                    // connection.
                    command.CommandText = createQuery;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
