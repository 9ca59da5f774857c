using EnCore.SqLite.Core;

namespace EnCore.SqLite.AvaloniaUI
{
    /// <summary>
    /// This is the moudle setup for the SqLite library.
    /// </summary>
    public class SqLiteModule : Module
    {
        
        /// <summary>
        /// Each resolution builds a new SQLitePathManager with no argument, so the default storage
        /// path falls back to local application data.
        /// </summary>
        public override void RegisterServices(ICompositionBatch batch)
        {
            batch.Register<ISQLitePathManager>(() => new SQLitePathManager());
        }
    }

}
