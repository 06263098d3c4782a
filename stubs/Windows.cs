// A stand-in for Windows' background task API: only what the tasks and the host's part call.
namespace Windows.ApplicationModel.Background
{
    public interface IBackgroundTask
    {
        void Run(IBackgroundTaskInstance taskInstance);
    }

    public interface IBackgroundTaskInstance
    {
        BackgroundTaskDeferral GetDeferral();
    }

    public sealed class BackgroundTaskInstance : IBackgroundTaskInstance
    {
        public readonly BackgroundTaskDeferral Deferral = new();

        public BackgroundTaskDeferral GetDeferral() => Deferral;
    }

    public sealed class BackgroundTaskDeferral : TaskCompletionSource
    {
        public void Complete() => TrySetResult();
    }
}
