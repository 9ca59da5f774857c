/*
 * Contract for checking whether database files exist and for reporting the cache and default
 * storage folders.
 */
using System.Threading.Tasks;

namespace EnCore.SqLite.Core
{
    public interface ISQLitePathManager
    {
        bool SQLiteDatabaseExists(string databasePath);

        Task<bool> SQLiteDatabaseExistsAsync(string databasePath);

        string CacheDirectoryPath { get; }

        string DefaultDatabaseStoragePath { get; }
    }
}
