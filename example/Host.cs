// Does the Windows host's part: runs the task named by its entry point until its deferral completes.
#:project ../src/BackgroundTask.csproj
using Windows.ApplicationModel.Background;

var task = (IBackgroundTask)Activator.CreateInstance(Type.GetType($"{args[0]}, BackgroundTask", true)!, true)!;
var instance = new BackgroundTaskInstance();
task.Run(instance);
await instance.Deferral.Task;
