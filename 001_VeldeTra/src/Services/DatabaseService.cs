using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VeldeTra.Models;
using Microsoft.AppCenter.Crashes;
using SQLite;

namespace VeldeTra.Services
{
    /// <summary>
    /// Datbase service, handles creating Database file, and manages reading and writing to the database tables
    /// Using the SQLite library
    /// https://github.com/praeclarum/sqlite-net
    /// </summary>
    public class DatabaseService
    {
        SQLiteAsyncConnection _database;
        string _dbPath;
        string _dbName;

        /// <summary>
        /// Waits for SetupDB, on the thread pool so that no caller's UI thread is needed to finish
        /// it, so the tables exist before the first call on the service.
        /// </summary>
        public DatabaseService(string dbPath, string dbName)
        {
            _dbPath = dbPath;
            _dbName = dbName;
            Task.Run(() => SetupDB()).Wait();
        }


        /// <summary>
        /// Tries to open the database up to five times, pausing one second before each of the last
        /// two tries; each failure is reported, and the last result is not checked, so _database
        /// can still be unusable when every try fails.
        /// </summary>
        public async Task SetupDB()
        {
            if (await CreateDatabaseConnection())
                return;

            if (await CreateDatabaseConnection())
                return;

            if (await CreateDatabaseConnection())
                return;

            System.Threading.Thread.Sleep(1000);

            if (await CreateDatabaseConnection())
                return;

            System.Threading.Thread.Sleep(1000);

            await CreateDatabaseConnection();
        }

        public async Task<bool> CreateDatabaseConnection()
        {
            try
            {
                //Create Directory if not exists
                Directory.CreateDirectory(_dbPath);

                // The second argument is storeDateTimeAsTicks set to false, so DateTime columns
                // such as Reading.Time are stored as text.
                var databasePath = new SQLiteConnectionString(System.IO.Path.Combine(_dbPath, _dbName), false);
                _database = new SQLiteAsyncConnection(databasePath);

                // CreateTableAsync adds missing tables and columns and keeps existing rows, so
                // repeated tries leave stored logs intact.
                await _database.CreateTableAsync<Log>();
                await _database.CreateTableAsync<Reading>();

                return true;

            }
            catch(Exception e)
            {
                Crashes.TrackError(e);
                return false;
            }
        }

        /// <summary>
        /// Drops both tables without recreating them; later calls fail until
        /// CreateDatabaseConnection runs again.
        /// </summary>
        public async Task<bool> ClearAllTables()
        {
            try
            {
                _database.DropTableAsync<Log>().Wait();
                _database.DropTableAsync<Reading>().Wait();

                return true;
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }

        #region Log API
        public Task<List<Log>> GetLogs()
        {
            return _database.Table<Log>().ToListAsync();
        }


        public Task<int> SaveLog(Log log)
        {
            return _database.InsertAsync(log);
        }

        /// <summary>
        /// Readings are deleted before their log, so no reading is left pointing at a removed log
        /// id.
        /// </summary>
        public async Task<bool> DeleteLog(Log log)
        {
            await _database.Table<Reading>().DeleteAsync(x => x.LogId == log.Id);
            await _database.DeleteAsync<Log>(log.Id);
            return true;
        }


        public Task<int> UpdateLog(Log log)
        {
            return _database.UpdateAsync(log);
        }
        #endregion

        #region Reading API
        /// <summary>
        /// Returns an empty list when the log has no readings; the order is not guaranteed, which
        /// is why callers sort by Ticks.
        /// </summary>
        public Task<List<Reading>> GetReadings(int logId)
        {
            return _database.Table<Reading>().Where(x => x.LogId == logId).ToListAsync();
            
        }

        public Task<int> SaveReading(Reading reading)
        {
            return _database.InsertAsync(reading);
        }

        #endregion
    }
}
