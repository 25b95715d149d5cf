/*
 * Wraps native soam interfaces for a grid client. A Connection creates or opens Sessions, and a
 * Session submits task inputs and fetches outputs; ServiceContainer and the context classes serve
 * the service side. Convenience overloads fill a fresh attributes object
 * (TaskSubmissionAttributes, SessionCreationAttributes, SessionOpenAttributes) and forward to one
 * core method, so defaults come from that object's initial state. Payloads are either Message
 * subclasses, written and read through the OutputStream and InputStream wrappers around native
 * stream pointers, or plain objects read back with BinaryFormatter. Many wrappers hold a native
 * pointer next to a pointer to a native Win32 critical section, while SessionCallback serializes
 * handler changes and dispatch by locking on itself.
 */
namespace Platform.Symphony
{
    namespace Soam
    {
        public sealed partial class InputStream
        {
            /// <summary>
            /// Native stream that this wrapper reads from; DeserializeObjectFromStream builds its
            /// own temporary wrapper instead of using an existing instance.
            /// </summary>
            private unsafe soam.IInputStream* m_stream;
            /// <summary>
            /// Rebuilds a managed object in three steps: the next item is read as one byte array
            /// through a temporary InputStream, the array is wrapped in a MemoryStream, and
            /// BinaryFormatter deserializes the graph from it. The bytes must therefore hold one
            /// complete BinaryFormatter payload, written as a single byte array.
            /// </summary>
            internal static unsafe object DeserializeObjectFromStream(soam.IInputStream* nativeIS)
            {
                System.IO.MemoryStream buffer = new System.IO.MemoryStream(new InputStream(nativeIS).ReadByteArray());
                return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(buffer);
            }
        }
        public sealed partial class OutputStream
        {
            /// <summary>
            /// Native stream that OnSerialize overrides write into through this wrapper.
            /// </summary>
            private unsafe soam.IOutputStream* m_stream;
        }
        /// <summary>
        /// Base for user-defined payloads. Serialize and Deserialize take a raw native stream
        /// pointer, wrap it in the managed stream type and call the subclass hook, so subclasses
        /// only ever see OutputStream and InputStream. Because the values travel as a sequence,
        /// OnDeserialize should read them back in the same order OnSerialize wrote them.
        /// </summary>
        public abstract class Message
        {
            public abstract void OnSerialize(OutputStream ostream);
            public abstract void OnDeserialize(InputStream istream);
            public Message()
            {
            }
            /// <summary>
            /// A new OutputStream wrapper is created on each call, so no wrapper state carries over
            /// from one serialization to the next.
            /// </summary>
            internal unsafe void Serialize(soam.IOutputStream* ostream)
            {
                OutputStream stream = new OutputStream(ostream);
                OnSerialize(stream);
            }
            internal unsafe void Deserialize(soam.IInputStream* istream)
            {
                InputStream stream = new InputStream(istream);
                OnDeserialize(stream);
            }
        }
        public partial class SoamException : System.Exception
        {
            /// <summary>
            /// Written by ApplyCustomizedDebugAction in FatalException and FailureException, and
            /// read back through isCustomizedDebugActionApplied.
            /// </summary>
            private protected bool m_hasExceptionAttached;
            /// <summary>
            /// Keeps whatever initNull leaves unless the (message, errorCode) constructor or
            /// SetErrorCode assigns it.
            /// </summary>
            private protected int m_errorCode;
            private protected System.Exception m_embeddedException;
            private protected string m_errorType;
            private protected bool m_applyDebugAction;
            /// <summary>
            /// Each constructor calls initNull first. In the (message, errorCode) overload the code
            /// is therefore assigned afterwards and is not reset by initNull.
            /// </summary>
            public SoamException(string message, System.Exception cause) : base(message, cause)
            {
                initNull();
            }
            public SoamException(string message, int errorCode) : base(message)
            {
                initNull();
                m_errorCode = errorCode;
            }
            public SoamException(string message) : base(message)
            {
                initNull();
            }
            public int ErrorCode { get { return m_errorCode; } }
            public System.Exception EmbeddedException { get { return m_embeddedException; } }
            public string ErrorType { get { return m_errorType; } }
            /// <summary>
            /// These internal setters let code in this assembly fill the code, the embedded
            /// exception and the error type after construction, while the public properties stay
            /// read-only.
            /// </summary>
            internal void SetErrorCode(int errorCode)
            {
                m_errorCode = errorCode;
            }
            internal void SetEmbeddedException(System.Exception embeddedException)
            {
                m_embeddedException = embeddedException;
            }
            internal void SetErrorType(string errorType)
            {
                m_errorType = errorType;
            }
            /// <summary>
            /// The return value is marshaled as a one-byte boolean (U1) instead of the default
            /// four-byte Win32 BOOL, so it matches a one-byte native bool across the interop
            /// boundary.
            /// </summary>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            internal bool isCustomizedDebugActionApplied()
            {
                return m_applyDebugAction;
            }
        }
        public partial class FatalException : SoamException
        {
            /// <summary>
            /// Write-only property: the value goes into the base field m_applyDebugAction and can
            /// only be read through the internal isCustomizedDebugActionApplied.
            /// </summary>
            public bool ApplyCustomizedDebugAction { [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { m_applyDebugAction = value; } }
        }
        public partial class FailureException : SoamException
        {
            public bool ApplyCustomizedDebugAction { [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { m_applyDebugAction = value; } }
        }
        public sealed partial class TaskInputHandle
        {
            private unsafe soam.ITaskInputHandle2* m_handle;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
            /// <summary>
            /// Both timed overloads run validateLowerBoundTimeout before waiting. The parameterless
            /// overload skips that check and passes the infinite-timeout constant directly.
            /// throwOnSubmissionFailure is false in the shorter overloads.
            /// </summary>
            public SubmissionState WaitForSubmissionComplete(long timeoutInSeconds, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool throwOnSubmissionFailure)
            {
                validateLowerBoundTimeout(timeoutInSeconds);
                return WaitForSubmissionCompleteInternal(timeoutInSeconds, throwOnSubmissionFailure);
            }
            public SubmissionState WaitForSubmissionComplete(long timeoutInSeconds)
            {
                validateLowerBoundTimeout(timeoutInSeconds);
                return WaitForSubmissionCompleteInternal(timeoutInSeconds, false);
            }
            /// <summary>
            /// Waits with NativeMethods.__constTimeoutInfinite() and does not call
            /// validateLowerBoundTimeout, so this overload is never subject to that check.
            /// </summary>
            public SubmissionState WaitForSubmissionComplete()
            {
                return WaitForSubmissionCompleteInternal(NativeMethods.__constTimeoutInfinite(), false);
            }
        }
        public sealed partial class TaskSubmissionAttributes
        {
            private bool m_isPriorityTask;
            private object m_taskInputObject;
            private Message m_taskInputMessage;
            /// <summary>
            /// Native named-attribute set; the constructor sets it to null explicitly before
            /// initAttributes runs.
            /// </summary>
            private unsafe soam.INamedAttributes* m_namedAttributes;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
            /// <summary>
            /// A new instance starts as a non-priority task with no input object or message. The
            /// critical section is allocated with NativeMethods.@new, sized to the Win32 structure.
            /// InitializeCriticalSection runs only when that allocation returned non-null, and
            /// otherwise m_criticalSection stays null. initAttributes runs last, after every field
            /// has its starting value.
            /// </summary>
            public unsafe TaskSubmissionAttributes()
            {
                m_isPriorityTask = false;
                m_taskInputObject = null;
                m_taskInputMessage = null;
                m_namedAttributes = null;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                initAttributes();
            }
        }
        public sealed partial class TaskOutputHandle
        {
            private unsafe soam.ITaskOutputHandle* m_handle;
            private string m_cachedID;
            private SoamException m_exception;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public sealed partial class EnumItems : System.Collections.IEnumerator, System.Collections.IEnumerable
        {
            private unsafe soam.IEnumItems* m_items;
            private TaskOutputHandle m_currentItem;
            private bool m_lastMoveNextResult;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
            /// <summary>
            /// Returns the instance itself, so every enumerator obtained from it shares one
            /// position (m_currentItem, m_lastMoveNextResult). A second foreach over the same
            /// EnumItems works on that same shared state rather than on a separate cursor.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this;
            }
        }
        public sealed partial class SessionCallback
        {
            public delegate void ExceptionHandler(SoamException exception);
            public delegate void ResponseHandler(TaskOutputHandle output);
            private ResponseHandler m_onResponse;
            private ExceptionHandler m_onException;
            public SessionCallback()
            {
                m_onResponse = null;
                m_onException = null;
            }
            /// <summary>
            /// Wraps the native output pointer in a new TaskOutputHandle and raises OnResponse with
            /// it, so each response gets its own handle object.
            /// </summary>
            internal unsafe void Fire_OnResponse(soam.ITaskOutputHandle* task)
            {
                raise_OnResponse(new TaskOutputHandle(task));
            }
            /// <summary>
            /// Add and remove are marked Synchronized, which locks on this instance, so concurrent
            /// subscriptions cannot lose a handler during Delegate.Combine or Remove. Removing the
            /// last handler leaves the field null, which is why raise_OnResponse checks for null.
            /// </summary>
            public event ResponseHandler OnResponse
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { m_onResponse = (ResponseHandler)System.Delegate.Combine(m_onResponse, value); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { m_onResponse = (ResponseHandler)System.Delegate.Remove(m_onResponse, value); }
            }
            /// <summary>
            /// Synchronized on the same instance lock, so handlers run while the lock is held. A
            /// handler that changes subscriptions on the same thread re-enters the lock without
            /// trouble, but another thread that changes subscriptions waits until every handler
            /// returns. With no handlers attached, the response is dropped.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_OnResponse(TaskOutputHandle output)
            {
                if (m_onResponse != null)
                {
                    m_onResponse(output);
                }
            }
            /// <summary>
            /// Uses the same instance lock as OnResponse, so exception dispatch and response
            /// dispatch never overlap on one SessionCallback.
            /// </summary>
            public event ExceptionHandler OnException
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { m_onException = (ExceptionHandler)System.Delegate.Combine(m_onException, value); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { m_onException = (ExceptionHandler)System.Delegate.Remove(m_onException, value); }
            }
            /// <summary>
            /// Does nothing when no handler is attached. Otherwise every combined handler receives
            /// the exception in subscription order, all while the instance lock is held.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_OnException(SoamException exception)
            {
                if (m_onException != null)
                {
                    m_onException(exception);
                }
            }
        }
        public sealed partial class Session
        {
            private unsafe soam.ISession3* m_session;
            private unsafe ManagedSessionCallbackProxy* m_sessionCallback;
            private string m_cachedID;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
            /// <summary>
            /// Builds a fresh TaskSubmissionAttributes on every call, so the priority and input of
            /// one submission never carry into the next. An object input goes through the object
            /// overload of SetTaskInput; the overload below goes through the Message path.
            /// </summary>
            public TaskInputHandle SendTaskInput(object input, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool hasPriority)
            {
                TaskSubmissionAttributes attributes = new TaskSubmissionAttributes();
                attributes.PriorityTask = hasPriority;
                attributes.SetTaskInput(input);
                return SendTaskInput(attributes);
            }
            public TaskInputHandle SendTaskInput(Message message, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool hasPriority)
            {
                TaskSubmissionAttributes attributes = new TaskSubmissionAttributes();
                attributes.PriorityTask = hasPriority;
                attributes.SetTaskInput(message);
                return SendTaskInput(attributes);
            }
            /// <summary>
            /// Submits without priority by passing hasPriority = false.
            /// </summary>
            public TaskInputHandle SendTaskInput(object input)
            {
                return SendTaskInput(input, false);
            }
            public TaskInputHandle SendTaskInput(Message message)
            {
                return SendTaskInput(message, false);
            }
            /// <summary>
            /// The timeout is passed through as given; unlike the timed waits on TaskInputHandle,
            /// no lower-bound check runs here.
            /// </summary>
            public EnumItems FetchTaskOutput(ulong countMax, long timeout)
            {
                return FetchTaskOutputInternal(countMax, timeout);
            }
            public EnumItems FetchTaskOutput(ulong countMax)
            {
                // Waits without limit by passing NativeMethods.__constTimeoutInfinite().
                return FetchTaskOutputInternal(countMax, NativeMethods.__constTimeoutInfinite());
            }
            public void Close()
            {
                // Closing without arguments destroys the session (DestroyOnClose = 1) rather than
                // detaching from it (DetachOnClose = 2).
                Close(SessionCloseFlags.DestroyOnClose);
            }
        }
        public sealed partial class SessionCreationAttributes
        {
            private string m_name;
            private string m_sessionType;
            private SessionFlags m_sessionFlags;
            private SessionCallback m_callback;
            private Message m_commonDataMessage;
            private object m_commonDataObject;
            private unsafe soam.INamedAttributes* m_namedAttributes;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public sealed partial class SessionOpenAttributes
        {
            private string m_sessionId;
            private SessionFlags m_sessionFlags;
            private SessionCallback m_callback;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public sealed partial class Connection
        {
            private unsafe soam.IConnection3* m_connection;
            private string m_cachedID;
            private unsafe ManagedConnSecurityCbProxy* m_securityCallback;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
            /// <summary>
            /// The CreateSession overloads form a chain of defaults. Each one sets only the values
            /// it receives on a new SessionCreationAttributes and forwards to
            /// CreateSession(attributes), so anything left unset keeps that object's initial value.
            /// The object and Message commonData overloads reach different SetCommonData overloads,
            /// chosen at compile time from the argument's static type. A literal null resolves to
            /// the Message overload, because Message is more specific than object.
            /// </summary>
            public Session CreateSession(string sessionName, string sessionType, SessionFlags sessionFlags, SessionCallback callback, object commonData)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                attributes.SessionType = sessionType;
                attributes.SessionFlags = sessionFlags;
                attributes.SessionCallback = callback;
                attributes.SetCommonData(commonData);
                return CreateSession(attributes);
            }
            public Session CreateSession(string sessionName, string sessionType, SessionFlags sessionFlags, SessionCallback callback, Message commonData)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                attributes.SessionType = sessionType;
                attributes.SessionFlags = sessionFlags;
                attributes.SessionCallback = callback;
                attributes.SetCommonData(commonData);
                return CreateSession(attributes);
            }
            public Session CreateSession(string sessionName, string sessionType, SessionFlags sessionFlags, SessionCallback callback)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                attributes.SessionType = sessionType;
                attributes.SessionFlags = sessionFlags;
                attributes.SessionCallback = callback;
                return CreateSession(attributes);
            }
            public Session CreateSession(string sessionName, string sessionType, SessionFlags sessionFlags)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                attributes.SessionType = sessionType;
                attributes.SessionFlags = sessionFlags;
                return CreateSession(attributes);
            }
            public Session CreateSession(string sessionName, string sessionType)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                attributes.SessionType = sessionType;
                return CreateSession(attributes);
            }
            public Session CreateSession(string sessionName)
            {
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                attributes.SessionName = sessionName;
                return CreateSession(attributes);
            }
            public Session CreateSession()
            {
                // The attributes are used exactly as constructed, so name, type, flags, callback
                // and common data all keep their initial values.
                SessionCreationAttributes attributes = new SessionCreationAttributes();
                return CreateSession(attributes);
            }
            /// <summary>
            /// Same pattern for opening an existing session by id: each overload fills a new
            /// SessionOpenAttributes and forwards to OpenSession(attributes).
            /// </summary>
            public Session OpenSession(string sessionId, SessionFlags sessionFlags, SessionCallback callback)
            {
                SessionOpenAttributes attributes = new SessionOpenAttributes();
                attributes.SessionId = sessionId;
                attributes.SessionFlags = sessionFlags;
                attributes.SessionCallback = callback;
                return OpenSession(attributes);
            }
            public Session OpenSession(string sessionId, SessionFlags sessionFlags)
            {
                SessionOpenAttributes attributes = new SessionOpenAttributes();
                attributes.SessionId = sessionId;
                attributes.SessionFlags = sessionFlags;
                return OpenSession(attributes);
            }
            public Session OpenSession(string sessionId)
            {
                SessionOpenAttributes attributes = new SessionOpenAttributes();
                attributes.SessionId = sessionId;
                return OpenSession(attributes);
            }
            public Session OpenSession(SessionOpenAttributes attributes)
            {
                // Unpacks the attributes into OpenSessionInternal. The SessionFlags value is cast
                // to ulong, so a combination such as AliasSync travels as its numeric value, 5.
                return OpenSessionInternal(attributes.GetSessionId(), (ulong)attributes.GetSessionFlags(), attributes.GetSessionCallback());
            }
        }
        /// <summary>
        /// Carries one byte array: OnSerialize writes ByteArray with WriteByteArray, and
        /// OnDeserialize replaces it with the result of ReadByteArray.
        /// </summary>
        public class DefaultByteArrayMessage : Message
        {
            private byte[] m_byteArray;
            public override void OnSerialize(OutputStream ostream)
            {
                ostream.WriteByteArray(m_byteArray);
            }
            public override void OnDeserialize(InputStream istream)
            {
                m_byteArray = istream.ReadByteArray();
            }
            public byte[] ByteArray { get { return m_byteArray; } set { m_byteArray = value; } }
        }
        public sealed partial class DefaultSecurityCallback : ConnectionSecurityCallback
        {
            private string m_username;
            private string m_password;
            /// <summary>
            /// Credentials are stored as given and returned unchanged by OnGetUsername and
            /// OnGetPassword; no check is made here.
            /// </summary>
            public DefaultSecurityCallback(string username, string password)
            {
                m_username = username;
                m_password = password;
            }
            public string OnGetUsername()
            {
                return m_username;
            }
            public string OnGetPassword()
            {
                return m_password;
            }
        }
        /// <summary>
        /// Carries one string in the same way, through WriteString and ReadString.
        /// </summary>
        public class DefaultTextMessage : Message
        {
            private string m_text;
            public override void OnSerialize(OutputStream ostream)
            {
                ostream.WriteString(m_text);
            }
            public override void OnDeserialize(InputStream istream)
            {
                m_text = istream.ReadString();
            }
            public string Text { get { return m_text; } set { m_text = value; } }
        }
        /// <summary>
        /// Immutable: the internal constructor sets the grace period and event code once, and the
        /// public properties only read them. The constructor takes gracePeriod first, then
        /// eventCode.
        /// </summary>
        public sealed class InterruptEvent
        {
            private InterruptEventCode m_eventCode;
            private int m_gracePeriod;
            internal InterruptEvent(int gracePeriod, InterruptEventCode eventCode)
            {
                m_eventCode = eventCode;
                m_gracePeriod = gracePeriod;
            }
            public InterruptEventCode EventCode { get { return m_eventCode; } }
            public int GracePeriod { get { return m_gracePeriod; } }
        }
        /// <summary>
        /// Task and session codes share numeric values: TaskSuspended and SessionSuspended are both
        /// 2, and TaskKilled and SessionKilled are both 1. A value therefore tells suspended from
        /// killed but not task from session. A comparison such as code ==
        /// InterruptEventCode.TaskKilled is also true for SessionKilled.
        /// </summary>
        public enum InterruptEventCode
        {
            TaskSuspended = 2,
            TaskKilled = 1,
            SessionSuspended = 2,
            SessionKilled = 1,
            None = 0,
        }
        public enum SessionCloseFlags
        {
            DetachOnClose = 2,
            DestroyOnClose = 1,
        }
        /// <summary>
        /// The values are bits: SendSync = 1, ReceiveSync = 4, ReceiveAsync = 8, SendOverlapped =
        /// 16 and FetchResultsDirectly = 512. The aliases are ORs of these, for example AliasSync =
        /// 5 = SendSync | ReceiveSync and AliasPartialAsync = 9 = SendSync | ReceiveAsync. There is
        /// no [Flags] attribute, so ToString on an unnamed combination such as 17 prints the
        /// number.
        /// </summary>
        public enum SessionFlags
        {
            AliasPartialAsync = 9,
            AliasSync = 5,
            ReceiveAsync = 8,
            ReceiveSync = 4,
            FetchResultsDirectly = 512,
            SendOverlapped = 16,
            SendSync = 1,
        }
        /// <summary>
        /// Runs from 1 to 4 with no member at 0, so default(SubmissionState) matches none of the
        /// names.
        /// </summary>
        public enum SubmissionState
        {
            SubmitFailed = 4,
            SubmitCompleted = 3,
            SubmitPending = 2,
            SubmitStateUnknown = 1,
        }
        public sealed partial class ServiceContext
        {
            private string m_cachedServiceName;
            private unsafe soam.IServiceContext2* m_serviceContext;
            private string m_cachedApplicationName;
            private string m_cachedConsumerId;
            private string m_cachedDeployDirectory;
            private string m_cachedLogDirectorty;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public sealed partial class SessionContext
        {
            private unsafe soam.ISessionContext* m_sessionContext;
            private string m_cachedID;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public sealed partial class TaskContext
        {
            private unsafe soam.ITaskContext* m_taskContext;
            private string m_cachedSessionID;
            private string m_cachedTaskID;
            private unsafe _RTL_CRITICAL_SECTION* m_criticalSection;
        }
        public abstract partial class ServiceContainer
        {
            /// <summary>
            /// OnInvoke is the only required override. The other hooks have empty base bodies, so a
            /// subclass overrides only the ones it needs.
            /// </summary>
            public abstract void OnInvoke(TaskContext taskContext);
            public ServiceContainer()
            {
            }
            public virtual void OnCreateService(ServiceContext serviceContext)
            {
            }
            public virtual void OnSessionEnter(SessionContext sessionContext)
            {
            }
            public virtual void OnServiceInterrupt(ServiceContext serviceContext)
            {
            }
            public virtual void OnSessionLeave()
            {
            }
            public virtual void OnDestroyService()
            {
            }
        }
        public partial class SoamFactory
        {
            /// <summary>
            /// Passes a null security callback; the cast selects the overload whose last parameter
            /// is ConnectionSecurityCallback.
            /// </summary>
            public static Connection Connect(string clusterURL, string applicationName)
            {
                return Connect(clusterURL, applicationName, (ConnectionSecurityCallback)null);
            }
            public static Connection Connect(string applicationName)
            {
                // The cast is required here, because an uncast null could also match
                // Connect(string clusterURL, string applicationName), and string and the interface
                // are unrelated types, which makes the call ambiguous. With the cast, the single
                // argument is taken as the application name and no cluster URL is given.
                return Connect(applicationName, (ConnectionSecurityCallback)null);
            }
            public SoamFactory()
            {
            }
        }
        /// <summary>
        /// Credential source that is queried through four string getters; DefaultSecurityCallback
        /// supplies the username and password from values given at construction.
        /// </summary>
        public interface ConnectionSecurityCallback
        {
            string OnGetUsername();
            string OnGetPassword();
            string OnGetAuthname();
            string OnGetTtl();
        }
    }
}
