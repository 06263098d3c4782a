/*
 * Prints and removes queued notifications of one priority from notifications.txt, whose lines are
 * a priority name, a tab and the text; a missing file is a no-op.
 */
namespace Shared.Services
{
    public enum NotificationPriority
    {
        Medium,
        High,
        Low
    }

    public static class BackgroundTaskService
    {
        private const string QueueFile = "notifications.txt";

        public static async Task InitBackgroundTask(NotificationPriority priority)
        {
            if (!File.Exists(QueueFile))
            {
                return;
            }

            var prefix = priority + "\t";
            // Ordinal split by prefix: with High, "High\tA" prints "A", and unmatched lines are
            // written back in their original order.
            var queue = (await File.ReadAllLinesAsync(QueueFile)).ToLookup(line => line.StartsWith(prefix, StringComparison.Ordinal));
            foreach (var line in queue[true])
            {
                Console.WriteLine(line[prefix.Length..]);
            }

            await File.WriteAllLinesAsync(QueueFile, queue[false]);
        }
    }
}
