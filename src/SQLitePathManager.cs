/*
 * Reports SQLite database locations and whether a database file exists, checked either directly or
 * inside a callback given to Dispatcher.RunOnMainThread. The storage path is the one given to the
 * constructor, or the local application data folder when none was given.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using EnCore.SqLite.Core;

namespace EnCore.SqLite.AvaloniaUI
{
    public class SQLitePathManager : ISQLitePathManager
    {
        private readonly string _defaultDatabasePath;

        public SQLitePathManager(string defaultDatabasePath = null)
        {
            _defaultDatabasePath = defaultDatabasePath;
        }

        public bool SQLiteDatabaseExists(string databasePath)
        {
            return File.Exists(databasePath);
        }

        public Task<bool> SQLiteDatabaseExistsAsync(string databasePath)
        {
            // The returned task completes only after that callback runs and sets the result.
            var tcs = new TaskCompletionSource<bool>();
            
            Dispatcher.RunOnMainThread(() =>
            {
                tcs.SetResult(File.Exists(databasePath));
            });
            
            return tcs.Task;
        }


        public string CacheDirectoryPath => Path.GetTempPath();


        /// <summary>
        /// Only null falls back to the local application data folder; an empty string is returned
        /// unchanged.
        /// </summary>
        public string DefaultDatabaseStoragePath =>
            _defaultDatabasePath ??
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    }
}
