/*
 * Background task that awaits shared initialization at High notification priority, holding a
 * deferral so the system waits for it.
 */
using System;
using Windows.ApplicationModel.Background;

namespace BackgroundTask
{
    internal sealed class PriorityOneInitTask : IBackgroundTask
    {
        private BackgroundTaskDeferral _deferral;

        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            _deferral = taskInstance.GetDeferral();

            try
            {
                await Shared.Services.BackgroundTaskService.InitBackgroundTask(Shared.Services.NotificationPriority.High);
            }
            finally
            {
                // Runs even when initialization throws, so the deferral is released.
                _deferral.Complete();
            }
        }
    }
}
