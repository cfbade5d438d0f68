using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using YouTube_Downloader.Antivirus.Util;

// Windows Forms and the one database file are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YouTube_Downloader.Tests
{
    static class Support
    {
        public static readonly string RepoRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        /// <summary>
        /// Runs the action and closes each message box it shows, returning their texts.
        /// </summary>
        public static List<string> MessagesShownBy(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Reads every row of the reader, each as column name to value, and closes it.
        /// </summary>
        public static List<Dictionary<string, object>> Rows(SQLiteDataReader reader)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (reader)
            {
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, reader.GetValue));
            }
            return rows;
        }

        /// <summary>
        /// Starts every test that uses it on an empty database with the program's tables.
        /// </summary>
        public static void FreshDatabase()
        {
            File.Delete(Path.Combine(new CommonUtil().GetCommonAppDataPath(), "Database.sqlite"));
            Program.SQLiteHandling();
        }

        /// <summary>
        /// Leaves no window open and the settings at their defaults for the next test.
        /// </summary>
        public static void CloseWindowsAndResetSettings()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            // Sends the closes to the X server, so no stale window is left on the screen.
            Application.DoEvents();
            Properties.Settings.Default.Reset();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
