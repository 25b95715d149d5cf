/*
 * Runs a greeting service on a background thread and, in the same process, connects as a client
 * that sends three names as tasks and prints each reply. Main initializes the factory before
 * starting the service and connecting, and uninitializes it before joining the service thread.
 */
using System;
using System.Threading;
using Platform.Symphony.Soam;

namespace HelloGrid
{
    // The service: answers each text with a computed one.
    public class GreetingService : ServiceContainer
    {
        public override void OnInvoke(TaskContext taskContext)
        {
            DefaultTextMessage input = new DefaultTextMessage();
            taskContext.PopulateTaskInput(input);
            // For input "Ada" the reply is "Hello, Ada (3 letters)"; Length counts characters.
            taskContext.SetTaskOutput(new DefaultTextMessage { Text = "Hello, " + input.Text + " (" + input.Text.Length + " letters)" });
        }
    }

    public static class Program
    {
        public static void Main()
        {
            SoamFactory.Initialize();
            Thread service = new Thread(new GreetingService().Run);
            service.Start();

            Connection connection = SoamFactory.Connect("HelloGrid", new DefaultSecurityCallback("Guest", "Guest"));
            Session session = connection.CreateSession("greetings", "default", SessionFlags.AliasSync);
            foreach (string name in new[] { "Ada", "Grace", "Linus" })
            {
                session.SendTaskInput(new DefaultTextMessage { Text = name });
            }
            // The count of 3 matches the three names sent above.
            foreach (TaskOutputHandle output in session.FetchTaskOutput(3))
            {
                DefaultTextMessage text = new DefaultTextMessage();
                output.PopulateTaskOutput(text);
                Console.WriteLine("task " + output.Id + ": " + text.Text);
            }
            session.Close();
            connection.Close();

            SoamFactory.Uninitialize();
            service.Join();
        }
    }
}
