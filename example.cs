/*
 * Registers the SQLite module in a minimal batch and builds one path manager from the captured
 * factory. It prints the manager's two folders, then checks each command-line path both
 * synchronously and asynchronously.
 */
#:project src/EnCore.SqLite.AvaloniaUI.csproj
#:property Nullable=disable
// Does the host's part with the module.
using EnCore;
using EnCore.SqLite.AvaloniaUI;
using EnCore.SqLite.Core;

var batch = new Batch();
new SqLiteModule().RegisterServices(batch);
var manager = (ISQLitePathManager)batch.Factory.DynamicInvoke();
Console.WriteLine($"{manager.DefaultDatabaseStoragePath}\n{manager.CacheDirectoryPath}");
foreach (var path in args)
{
    var exists = manager.SQLiteDatabaseExistsAsync(path);
    // The asynchronous check stays pending until queued UI-thread jobs run, so running them here
    // lets the await finish.
    Avalonia.Threading.Dispatcher.UIThread.RunJobs();
    Console.WriteLine($"{path} {manager.SQLiteDatabaseExists(path)} {await exists}");
}

class Batch : ICompositionBatch
{
    public Delegate Factory;

    public void Register<T>(Func<T> factory) => Factory = factory;
}
