/*
 * Exercises SQLiteProcess against the program's single SQLite file, starting each test from a
 * freshly created database. Rows are written through the data methods, or through raw SQL via
 * DataConnection. They are read back with Support.Rows as name-to-value dictionaries. Integer
 * columns come back as long, hence the L suffixes. Dates are stored as text and parsed here to
 * measure spans in days.
 */
using System;
using System.Linq;
using Xunit;
using YouTube_Downloader.Antivirus;
using YouTube_Downloader.Classes.Connection;
using YouTube_Downloader.classes.Connection;
using static YouTube_Downloader.Tests.Support;

namespace YouTube_Downloader.Tests
{
    public class DatabaseTests
    {
        readonly SQLiteProcess _SQLiteProcess = new SQLiteProcess();
        readonly DataConnection _DataConnection = new DataConnection();

        /// <summary>
        /// xUnit creates the class anew for each test, so the database file is deleted and the
        /// tables are recreated before every test.
        /// </summary>
        public DatabaseTests()
        {
            FreshDatabase();
        }

        [Fact]
        public void StartupCreatesTheEightTablesAndASecondStartChangesNothing()
        {
            // This row is written before the second startup and still counted after it, which
            // shows that startup leaves existing tables and data alone.
            _SQLiteProcess.InsertHashedFiles("kept");
            Program.SQLiteHandling();

            var tables = Rows(_DataConnection.SelectQuery("SELECT name FROM sqlite_master WHERE type = 'table'")).Select(r => (string)r["name"]);
            Assert.Equal(new[] { "CompletedScanResults", "Functionality", "HashedFiles", "ScanDetails", "ScanHistory", "Setting", "VersionFull", "VersionTrial" }, tables.OrderBy(t => t));
            Assert.Equal(1, _SQLiteProcess.SelectCountHash("kept"));
            // Malformed table SQL makes CreateTable throw.
            Assert.ThrowsAny<Exception>(() => SQliteTables.CreateTable("Broken", "CREATE TABLE Broken ("));
        }

        [Fact]
        public void TrialRecordIsWrittenOnceForSevenDaysAndRewritten()
        {
            _SQLiteProcess.InsertIntoTrial();
            // The second insert must not add a row, so Single below also checks the row count.
            _SQLiteProcess.InsertIntoTrial();
            var row = Rows(_SQLiteProcess.SelectFromTrial()).Single();
            Assert.Equal(7L, row["Days"]);
            // The third argument rounds both sides to three decimals, so the span must be seven
            // days to about a thousandth of a day.
            Assert.Equal(7, (DateTime.Parse((string)row["ExpiryDate"]) - DateTime.Parse((string)row["ActivationDate"])).TotalDays, 3);

            _SQLiteProcess.UpdateTrial("MAC1", "a", "b", 3);
            // The four values come back in column order, with the day count as a long.
            Assert.Equal(new object[] { "MAC1", "a", "b", 3L }, Rows(_SQLiteProcess.SelectFromTrial()).Single().Values);

            // With true, the trial row is rewritten. Five days left gives an expiry five days from
            // now and an activation two days ago, which keeps the seven-day span (7 - 5 = 2).
            _SQLiteProcess.UpdateDatabase(5, "MAC2", true);
            row = Rows(_SQLiteProcess.SelectFromTrial()).Single();
            Assert.Equal(5L, row["Days"]);
            Assert.Equal(5, (DateTime.Parse((string)row["ExpiryDate"]) - DateTime.Now).TotalDays, 0);
            Assert.Equal(2, (DateTime.Now - DateTime.Parse((string)row["ActivationDate"])).TotalDays, 0);
        }

        [Fact]
        public void FullRecordIsWrittenOnceForAYearAndRewritten()
        {
            _SQLiteProcess.InserIntoFull();
            _SQLiteProcess.InserIntoFull();
            Assert.Equal(365L, Rows(_SQLiteProcess.SelectFromFull()).Single()["Days"]);

            // With false, the full row is rewritten against 365 days, so 30 days left puts
            // activation 335 days back (365 - 30).
            _SQLiteProcess.UpdateDatabase(30, "MAC3", false);
            var row = Rows(_SQLiteProcess.SelectFromFull()).Single();
            Assert.Equal(new object[] { "MAC3", 30L }, new[] { row["MacId"], row["Days"] });
            Assert.Equal(335, (DateTime.Now - DateTime.Parse((string)row["ActivationDate"])).TotalDays, 0);
            // The full update writes nothing to the trial table.
            Assert.Empty(Rows(_SQLiteProcess.SelectFromTrial()));
        }

        [Fact]
        public void ScanHistoryKeepsOneRowPerNameAndPathAndFollowsTheHistorySetting()
        {
            // An apostrophe in the file name must survive being written and matched.
            _SQLiteProcess.InsertScanHistory("it's.exe", "/q/a", "h1");
            // This repeats the same name and path. No second row appears, and the hash from the
            // first insert is the one kept.
            _SQLiteProcess.InsertScanHistory("it's.exe", "/q/a", "h2");
            _SQLiteProcess.InsertScanHistory("it's.exe", "/q/b", "h3");
            _SQLiteProcess.InsertScanHistory("other.exe", "/q/a", "h4");

            Assert.Equal(2, Rows(_SQLiteProcess.SelectFilesRestore("it's.exe")).Count);
            Assert.Equal("h1", Rows(_SQLiteProcess.ScanHistoryGetFileHashValue("it's.exe", "/q/a")).Single()["FileHashName"]);
            Assert.True(_SQLiteProcess.RestoreFilesUpdate("other.exe", "/q/a"));

            // Three rows exist. With the setting off, GetScanHistory returns two of them; with it
            // on, it returns all three. The setting is set back to false afterwards so later tests
            // start from it.
            Properties.Settings.Default.AntAllowFullHistory = false;
            Assert.Equal(2, Rows(_SQLiteProcess.GetScanHistory()).Count);
            Properties.Settings.Default.AntAllowFullHistory = true;
            Assert.Equal(3, Rows(_SQLiteProcess.GetScanHistory()).Count);
            Properties.Settings.Default.AntAllowFullHistory = false;
        }

        [Fact]
        public void RemoveCallsReadAndChangeOnlyQuarantinedRows()
        {
            _SQLiteProcess.InsertScanHistory("a.exe", "/q/1", "h1");
            _SQLiteProcess.InsertScanHistory("a.exe", "/q/2", "h2");
            _SQLiteProcess.InsertScanHistory("b.exe", "/q/1", "h3");

            Assert.Equal(2, _SQLiteProcess.ScanHistoryRemoveSelectCount("a.exe"));
            // After this update, the /q/1 row of a.exe no longer counts in any of the remove
            // queries.
            Assert.True(_SQLiteProcess.ScanHistoryRemoveUpdate("a.exe", "/q/1"));
            Assert.Equal(0, _SQLiteProcess.ScanHistoryRemoveFilePathCount("a.exe", "/q/1"));
            Assert.Equal("/q/2", Rows(_SQLiteProcess.ScanHistoryRemoveSelect("a.exe")).Single()["FilePath"]);
            // The list keeps insertion order without the updated row: a.exe at /q/2, then b.exe at
            // /q/1.
            Assert.Equal(new[] { "/q/2", "/q/1" }, Rows(_SQLiteProcess.ScanHistoryRemoveAll()).Select(r => r["FilePath"]));

            Assert.True(_SQLiteProcess.ScanHistoryRemoveDelete("a.exe", "/q/2"));
            // Deleting a row that is already gone reports false.
            Assert.False(_SQLiteProcess.ScanHistoryRemoveDelete("a.exe", "/q/2"));
            Assert.Equal("b.exe", Rows(_SQLiteProcess.ScanHistoryRemoveAll()).Single()["FileName"]);
        }

        [Fact]
        public void QuarantineValidityFindsRowsOlderThanThirtyDays()
        {
            _SQLiteProcess.InsertScanHistory("old.exe", "/q", "h1");
            _SQLiteProcess.InsertScanHistory("new.exe", "/q", "h2");
            // Raw SQL backdates one scan date by 31 days, putting that row past the thirty-day
            // limit.
            _DataConnection.UpdateQuery("UPDATE ScanHistory SET ScanDate = '" + DateTime.Now.AddDays(-31).ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE FileName = 'old.exe'");

            Assert.Equal("old.exe", Rows(_SQLiteProcess.QuarantineValiditySelect()).Single()["FileName"]);
            // The update takes the old row out of the expired set and out of the quarantine list.
            Assert.True(_SQLiteProcess.QuarantineValidityUpdate("old.exe", "/q"));
            Assert.Empty(Rows(_SQLiteProcess.QuarantineValiditySelect()));
            Assert.Equal("new.exe", Rows(_SQLiteProcess.ScanHistoryRemoveAll()).Single()["FileName"]);
        }

        [Fact]
        public void ScanResultIsStoredWithItsDetailsAndReadBack()
        {
            // Writes one summary row plus its details. The last argument is the data size, which
            // is read back as a long.
            _SQLiteProcess.InsertIntoScanResultDetails("Quick", "2026-12-01 10:00:00", "Clean", "00:01:00", "120", "0", "0", 4096);

            Assert.Equal("Clean", Rows(_SQLiteProcess.GetScanResult()).Single()["ScanResult"]);
            Assert.Equal(1, _SQLiteProcess.GetResultsRowCount());
            // Details can be looked up by the summary's row id, which is 1 for the first row of a
            // fresh table, or by its date text as below.
            var details = Rows(_SQLiteProcess.DisplayScanResult(1)).Single();
            Assert.Equal(new object[] { "Quick", "120", 4096L }, new[] { details["ScanType"], details["ItemsScanned"], details["TotalDataScanned"] });
            Assert.Equal("00:01:00", Rows(_SQLiteProcess.DisplayScanResult("2026-12-01 10:00:00")).Single()["TimeElapsed"]);
        }

        [Fact]
        public void DetailsAreNotWrittenWhenTheSummaryFails()
        {
            // The trailing apostrophe in the scan type makes the summary insert fail, and no
            // detail row may appear after it.
            _SQLiteProcess.InsertIntoScanResultDetails("Quick'", "2026-12-01 10:00:00", "Clean", "00:01:00", "120", "0", "0", 4096);

            Assert.Equal(0, _SQLiteProcess.GetResultsRowCount());
            Assert.Empty(Rows(_SQLiteProcess.DisplayScanResult("2026-12-01 10:00:00")));
        }

        [Fact]
        public void KnownGoodHashesAreKeptOnceAndCleared()
        {
            // Inserting the same hash twice, apostrophe included, leaves a single row.
            _SQLiteProcess.InsertHashedFiles("ab'c");
            _SQLiteProcess.InsertHashedFiles("ab'c");
            Assert.Equal(1, _SQLiteProcess.SelectCountHash("ab'c"));

            _SQLiteProcess.DeleteHash();
            Assert.Equal(0, _SQLiteProcess.SelectCountHash("ab'c"));
        }

        [Fact]
        public void SettingRowsOneAndTwoAreRead()
        {
            // Both rows are inserted in one statement, so they take the first two row positions
            // that the two select methods read.
            _DataConnection.InsertQuery("INSERT INTO Setting (Name, Value) VALUES ('first', '1'), ('second', '2')");

            Assert.Equal("first", Rows(_SQLiteProcess.Selectsetting1()).Single()["Name"]);
            Assert.Equal("second", Rows(_SQLiteProcess.Selectsetting2()).Single()["Name"]);
        }
    }
}
