/*
 * Runs each named task against a fresh queue, captures console output, and checks that the task
 * printed its priority's texts in order and left only the other lines; with no queue file, nothing
 * may print.
 */
using Windows.ApplicationModel.Background;
using Xunit;

namespace BackgroundTask.Tests
{
    public class TaskTests
    {
        [Theory]
        [InlineData("PriorityZeroInitTask", "Medium", "B\nE\n")]
        [InlineData("PriorityOneInitTask", "High", "A\nD\n")]
        [InlineData("PriorityTwoInitTask", "Low", "C\nF\n")]
        [InlineData("PriorityTwoInitTask", null, "")]
        public async Task TaskDeliversItsPriority(string entryPoint, string priority, string shown)
        {
            // Each case gets its own empty directory, since the queue path is relative.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            string[] queue = ["High\tA", "Medium\tB", "Low\tC", "High\tD", "Medium\tE", "Low\tF"];
            if (priority != null)
            {
                File.WriteAllLines("notifications.txt", queue);
            }
            var output = new StringWriter();
            Console.SetOut(output);

            var task = (IBackgroundTask)Activator.CreateInstance(Type.GetType($"BackgroundTask.{entryPoint}, BackgroundTask", true), true);
            var instance = new BackgroundTaskInstance();
            task.Run(instance);
            // The ten-second limit turns a task that never completes its deferral into a failure
            // rather than a hang.
            await instance.Deferral.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(shown, output.ToString());
            if (priority != null)
            {
                Assert.Equal(queue.Where(line => !line.StartsWith(priority)), File.ReadAllLines("notifications.txt"));
            }
        }
    }
}
