using System;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms;

using YouTube_Downloader.Logs;
using YouTube_Downloader.ApplicationRequirement;
using YouTube_Downloader.Classes.Connection;
using YouTube_Downloader.classes.Connection;
 
namespace YouTube_Downloader.Antivirus
{
    public class SQLiteProcess
    {
        private DataConnection _DataConnection=new DataConnection();
        private InternetConnectionAndWebRequest Internet_WebRequest = new InternetConnectionAndWebRequest();

        // Doubles Single Quotes So A Value Can Be Placed Inside A Quoted SQL Literal
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

         //Insert Into Trial
        public void InsertIntoTrial()	// Define a Method Named 'InsertIntoTrial'
		{
			// Any failure here is only logged, so the caller gets no signal that the trial row was
			// not created.
			try	// Exception Handling Begins
			{
				int TrialCount = _DataConnection.SelectQueryCount(Queries.TrialColumnCount);	// Get Total Column Count Of Trial Table
				// The row is written only when the table is empty, so repeated calls keep the
				// first trial record and its start date.
				if (TrialCount == 0)	// Check Is Count 0
				{
					// Trial Table Insert Query
					string TrailInsertQuery = Queries.TrailInsert;
					// The record runs 7 days from now. For example, a start of the 1st gives an
					// expiry of the 8th. Dates use the current culture's default format.
					string TrialInsertQuery = string.Format(TrailInsertQuery, Internet_WebRequest.GetMacAddress(), DateTime.Now.ToString(), DateTime.Now.AddDays(7).ToString(), 7);

					_DataConnection.InsertQuery(TrialInsertQuery);	// Execute Insert Query
				}//if close
			}					// Try Close
			catch (Exception ex)	// Catching Exception
			{
				// The message is appended with no separator after the method tag.
				ErrorLog.CreateLogFile("SQLiteProcess-InsertIntoTrial"+ex.Message);	// Log Error
			}
		}//method close


        public SQLiteDataReader SelectFromTrial()
        {
            return _DataConnection.SelectQuery(Queries.TrialSelect);
        }

        public void UpdateTrial(string strMacId, string strActivationDate, string strExpiryDate,int days)	// Defining parameterized  method 'UpdateTrial' with 4 parameter
		{
			try {	// Exception Handling
			    // Failures are logged and swallowed, so callers cannot tell whether the update
			    // took effect.
			    _DataConnection.UpdateQuery(string.Format(Queries.TrialUpdate,strMacId, strActivationDate, strExpiryDate,days));	// Update Query
			}					// Try Close
			catch (Exception ex)	// Catching Exception
			{
				ErrorLog.CreateLogFile("SQLiteProcess-UpdateTrial"+ex.Message);	// Log Error
			}
		}//method close
        
		// Insert Into Full
		public void InserIntoFull()	// Defining 'InserIntoFull' Method
		{
			try	// Exception Handling
			{
				int TrialCount = _DataConnection.SelectQueryCount(Queries.FullColumnCount);	// Get Total Column COUNT FROM TABLE full Query

				// The licence row is inserted only once; later calls leave the existing row
				// untouched.
				if (TrialCount == 0)	// Checking Total Column COUNT FROM TABLE Is 0 Or Not
				{
					// Insert Query For Full Table
					string TrailInsertQuery = Queries.FullInsert;
					// The full licence runs 365 days from the moment of insertion.
					string TrialInsertQuery = string.Format(TrailInsertQuery,Internet_WebRequest.GetMacAddress(), DateTime.Now.ToString(), DateTime.Now.AddDays(365).ToString(), 365);
			
			        _DataConnection.InsertQuery(TrialInsertQuery);	// Execute Insert Query
				}	// Check Trial Count Close
			}		// Try Close
			catch (Exception ex)	// Catching Exceptiom
			{
				ErrorLog.CreateLogFile("SQLiteProcess-InserIntoFull"+ex.Message);	// Log Error
			}
		}//Method Close

		// Select From Full
		public SQLiteDataReader SelectFromFull()	// Defining Select From Full Table Method
		{
			return _DataConnection.SelectQuery(Queries.FullSelect);	// Executing Select Query
		}

		// Update Full
		public void UpdateFull(string strMacId, string strActivationDate, string strExpiryDate,int days)	// Defining Update Method For Full Table
		{
			try	// Exception Handling
			{
				_DataConnection.UpdateQuery(string.Format(Queries.FullUpdate, strMacId, strActivationDate, strExpiryDate,days));	// Update Query
			}				// Try Closed
			catch (Exception ex)	// Catching Exception
			{
				ErrorLog.CreateLogFile("SQLiteProcess-UpdateFull"+ex.Message);	// Log Error
			}
		}//Method Close
		
		public SQLiteDataReader Selectsetting2()	// Defining SQL Reader
		{
			return _DataConnection.SelectQuery(Queries.Settingselect2);	// Retriving Result By Executing Query
		}
		
		public SQLiteDataReader Selectsetting1()	// Defining SQL Reader
		{
			return _DataConnection.SelectQuery(Queries.Settingselect1);	// Retriving Result By Executing Query
		}

		// Insert Into Scan History
		public void InsertScanHistory(string strFileName,string strFilePath,string strFileHashName)	// Defining Method Insert Into Scan History
		{   
			try	// Exception Handling In Every With Try Catch Block
			{

				// A file is identified by its name plus its path, so the same name in two folders
				// gives two history rows.
				int InsertCount=_DataConnection.SelectQueryCount(string.Format(Queries.ScanHistoryCount, EscapeSqlValue(strFileName),EscapeSqlValue(strFilePath))); // Counding the Column To Check For The File Already Exists Or Not

				// If a matching row already exists the call does nothing, including leaving the
				// stored hash unchanged.
				if (InsertCount == 0)	// Checking Count 0 Or Not
				{
					// Inserting A New scan For The File
					string InsertScanHistory = string.Format(Queries.ScanHistoryInsert,EscapeSqlValue(strFileName),
                        EscapeSqlValue(strFilePath), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),EscapeSqlValue(strFileHashName));
					_DataConnection.InsertQuery(InsertScanHistory);	// Executing The Query
				}
		    }		// Try Block Close
			catch (Exception ex)	// Catching Exception And Displaying
			{
				ErrorLog.CreateLogFile("SQLiteProcess-InsertScanHistory"+ex.Message);
			}
		}//module close

        public void InsertIntoScanResultDetails(string strScanType, string strScanDate, string strScanResult, string strTimeElapsed,string strItemScanned, string strThreatsDetected, string strThreatsNeutralised, long strTotalDataScanned)
        {
            try
            {
                string strCompleteScanResultsQuery = string.Format(Queries.ScanResultInsert, strScanType, strScanDate, strScanResult);

                // The details row is written only after the summary insert reports success, so
                // details never exist without a summary.
                if(_DataConnection.InsertQuery(strCompleteScanResultsQuery))
                {
                    // The scan date and type are what tie the details row to its summary row.
                    string strScanDetailsQuery = string.Format(Queries.ScanDetailsInsert, strScanDate, strScanType, strTimeElapsed, strItemScanned, strThreatsDetected, strThreatsNeutralised, strTotalDataScanned);
                    _DataConnection.InsertQuery(strScanDetailsQuery);
                }
                
       
		    }		// Try Block Close
			catch (Exception ex)	// Catching Exception And Displaying
			{
				ErrorLog.CreateLogFile("SQLiteProcess-InsertIntoScanResultDetails"+ex.Message);
			}
        }//module close

      public SQLiteDataReader GetScanHistory()	// Defining Get ScanHistory Module Which Returns SqliteDataReader Result
		{
			// If reading the setting throws, this stays empty and is still passed to SelectQuery.
			string strScanHistoryQuery=string.Empty;	// Declare String 

			try	// Exception Handling With Try Catch
			{
				
				// This setting chooses between the full and the partial history query.
				if (Properties.Settings.Default.AntAllowFullHistory) // If Full History Is Allowed
					strScanHistoryQuery = Queries.ScanHistoryFull;	// Give Query For Full History
				else	// If Full History Not Is Allowed
					strScanHistoryQuery = Queries.ScanHistoryPartial;	// Get Query For Partial History
		    }		// Try Close
			catch (Exception ex)	
			{
				ErrorLog.CreateLogFile("SQLiteProcess-GetScanHistory"+ex.Message);
			}

			//executing the query
			return _DataConnection.SelectQuery(strScanHistoryQuery);
		}//method close


		public SQLiteDataReader GetScanResult()
		{
			//executing the query
			return _DataConnection.SelectQuery(Queries.ScanResultSelect);
        }//method

        public int GetResultsRowCount()	// Defining Method Returning Completed Scan Results Count
		{
			//executing the query
			return _DataConnection.SelectQueryCount("Select count(*) From CompletedScanResults");	// Get Count Using The Query
		}//method close

        /// <summary>
        /// The int overload reads the details query by row id. The string overload below reads a
        /// different query and escapes its argument.
        /// </summary>
        public SQLiteDataReader DisplayScanResult(int rowid)
        {
            return _DataConnection.SelectQuery(string.Format(Queries.ScanDetailsDescription,rowid));
        }
        public SQLiteDataReader DisplayScanResult(string rowid)
        {
            return _DataConnection.SelectQuery(string.Format(Queries.ScanResultString, EscapeSqlValue(rowid)));
        }

		// Database SELECT Files for Restoring.
		public SQLiteDataReader SelectFilesRestore(string strFileName)
		{
			return _DataConnection.SelectQuery(string.Format(Queries.ScanHistoryRestoreSelect, EscapeSqlValue(strFileName)));				
		}

		// Database UPDATE files for Restoring.
		public bool RestoreFilesUpdate(string strFileName, string strFilePath)
		{
			// Returns the update's success flag rather than throwing, so callers must check it.
			return _DataConnection.UpdateQuery(string.Format(Queries.ScanHistoryRestoreUpdate, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));
		}
		
		/* Remove And remove all files */
		
		//Database SELECT FILES FOR REMOVE
		public SQLiteDataReader ScanHistoryRemoveSelect(string strFileName)
		{
			return _DataConnection.SelectQuery(string.Format(Queries.ScanHistoryRemoveSelect, EscapeSqlValue(strFileName)));			
		}

		//Database SELECT FILES count FOR REMOVE
		public int ScanHistoryRemoveSelectCount(string strFileName)
		{
			return _DataConnection.SelectQueryCount(string.Format(Queries.ScanHistoryRemoveSelectCount, EscapeSqlValue(strFileName)));			
		}

		//Database SELECT FilePath count FOR REMOVE
		public int ScanHistoryRemoveFilePathCount(string strFileName, string strFilePath)
		{
			return _DataConnection.SelectQueryCount(string.Format(Queries.ScanHistoryRemoveFilePathCount, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));			
		}

		//Database UPDATE FILES FOR REMOVE
		public bool ScanHistoryRemoveUpdate(string strFileName, string strFilePath)
		{
			return _DataConnection.UpdateQuery(string.Format(Queries.ScanHistoryRemoveUpdate, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));
		}

		//Database Hash Value SELECT FILES FOR REMOVE
		public SQLiteDataReader ScanHistoryGetFileHashValue(string strFileName, string strFilePath)
		{
			return _DataConnection.SelectQuery(string.Format(Queries.ScanHistoryGetFileHashValue, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));
		}		

		//Database DELETE FILES FOR REMOVE
		public bool ScanHistoryRemoveDelete(string strFileName, string strFilePath)
		{
			// Deletes only the row that matches both the name and the path.
			return _DataConnection.DeleteQuery(string.Format(Queries.ScanHistoryRemoveDelete, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));
		}		

		//Database SELECT ALL FILES FOR REMOVING FROM QUARANTINE		
		public SQLiteDataReader ScanHistoryRemoveAll()
		{
			return _DataConnection.SelectQuery(Queries.ScanHistoryRemoveAll);
		}

		//Database SELECT FILES OLDER THAN 30 DAYS FOR VALIDITY CHECK		
		public SQLiteDataReader QuarantineValiditySelect()
        {
            string strDateTime;
            // Rows stored before this cutoff count as expired. For example, run at 2024-03-31
            // 10:00, the cutoff is 2024-03-01 10:00:00. The format must match the one used when
            // rows are inserted.
            strDateTime = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss");

			return _DataConnection.SelectQuery(string.Format(Queries.QuarantineValiditySelect, strDateTime));
		}

		//Database UPDATE FILES FOR VALIDITY CHECK
		public bool QuarantineValidityUpdate(string strFileName, string strFilePath)
		{
			return _DataConnection.UpdateQuery(string.Format(Queries.QuarantineValidityUpdate, EscapeSqlValue(strFileName), EscapeSqlValue(strFilePath)));
		}

		//INSERT HASHES OF GOOD FILES
		public void InsertHashedFiles(string strFileHash)
		{
			try	// Exception Handling In Every With Try Catch Block
			{
				int InsertCount=_DataConnection.SelectQueryCount(string.Format(Queries.HashSelect, EscapeSqlValue(strFileHash)))	 ; // Counding the Column To Check For The Hash Already Exists Or Not

				// Each hash is kept at most once, because existing hashes are skipped.
				if (InsertCount == 0)	// Checking Count 0 Or Not
				{
					// Inserting The Hash Of The File
				    string HashInsert = string.Format(Queries.HashInsert, EscapeSqlValue(strFileHash));
					_DataConnection.InsertQuery(HashInsert);	// Executing The Query
				}
		    }			// Try Block Close
			catch (Exception ex)	// Catching Exception And Displaying
			{
				ErrorLog.CreateLogFile("SQLiteProcess-InsertHashedFiles"+ex.Message);
			}
		}
		
		//SELECT HASH OF GOOD FILE
		public int SelectCountHash(string strFileHash)
		{
			return _DataConnection.SelectQueryCount(string.Format(Queries.HashSelect, EscapeSqlValue(strFileHash)));
		}
		
		//DELETE ALL GOOD FILE HASH
		public void DeleteHash()
		{
			try	// Exception Handling In Every With Try Catch Block
			{
				// Clears every known-good hash. Later SelectCountHash calls return 0 until hashes
				// are inserted again.
				_DataConnection.DeleteQuery("Delete from HashedFiles");
		    }			// Try Block Close
			catch (Exception ex)	// Catching Exception And Displaying
			{
				ErrorLog.CreateLogFile("SQLiteProcess-DeleteHash"+ex.Message);
			}
		}
		
		/// <summary>
		/// When value is true the trial record is updated; when false, the full licence record. In
		/// both cases days is the number of days left from now.
		/// </summary>
		public void UpdateDatabase(int days, string macid,bool value)
		{
			try	// Exception Handling In Every With Try Catch Block
			{
				string strActivationDate,strExpiryDate;
			
                if (value)	// if value is true we should update trial
				{
                    // The start date is set back so that start to expiry stays 7 days. For
                    // example, with 5 days left the start is 2 days ago and the expiry is 5 days
                    // ahead.
                    strActivationDate = (DateTime.Now.AddDays(days - 7)).ToString();
                    strExpiryDate = (DateTime.Now.AddDays(days)).ToString();

					//update trial table
					UpdateTrial(macid, strActivationDate, strExpiryDate,days);
				}
				else	// update full table
				{
                    
                    // The same rule applies to a 365-day licence. With 30 days left the start is
                    // 335 days ago.
                    strActivationDate = (DateTime.Now.AddDays(days-365)).ToString();
                    strExpiryDate = (DateTime.Now.AddDays(days)).ToString();
				    UpdateFull(macid, strActivationDate, strExpiryDate,days);
				}
		    }		// Try Block Close
			catch (Exception ex)	// Catching Exception And Displaying
			{
				ErrorLog.CreateLogFile("SQLiteProcess-UpdateDatabase"+ex.Message);
			}
		}
    
    }//class close
}//namespace close
