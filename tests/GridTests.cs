/*
 * Exercises the grid client and service API end to end with xUnit: each test starts from
 * SoamFactory.Initialize in the constructor, may run services on threads through Serve, connects,
 * creates or opens a session, sends task inputs and checks what comes back. TextService and
 * SumService form the service side; each reads the session's common data once in OnSessionEnter
 * and combines it with every input in OnInvoke. The tests share the factory and the m_services
 * list, and Dispose uninitializes the factory before joining the service threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Platform.Symphony.Soam;
using Xunit;

// The stand-in grid is one per process: the tests take it in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Platform.Symphony.Soam.Tests
{
    // Answers each text with the session's common data before it; "fail" throws, "block" waits for an interrupt.
    public class TextService : ServiceContainer
    {
        /// <summary>
        /// Set from the common data on session entry and put before each output; if it is still
        /// null, concatenation treats it as empty, so an input of "x" would give "x".
        /// </summary>
        private string m_prefix;
        /// <summary>
        /// Set once a "block" task is inside OnInvoke, so a test can close the session knowing the
        /// task is running.
        /// </summary>
        public readonly ManualResetEventSlim Invoking = new ManualResetEventSlim();
        public readonly ManualResetEventSlim Interrupted = new ManualResetEventSlim();
        public InterruptEventCode LastInterrupt;

        public override void OnSessionEnter(SessionContext sessionContext)
        {
            DefaultTextMessage commonData = new DefaultTextMessage();
            sessionContext.PopulateCommonData(commonData);
            m_prefix = commonData.Text;
        }

        public override void OnInvoke(TaskContext taskContext)
        {
            DefaultTextMessage input = new DefaultTextMessage();
            taskContext.PopulateTaskInput(input);
            if (input.Text == "fail")
            {
                throw new FailureException("cannot compute " + input.Text);
            }
            if (input.Text == "block")
            {
                Invoking.Set();
                // The wait is bounded: with no interrupt within 10 seconds the task goes on and
                // outputs the prefix plus "block" rather than holding the service thread forever.
                Interrupted.Wait(TimeSpan.FromSeconds(10));
            }
            // With the common data ">" used by CreateSession and the input "grid", the output is
            // ">grid".
            taskContext.SetTaskOutput(new DefaultTextMessage { Text = m_prefix + input.Text });
        }

        public override void OnServiceInterrupt(ServiceContext serviceContext)
        {
            // The code is stored before Set, so it is already in place once Interrupted reads as
            // set.
            LastInterrupt = serviceContext.GetLastInterruptEvent().EventCode;
            Interrupted.Set();
        }
    }

    // Multiplies the sum of an int[] input by the session's common data, an int.
    public class SumService : ServiceContainer
    {
        private int m_factor;

        public override void OnSessionEnter(SessionContext sessionContext)
        {
            // An unboxing cast: the common data must be a boxed int; any other type throws
            // InvalidCastException and null throws NullReferenceException.
            m_factor = (int)sessionContext.GetCommonData();
        }

        public override void OnInvoke(TaskContext taskContext)
        {
            int sum = 0;
            // The input must be an int[]; for { 1, 2, 3 } the sum is 6.
            foreach (int value in (int[])taskContext.GetTaskInput())
            {
                sum += value;
            }
            // Boxed back to object; with factor 10 the output for { 1, 2, 3 } is 60.
            taskContext.SetTaskOutput((object)(sum * m_factor));
        }
    }

    public class RefusingCallback : ConnectionSecurityCallback
    {
        /// <summary>
        /// ConnectFailuresCarryTheirMessages expects Connect to fail with this exception's message,
        /// "no user here", unchanged.
        /// </summary>
        public string OnGetUsername() { throw new SoamException("no user here"); }
        public string OnGetPassword() { return null; }
        public string OnGetAuthname() { return null; }
        public string OnGetTtl() { return null; }
    }

    public sealed class GridTests : IDisposable
    {
        private readonly List<Thread> m_services = new List<Thread>();

        public GridTests()
        {
            // xUnit builds a fresh instance per test, so each test runs between its own Initialize
            // and Uninitialize.
            SoamFactory.Initialize();
        }

        public void Dispose()
        {
            // Uninitialize comes first; nothing else in this code stops a service's Run, so
            // joining before it would leave the joins waiting on those calls.
            SoamFactory.Uninitialize();
            m_services.ForEach(service => service.Join());
        }

        private void Serve(ServiceContainer service)
        {
            // New threads are foreground by default, so a Run that never returns would also keep
            // the test process alive.
            Thread thread = new Thread(service.Run);
            thread.Start();
            m_services.Add(thread);
        }

        private static Connection Connect()
        {
            return SoamFactory.Connect("SampleApp", new DefaultSecurityCallback("Guest", "Guest"));
        }

        private static Session CreateSession(Connection connection, SessionFlags flags, SessionCallback callback)
        {
            // The common data ">" is the prefix TextService puts before each output.
            return connection.CreateSession("session", "default", flags, callback, new DefaultTextMessage { Text = ">" });
        }

        private static string Text(TaskOutputHandle output)
        {
            DefaultTextMessage text = new DefaultTextMessage();
            // For an unsuccessful output this throws SoamException, as the failure test checks.
            output.PopulateTaskOutput(text);
            return text.Text;
        }

        private static List<TaskOutputHandle> Outputs(EnumItems items)
        {
            List<TaskOutputHandle> outputs = new List<TaskOutputHandle>();
            // Copied into a list so Assert.Single, Assert.Empty and ConvertAll can be used on the
            // outputs.
            foreach (TaskOutputHandle output in items)
            {
                outputs.Add(output);
            }
            return outputs;
        }

        [Fact]
        public void ConnectsGetsAnIdAndCloses()
        {
            Connection connection = Connect();
            Assert.False(string.IsNullOrEmpty(connection.Id));
            connection.Close();
            // The overload with a host name and a null callback still yields a connection, whose
            // Id differs from the first one.
            Connection clustered = SoamFactory.Connect("localhost", "SampleApp", null);
            Assert.NotEqual(connection.Id, clustered.Id);
            clustered.Close();
        }

        [Fact]
        public void ConnectFailuresCarryTheirMessages()
        {
            SoamException empty = Assert.Throws<SoamException>(() => SoamFactory.Connect("", new DefaultSecurityCallback("Guest", "Guest")));
            Assert.Equal("The application name must not be empty", empty.Message);
            SoamException refused = Assert.Throws<SoamException>(() => SoamFactory.Connect("SampleApp", new RefusingCallback()));
            Assert.Equal("no user here", refused.Message);
        }

        [Fact]
        public void ServiceComputesTextOutputsWithCommonData()
        {
            Serve(new TextService());
            Connection connection = Connect();
            Session session = CreateSession(connection, SessionFlags.AliasSync, null);
            session.SendTaskInput(new DefaultTextMessage { Text = "grid" });
            TaskOutputHandle output = Assert.Single(Outputs(session.FetchTaskOutput(1, 10)));
            Assert.True(output.IsSuccessful);
            Assert.Equal(">grid", Text(output));
            session.Close();
            connection.Close();
        }

        [Fact]
        public void ServiceComputesObjectOutputsWithCommonData()
        {
            Serve(new SumService());
            Connection connection = Connect();
            Session session = connection.CreateSession("sums", "default", SessionFlags.AliasSync, null, (object)10);
            session.SendTaskInput((object)new[] { 1, 2, 3 });
            // (1 + 2 + 3) * 10 = 60.
            Assert.Equal(60, Assert.Single(Outputs(session.FetchTaskOutput(1, 10))).GetTaskOutput());
        }

        [Fact]
        public void PriorityTaskIsServedFirst()
        {
            Connection connection = Connect();
            Session session = CreateSession(connection, SessionFlags.AliasSync, null);
            session.SendTaskInput(new DefaultTextMessage { Text = "a" });
            session.SendTaskInput(new DefaultTextMessage { Text = "b" });
            session.SendTaskInput(new DefaultTextMessage { Text = "c" }, true);
            // A zero timeout with no service running returns no outputs, showing all three tasks
            // are still queued.
            Assert.Empty(Outputs(session.FetchTaskOutput(3, 0)));
            Serve(new TextService());
            // "c" was sent last but with the priority flag true, so it is computed first; "a" and
            // "b" follow in send order.
            Assert.Equal(new[] { ">c", ">a", ">b" }, Outputs(session.FetchTaskOutput(3, 10)).ConvertAll(Text));
        }

        [Fact]
        public void FailedTaskGivesAnUnsuccessfulOutputWithTheThrownMessage()
        {
            Serve(new TextService());
            Session session = CreateSession(Connect(), SessionFlags.AliasSync, null);
            session.SendTaskInput(new DefaultTextMessage { Text = "fail" });
            TaskOutputHandle output = Assert.Single(Outputs(session.FetchTaskOutput(1, 10)));
            Assert.False(output.IsSuccessful);
            Assert.Equal("cannot compute fail", output.Exception.Message);
            Assert.Equal("FailureException", output.Exception.ErrorType);
            Assert.Throws<SoamException>(() => Text(output));
        }

        [Fact]
        public void WaitForSubmissionCompleteRefusesANegativeTimeout()
        {
            Session session = CreateSession(Connect(), SessionFlags.AliasSync, null);
            TaskInputHandle input = session.SendTaskInput(new DefaultTextMessage { Text = "a" });
            // A timeout of 5 is accepted, while -1 is refused with a message stating the
            // 0-or-more-seconds rule.
            Assert.Equal(SubmissionState.SubmitCompleted, input.WaitForSubmissionComplete(5));
            SoamException negative = Assert.Throws<SoamException>(() => input.WaitForSubmissionComplete(-1));
            Assert.Equal("The timeout -1 is not valid: it must be 0 or more seconds.", negative.Message);
        }

        [Fact]
        public void ReceiveAsyncSessionCallbackGetsEveryOutput()
        {
            List<string> texts = new List<string>();
            // One count per input; the wait below fails the test unless both responses arrive
            // within 10 seconds.
            CountdownEvent received = new CountdownEvent(2);
            SessionCallback callback = new SessionCallback();
            callback.OnResponse += output =>
            {
                texts.Add(Text(output));
                received.Signal();
            };
            // With AliasPartialAsync and a callback, outputs arrive through OnResponse instead of
            // FetchTaskOutput.
            Session session = CreateSession(Connect(), SessionFlags.AliasPartialAsync, callback);
            session.SendTaskInput(new DefaultTextMessage { Text = "x" });
            session.SendTaskInput(new DefaultTextMessage { Text = "y" });
            Serve(new TextService());
            Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
            // The order checked is the order OnResponse ran in: "x" before "y", as sent.
            Assert.Equal(new[] { ">x", ">y" }, texts);
        }

        [Fact]
        public void DetachedSessionIsOpenedByIdFromAnotherConnection()
        {
            Session session = CreateSession(Connect(), SessionFlags.AliasSync, null);
            session.SendTaskInput(new DefaultTextMessage { Text = "x" });
            // DetachOnClose leaves the session and its queued input in place, so another
            // connection can reopen it by Id.
            session.Close(SessionCloseFlags.DetachOnClose);
            Serve(new TextService());
            Connection other = Connect();
            Session reopened = other.OpenSession(session.Id);
            Assert.Equal(">x", Text(Assert.Single(Outputs(reopened.FetchTaskOutput(1, 10)))));
            reopened.Close();
            // After the plain Close of the reopened session, opening the same Id fails.
            Assert.Throws<SoamException>(() => other.OpenSession(session.Id));
        }

        [Fact]
        public void FirstHolderHearsWhenAnotherConnectionOpensItsSession()
        {
            SoamException heard = null;
            SessionCallback callback = new SessionCallback();
            callback.OnException += exception => heard = exception;
            Session held = CreateSession(Connect(), SessionFlags.AliasPartialAsync, callback);
            Connection other = Connect();
            // The assertion below reads heard at once, so OnException on the first holder must run
            // before OpenSession returns; otherwise heard is null and reading Message throws.
            other.OpenSession(held.Id, SessionFlags.AliasSync);
            Assert.Equal("Session " + held.Id + " was opened by connection " + other.Id, heard.Message);
        }

        [Fact]
        public void DestroyingTheRunningTasksSessionInterruptsTheService()
        {
            TextService service = new TextService();
            Serve(service);
            Session session = CreateSession(Connect(), SessionFlags.AliasSync, null);
            session.SendTaskInput(new DefaultTextMessage { Text = "block" });
            // Waiting on Invoking makes sure the task is inside OnInvoke before the session is
            // closed.
            Assert.True(service.Invoking.Wait(TimeSpan.FromSeconds(10)));
            session.Close();
            // IsSet is checked without waiting, so the interrupt must reach the service before
            // Close returns.
            Assert.True(service.Interrupted.IsSet);
            Assert.Equal(InterruptEventCode.SessionKilled, service.LastInterrupt);
        }
    }
}
