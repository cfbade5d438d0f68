/*
 * Works out licence days from two sources. One is the pipe-separated answer the server sends back,
 * where the third field holds the days. The other is the ExpiryDate stored in the local trial and
 * full-version tables.
 */
using System;
using System.Data.SQLite;
using YouTube_Downloader.Antivirus;

namespace YouTube_Downloader.ApplicationRequirement
{
    public class ApplicationActivation
    {
        /// <summary>
        /// Splits the server's answer "code|message|days" into exactly three strings; missing
        /// fields are empty.
        /// </summary>
        public string[] ReturnResponseText(string responseText)
        {
            string[] fields = (responseText ?? string.Empty).Split('|');
            string[] response = { string.Empty, string.Empty, string.Empty };
            // At most three fields are copied, so "1|ok" gives {"1", "ok", ""} and "a|b|c|d" drops
            // "d".
            Array.Copy(fields, response, Math.Min(fields.Length, 3));
            return response;
        }

        public int GetRemainingDays(string url)
        {
            string days = ReturnResponseText(new InternetConnectionAndWebRequest().GetWebRequest(url))[2];
            // An empty days field counts as 0, while any other text that is not a number makes
            // Convert.ToInt32 throw.
            return days == string.Empty ? 0 : Convert.ToInt32(days);
        }

        /// <summary>
        /// Whole days left on the trial row; 7 while the trial has not begun.
        /// </summary>
        public int ReturnTrialVersionReaminingDays()
        {
            return DaysUntilExpiry(new SQLiteProcess().SelectFromTrial(), 7);
        }

        public int ReturnFullVersionReaminingDays()
        {
            return DaysUntilExpiry(new SQLiteProcess().SelectFromFull(), 0);
        }

        private static int DaysUntilExpiry(SQLiteDataReader reader, int daysWithoutRow)
        {
            // The reader is disposed on every path, including the early return when no row exists.
            using (reader)
            {
                if (!reader.Read())
                    return daysWithoutRow;
                // TimeSpan.Days truncates toward zero, so an expiry 2.9 days ahead gives 2 and a
                // past expiry gives zero or a negative count.
                return (DateTime.Parse(reader["ExpiryDate"].ToString()) - DateTime.Now).Days;
            }
        }
    }
}
