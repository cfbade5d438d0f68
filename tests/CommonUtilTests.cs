/*
 * Checks CommonUtil against framework values. It covers the folder lookups, the extension rules
 * for executables and archives, the ignore list and the OS checks. It also checks the
 * system-folder list, which is filled in before an error escapes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using YouTube_Downloader.Antivirus.Util;

namespace YouTube_Downloader.Tests
{
    public class CommonUtilTests
    {
        /// <summary>
        /// xUnit builds a new test object for every test, so each test gets its own instance.
        /// </summary>
        readonly CommonUtil _CommonUtil = new CommonUtil();

        [Fact]
        public void PathMethodsReturnExistingFoldersWithoutTheLastSegment()
        {
            Assert.Equal(Path.GetDirectoryName(typeof(CommonUtil).Assembly.Location), CommonUtil.AssemblyPath());
            Assert.Equal(Path.GetDirectoryName(System.Windows.Forms.Application.CommonAppDataPath), _CommonUtil.GetCommonAppDataPath());
            Assert.Equal(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), _CommonUtil.GetUserAppDataPath());
            // The user data folder must exist on disk, not just be named.
            Assert.True(Directory.Exists(_CommonUtil.GetUserAppDataPath()));
        }

        [Fact]
        public void FileRulesMatchTheirEndingsWhateverTheCase()
        {
            Assert.True(_CommonUtil.isExecutable("SETUP.EXE"));
            Assert.True(_CommonUtil.isExecutable("page.ht"));
            // Only the final extension counts, so ".exe" in the middle of a name does not make it
            // executable.
            Assert.False(_CommonUtil.isExecutable("setup.exe.txt"));
            Assert.True(_CommonUtil.isCompressed("Backup.ZIP"));
            Assert.False(_CommonUtil.isCompressed("zip.doc"));

            List<string> ignored = new List<string>();
            // Filling the same list twice shows what a repeated call does to the count checked
            // below.
            _CommonUtil.IgnoreFileList(ref ignored);
            _CommonUtil.IgnoreFileList(ref ignored);
            Assert.Equal(34, ignored.Count);
            Assert.Contains(@"net\framework", ignored);
        }

        [Fact]
        public void ThisSystemIsSupportedAndIsNotWindowsXP()
        {
            Assert.Equal("unknown", OSInfo.Name);
            Assert.True(CommonUtil.isSupported());
            Assert.False(CommonUtil.isWindowsXP());
        }

        [Fact]
        public void SystemFoldersAreAddedBeforeTheAccountQueryErrorReachesTheCaller()
        {
            // Starting from null shows that the method creates the list itself. After the throw,
            // the list holds the five lower-cased entries already added, and the last of them is a
            // literal path fragment.
            List<string> folders = null;
            Assert.ThrowsAny<Exception>(() => _CommonUtil.GetSystemFolders(ref folders));
            Assert.Equal(new[]
            {
                _CommonUtil.GetUserAppDataPath().ToLower(),
                _CommonUtil.GetCommonAppDataPath().ToLower(),
                CommonUtil.AssemblyPath().ToLower(),
                Environment.GetFolderPath(Environment.SpecialFolder.NetworkShortcuts).ToLower(),
                "\\system volume information"
            }, folders);
        }
    }
}
