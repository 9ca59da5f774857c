// Stand-in for the framework that loads modules: called members only.
using System;

namespace EnCore
{
    public abstract class Module
    {
        public abstract void RegisterServices(ICompositionBatch batch);
    }

    public interface ICompositionBatch
    {
        void Register<T>(Func<T> factory);
    }

    public static class Dispatcher
    {
        public static void RunOnMainThread(Action action) => Avalonia.Threading.Dispatcher.UIThread.Post(action);
    }
}
