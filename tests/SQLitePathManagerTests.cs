/*
 * xUnit tests for the SQLite path manager. The class acts as its own composition batch, so the
 * module's registered factory lands in _factory for the first test to inspect.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using EnCore;
using EnCore.SqLite.AvaloniaUI;
using EnCore.SqLite.Core;
using Xunit;

public class SQLitePathManagerTests : ICompositionBatch
{
    private Delegate _factory;

    void ICompositionBatch.Register<T>(Func<T> factory) => _factory = factory;

    [Fact]
    public void ModuleRegistersFactoryOfNewManagers()
    {
        new SqLiteModule().RegisterServices(this);
        var factory = Assert.IsType<Func<ISQLitePathManager>>(_factory);
        // Two calls must return distinct objects, so the factory builds a new manager every time.
        Assert.NotSame(factory(), factory());
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            factory().DefaultDatabaseStoragePath);
    }

    [Fact]
    public void ExistsTellsWhetherFileIsThere()
    {
        var manager = new SQLitePathManager();
        Assert.True(manager.SQLiteDatabaseExists(GetType().Assembly.Location));
        Assert.False(manager.SQLiteDatabaseExists("missing.db"));
    }

    [Fact]
    public async Task ExistsAsyncAnswersOnceUiThreadRuns()
    {
        var task = new SQLitePathManager().SQLiteDatabaseExistsAsync(GetType().Assembly.Location);
        Assert.False(task.IsCompleted);
        // Running the queued UI-thread jobs completes the check, and a zero timeout fails if it
        // has not finished.
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        Assert.True(await task.WaitAsync(TimeSpan.Zero));
    }

    [Fact]
    public void FoldersAreTempAndGivenStorage()
    {
        // An empty string shows that the storage path is kept exactly as given.
        var manager = new SQLitePathManager("");
        Assert.Equal(Path.GetTempPath(), manager.CacheDirectoryPath);
        Assert.Equal("", manager.DefaultDatabaseStoragePath);
    }
}
