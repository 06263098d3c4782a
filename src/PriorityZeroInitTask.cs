/*
 * Background task that runs shared initialization at Medium notification priority, holding a
 * deferral until the awaited call finishes.
 */
using System;
using Windows.ApplicationModel.Background;

namespace BackgroundTask
{
    internal sealed class PriorityZeroInitTask : IBackgroundTask
    {
        private BackgroundTaskDeferral _deferral;

        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            _deferral = taskInstance.GetDeferral();

            try
            {
                // Call shared background logic
                await Shared.Services.BackgroundTaskService.InitBackgroundTask(Shared.Services.NotificationPriority.Medium);
            }
            finally
            {
                // Placed in finally so the deferral completes even when initialization throws.
                _deferral.Complete();
            }
        }
    }
}
