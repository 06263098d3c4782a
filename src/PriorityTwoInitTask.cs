/*
 * Background task that runs shared initialization at Low notification priority.
 */
using System;
using Windows.ApplicationModel.Background;

namespace BackgroundTask
{
    internal sealed class PriorityTwoInitTask : IBackgroundTask
    {
        private BackgroundTaskDeferral _deferral;

        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            // Taken first because async void Run returns at the first await; the deferral keeps
            // the task alive until Complete is called.
            _deferral = taskInstance.GetDeferral();

            try
            {
                await Shared.Services.BackgroundTaskService.InitBackgroundTask(Shared.Services.NotificationPriority.Low);
            }
            finally
            {
                _deferral.Complete();
            }
        }
    }
}
