/*
 * Wraps the middleware's native client and service interfaces in managed classes, calling each
 * native method through a numbered vtable slot with the Cdecl convention. Every native call
 * returns an int, which SoamException.ThrowIfFailed turns into a thrown exception;
 * SetLastException does the reverse when managed callbacks fail. Most wrappers guard their native
 * pointer with a critical section allocated on the native heap, and several cache identifiers when
 * constructed. Client code goes from SoamFactory to a Connection, which creates or opens Sessions
 * that submit input held in named attributes and fetch outputs as EnumItems of TaskOutputHandles.
 * On the service side, ServiceContainer.Run hands a container proxy to the service driver, which
 * calls back with service, session and task contexts.
 */
namespace Platform.Symphony
{
    namespace Soam
    {
        public sealed partial class InputStream
        {
            /// <summary>
            /// Stores the native stream as given; ReadByteArray uses its slot 3 and ReadString its
            /// slot 4.
            /// </summary>
            internal unsafe InputStream(soam.IInputStream* stream)
            {
                m_stream = stream;
            }
            /// <summary>
            /// Slot 3 returns a data pointer and a byte count, which are copied into a new managed
            /// array. The result stays valid after the native buffer is gone, and a count of 0
            /// gives an empty array.
            /// </summary>
            public unsafe byte[] ReadByteArray()
            {
                void* data = null;
                uint length = 0;
                SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IInputStream*, void**, uint*, int>) (*(void***) m_stream)[3])(m_stream, &data, &length));
                byte[] result = new byte[length];
                System.Runtime.InteropServices.Marshal.Copy((System.IntPtr) data, result, 0, (int) length);
                return result;
            }
            /// <summary>
            /// Slot 4 returns a zero-terminated ANSI string, which is converted to a managed
            /// string; a null pointer converts to null.
            /// </summary>
            public unsafe string ReadString()
            {
                sbyte* text = null;
                SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IInputStream*, sbyte**, int>) (*(void***) m_stream)[4])(m_stream, &text));
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) text);
            }
            /// <summary>
            /// With no message, the stream goes to DeserializeObjectFromStream. Otherwise the given
            /// message fills itself from the stream and that same instance is returned. This lets
            /// the Populate methods and the Get methods of the context and output classes share one
            /// reader.
            /// </summary>
            internal static unsafe object Read(soam.IInputStream* nativeIS, Message message)
            {
                if (message == null)
                {
                    return DeserializeObjectFromStream(nativeIS);
                }
                message.Deserialize(nativeIS);
                return message;
            }
        }
        public sealed partial class OutputStream
        {
            internal unsafe OutputStream(soam.IOutputStream* stream)
            {
                m_stream = stream;
            }
            /// <summary>
            /// The fixed statement yields a null pointer for both a null and an empty array, and
            /// the length passed to slot 4's neighbour, slot 3, is then 0 in both cases.
            /// </summary>
            public unsafe void WriteByteArray(byte[] data)
            {
                fixed (byte* bytes = data)
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IOutputStream*, byte*, uint, int>) (*(void***) m_stream)[3])(m_stream, bytes, data == null ? 0u : (uint) data.Length));
                }
            }
            /// <summary>
            /// StringToHGlobalAnsi turns a null string into a null pointer. The holder keeps the
            /// ANSI copy alive until after slot 4 returns, and frees it even when ThrowIfFailed
            /// throws.
            /// </summary>
            public unsafe void WriteString(string text)
            {
                System.IntPtr nativeText = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
                AutoFreeIntPtrGlobal holder;
                NativeMethods.construct(&holder, (void*) nativeText);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IOutputStream*, sbyte*, int>) (*(void***) m_stream)[4])(m_stream, (sbyte*) nativeText));
                }
                finally
                {
                    NativeMethods.destruct(&holder);
                }
            }
            /// <summary>
            /// BinaryFormatter serializes the whole object graph into memory first. The bytes then
            /// go out as a single byte array, the form ReadByteArray takes back in.
            /// </summary>
            internal static unsafe void SerializeObjectToStream(soam.IOutputStream* nativeOS, object data)
            {
                System.IO.MemoryStream buffer = new System.IO.MemoryStream();
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(buffer, data);
                new OutputStream(nativeOS).WriteByteArray(buffer.ToArray());
            }
            // Allocates a native output stream into the caller's smart pointer and writes the message, else the object, into it.
            internal static unsafe void Allocate(soam.m* stream, Message message, object data)
            {
                soam.k unknown;
                NativeMethods.fw(&unknown);
                try
                {
                    SoamException.ThrowIfFailed(NativeMethods.soamAllocateOutputStream(NativeMethods.fy(&unknown)));
                    SoamException.ThrowIfFailed(NativeMethods.queryInterface(NativeMethods.fz(&unknown), NativeMethods.__uuidofIOutputStream(), (void**) NativeMethods.gg(stream)));
                    if (message == null)
                    {
                        SerializeObjectToStream(NativeMethods.gh(stream), data);
                    }
                    else
                    {
                        message.Serialize(NativeMethods.gh(stream));
                    }
                }
                finally
                {
                    NativeMethods.fx(&unknown);
                }
            }
            /// <summary>
            /// Stores a value under a name in native named attributes. The name is copied to ANSI,
            /// a fresh output stream is filled by Allocate, and slot 3 of the attributes receives
            /// both. The name copy lives until finally, after the native call has returned or
            /// thrown.
            /// </summary>
            internal static unsafe void SetNamedStream(soam.INamedAttributes* attributes, string name, Message message, object data)
            {
                System.IntPtr nativeName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(name);
                AutoFreeIntPtrGlobal holder;
                NativeMethods.construct(&holder, (void*) nativeName);
                soam.m stream;
                NativeMethods.ge(&stream);
                try
                {
                    Allocate(&stream, message, data);
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.INamedAttributes*, sbyte*, soam.IOutputStream*, int>) (*(void***) attributes)[3])(attributes, (sbyte*) nativeName, NativeMethods.gh(&stream)));
                }
                finally
                {
                    NativeMethods.gf(&stream);
                    NativeMethods.destruct(&holder);
                }
            }
        }
        public partial class SoamException
        {
            /// <summary>
            /// Puts every field this part of the class sets back to its empty value: no attached or
            /// embedded exception, error code 0, no error type and no debug action.
            /// </summary>
            private void initNull()
            {
                m_hasExceptionAttached = false;
                m_errorCode = 0;
                m_embeddedException = null;
                m_errorType = null;
                m_applyDebugAction = false;
            }
            /// <summary>
            /// Reads three slots of the native exception: slot 4 for the message text, slot 3 for
            /// the error code and slot 5 for the error type. It returns a new SoamException built
            /// from them and leaves the native object untouched.
            /// </summary>
            internal static unsafe SoamException FromNative(soam.IException* exception)
            {
                sbyte* message = ((delegate* unmanaged[Cdecl]<soam.IException*, sbyte*>) (*(void***) exception)[4])(exception);
                int errorCode = ((delegate* unmanaged[Cdecl]<soam.IException*, int>) (*(void***) exception)[3])(exception);
                SoamException result = new SoamException(System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) message), errorCode);
                result.SetErrorType(System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.IException*, sbyte*>) (*(void***) exception)[5])(exception)));
                return result;
            }
            // A native call that fails returns non-zero and leaves the thread's last exception.
            internal static unsafe void ThrowIfFailed(int result)
            {
                // Zero means success and is the only result that returns without throwing.
                if (result == 0)
                {
                    return;
                }
                soam.g exception;
                NativeMethods.fp(&exception);
                try
                {
                    // If even fetching the last exception fails, a generic exception is thrown
                    // that carries the original result code.
                    if (NativeMethods.soamGetException(NativeMethods.fr(&exception)) != 0)
                    {
                        throw new SoamException("The native call failed.", result);
                    }
                    // Otherwise the native exception is converted and thrown. The finally block
                    // runs in both cases.
                    throw FromNative(NativeMethods.fs(&exception));
                }
                finally
                {
                    NativeMethods.fq(&exception);
                }
            }
            // Hands an exception of managed code to the middleware as the thread's last exception; returns the failure.
            internal static unsafe int SetLastException(System.Exception exception)
            {
                // Only a SoamException contributes an error code and a debug-action flag; any
                // other exception crosses with code 0 and flag 0.
                SoamException soamException = exception as SoamException;
                System.IntPtr message = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(exception.Message);
                // The type sent is the short class name, for example "InvalidOperationException"
                // without its namespace.
                System.IntPtr type = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(exception.GetType().Name);
                AutoFreeIntPtrGlobal messageHolder;
                AutoFreeIntPtrGlobal typeHolder;
                NativeMethods.construct(&messageHolder, (void*) message);
                NativeMethods.construct(&typeHolder, (void*) type);
                soam.g created;
                NativeMethods.fp(&created);
                try
                {
                    // 1 only when the exception is a SoamException whose customized debug action
                    // was applied, otherwise 0.
                    uint applyDebugAction = soamException != null && soamException.isCustomizedDebugActionApplied() ? 1u : 0u;
                    NativeMethods.soamCreateException(soamException == null ? 0 : soamException.ErrorCode, (sbyte*) message, (sbyte*) type, applyDebugAction, NativeMethods.fr(&created));
                    NativeMethods.soamSetException(NativeMethods.jk(&created));
                }
                finally
                {
                    NativeMethods.fq(&created);
                    NativeMethods.destruct(&messageHolder);
                    NativeMethods.destruct(&typeHolder);
                }
                // Always 1, the non-zero value that native callers read as failure, whatever the
                // exception was.
                return 1;
            }
        }
        public partial class FatalException
        {
            public FatalException(string message) : base(message)
            {
            }
        }
        public partial class FailureException
        {
            public FailureException(string message) : base(message)
            {
            }
        }
        public sealed partial class TaskInputHandle
        {
            /// <summary>
            /// Allocates a critical section on the native heap to serialize this handle's native
            /// calls. Initialization is skipped if the allocation returns null.
            /// </summary>
            internal unsafe TaskInputHandle(soam.ITaskInputHandle2* handle)
            {
                m_handle = handle;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Not cached: each read calls slot 3 under the lock and converts a fresh ANSI string.
            /// </summary>
            public unsafe string Id
            {
                get
                {
                    NativeMethods.EnterCriticalSection(m_criticalSection);
                    try
                    {
                        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ITaskInputHandle2*, sbyte*>) (*(void***) m_handle)[3])(m_handle));
                    }
                    finally
                    {
                        NativeMethods.LeaveCriticalSection(m_criticalSection);
                    }
                }
            }
            /// <summary>
            /// Returns at once for 0 and positive values. A negative value such as -5 builds a
            /// message from the template and the text "-5", and throwSoamException raises it. The
            /// finally block then destructs the message and frees both ANSI copies as the exception
            /// propagates.
            /// </summary>
            private unsafe void validateLowerBoundTimeout(long timeoutInSeconds)
            {
                if (timeoutInSeconds >= 0)
                {
                    return;
                }
                System.IntPtr defaultMessage = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("The timeout %1 is not valid: it must be 0 or more seconds.");
                System.IntPtr timeout = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(timeoutInSeconds.ToString());
                AutoFreeIntPtrGlobal defaultMessageHolder;
                AutoFreeIntPtrGlobal timeoutHolder;
                NativeMethods.construct(&defaultMessageHolder, (void*) defaultMessage);
                NativeMethods.construct(&timeoutHolder, (void*) timeout);
                AutoI18NMessage message;
                NativeMethods.construct(&message, 0u, (sbyte*) defaultMessage, (sbyte*) timeout, null, null, null, null, null, null, null, null, null, null);
                try
                {
                    NativeMethods.throwSoamException(&message);
                }
                finally
                {
                    NativeMethods.destruct(&message);
                    NativeMethods.destruct(&defaultMessageHolder);
                    NativeMethods.destruct(&timeoutHolder);
                }
            }
            /// <summary>
            /// Slot 4 waits up to the timeout, taking the flag as 1 or 0 and writing the state. The
            /// state is cast to SubmissionState only after the lock is released; a failed wait
            /// throws before that cast.
            /// </summary>
            internal unsafe SubmissionState WaitForSubmissionCompleteInternal(long timeoutInSeconds, bool throwOnSubmissionFailure)
            {
                int state = 0;
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ITaskInputHandle2*, long, int, int*, int>) (*(void***) m_handle)[4])(m_handle, timeoutInSeconds, throwOnSubmissionFailure ? 1 : 0, &state));
                }
                finally
                {
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
                return (SubmissionState) state;
            }
        }
        public sealed partial class TaskSubmissionAttributes
        {
            /// <summary>
            /// The setter's parameter is marshalled as a one-byte value. SendTaskInput later passes
            /// the flag to the native side as 1 or 0.
            /// </summary>
            public bool PriorityTask { get { return m_isPriorityTask; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { m_isPriorityTask = value; } }
            /// <summary>
            /// Only one input form is kept: the object is stored and the message cleared. The input
            /// is serialized into the "TaskInput" stream at once, so changes made to the object
            /// afterwards are not submitted.
            /// </summary>
            public unsafe void SetTaskInput(object input)
            {
                m_taskInputObject = input;
                m_taskInputMessage = null;
                OutputStream.SetNamedStream(m_namedAttributes, "TaskInput", null, input);
            }
            /// <summary>
            /// Message form of SetTaskInput: the message serializes itself under the same
            /// "TaskInput" name and the object form is cleared.
            /// </summary>
            public unsafe void SetTaskInput(Message input)
            {
                m_taskInputObject = null;
                m_taskInputMessage = input;
                OutputStream.SetNamedStream(m_namedAttributes, "TaskInput", input, null);
            }
            /// <summary>
            /// The attributes must exist before SetTaskInput, which writes into them.
            /// </summary>
            private unsafe void initAttributes()
            {
                m_namedAttributes = AllocateNamedAttributes();
            }
            /// <summary>
            /// Returns the stored pointer as is; SendTaskInput passes it to the native submit call.
            /// </summary>
            internal unsafe soam.INamedAttributes* GetNamedAttributes()
            {
                return m_namedAttributes;
            }
            /// <summary>
            /// The allocator returns a generic unknown, which is queried for INamedAttributes. Each
            /// step throws on failure, and the pointer read out of the query's holder is what
            /// callers keep. SessionCreationAttributes reuses this for its own attributes.
            /// </summary>
            internal static unsafe soam.INamedAttributes* AllocateNamedAttributes()
            {
                soam.k unknown;
                NativeMethods.fw(&unknown);
                soam.be attributes;
                NativeMethods.mf(&attributes);
                try
                {
                    SoamException.ThrowIfFailed(NativeMethods.soamAllocateNamedAttributes(NativeMethods.fy(&unknown)));
                    SoamException.ThrowIfFailed(NativeMethods.queryInterface(NativeMethods.fz(&unknown), NativeMethods.__uuidofINamedAttributes(), (void**) NativeMethods.mh(&attributes)));
                    soam.INamedAttributes* result = NativeMethods.mi(&attributes);
                    NativeMethods.mj(&attributes);
                    return result;
                }
                finally
                {
                    NativeMethods.fx(&unknown);
                    NativeMethods.mg(&attributes);
                }
            }
        }
        public sealed partial class TaskOutputHandle
        {
            /// <summary>
            /// Calls the handle's slot 1 first, the slot that ManagedServiceContainerProxy fills
            /// with addRef, then sets up the lock. The ID and the success state are read once here,
            /// so the Id, IsSuccessful and Exception properties need no lock or native call later.
            /// </summary>
            internal unsafe TaskOutputHandle(soam.ITaskOutputHandle* handle)
            {
                m_handle = handle;
                ((delegate* unmanaged[Cdecl]<soam.ITaskOutputHandle*, int>) (*(void***) m_handle)[1])(m_handle);
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_cachedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ITaskOutputHandle*, sbyte*>) (*(void***) m_handle)[3])(m_handle));
                // A zero from slot 4 marks a failed task. Its exception is fetched from slot 6,
                // converted and kept; it is not thrown.
                if (((delegate* unmanaged[Cdecl]<soam.ITaskOutputHandle*, int>) (*(void***) m_handle)[4])(m_handle) == 0)
                {
                    soam.g exception;
                    NativeMethods.fp(&exception);
                    try
                    {
                        SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ITaskOutputHandle*, soam.IException**, int>) (*(void***) m_handle)[6])(m_handle, NativeMethods.fr(&exception)));
                        m_exception = SoamException.FromNative(NativeMethods.fs(&exception));
                    }
                    finally
                    {
                        NativeMethods.fq(&exception);
                    }
                }
            }
            public string Id { get { return m_cachedID; } }
            /// <summary>
            /// Successful exactly when the constructor stored no exception.
            /// </summary>
            public bool IsSuccessful { get { return m_exception == null; } }
            public SoamException Exception { get { return m_exception; } }
            /// <summary>
            /// Fills the caller's message from the output stream. The returned instance is that
            /// same message, so the result is discarded.
            /// </summary>
            public void PopulateTaskOutput(Message taskOutput)
            {
                readTaskOutput(taskOutput);
            }
            public object GetTaskOutput()
            {
                return readTaskOutput(null);
            }
            /// <summary>
            /// Slot 5 yields the output stream. It is read inside the lock, and the stream holder's
            /// cleanup runs before the lock is left.
            /// </summary>
            private unsafe object readTaskOutput(Message message)
            {
                soam.bc stream;
                NativeMethods.lz(&stream);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ITaskOutputHandle*, soam.IInputStream**, int>) (*(void***) m_handle)[5])(m_handle, NativeMethods.mb(&stream)));
                    return InputStream.Read(NativeMethods.mc(&stream), message);
                }
                finally
                {
                    NativeMethods.ma(&stream);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public sealed partial class EnumItems
        {
            /// <summary>
            /// Same lock setup as the other wrappers; the enumeration starts with no current item.
            /// </summary>
            internal unsafe EnumItems(soam.IEnumItems* items)
            {
                m_items = items;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Valid only after a MoveNext that returned true. Before the first MoveNext, past the
            /// end, or after Reset, it throws.
            /// </summary>
            public object Current
            {
                get
                {
                    if (!m_lastMoveNextResult)
                    {
                        throw new System.InvalidOperationException("The enumeration has no current item.");
                    }
                    return m_currentItem;
                }
            }
            /// <summary>
            /// Slot 3 yields the next output handle, or null once the items are exhausted. A
            /// non-null handle is wrapped in a new TaskOutputHandle, which reads its ID and status
            /// immediately, so a failed task surfaces through its Exception property rather than
            /// being thrown here.
            /// </summary>
            public unsafe bool MoveNext()
            {
                soam.u item;
                NativeMethods.hj(&item);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IEnumItems*, soam.ITaskOutputHandle**, int>) (*(void***) m_items)[3])(m_items, NativeMethods.hl(&item)));
                    m_lastMoveNextResult = NativeMethods.hm(&item) != null;
                    m_currentItem = m_lastMoveNextResult ? new TaskOutputHandle(NativeMethods.hm(&item)) : null;
                    return m_lastMoveNextResult;
                }
                finally
                {
                    NativeMethods.hk(&item);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Slot 4 rewinds the native enumeration. The cached state is cleared only when that
            /// call succeeds, after which Current throws until the next successful MoveNext.
            /// </summary>
            public unsafe void Reset()
            {
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IEnumItems*, int>) (*(void***) m_items)[4])(m_items));
                    m_currentItem = null;
                    m_lastMoveNextResult = false;
                }
                finally
                {
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public sealed partial class SessionCallback
        {
            /// <summary>
            /// Converts the native exception into a SoamException before raising it to managed
            /// handlers, so handlers never see the native pointer.
            /// </summary>
            internal unsafe void Fire_OnException(soam.IException* exception)
            {
                raise_OnException(SoamException.FromNative(exception));
            }
        }
        public sealed partial class Session
        {
            /// <summary>
            /// The Session takes over the callback proxy, which Close destroys; the ID from slot 3
            /// is cached for Id.
            /// </summary>
            internal unsafe Session(soam.ISession3* session, ManagedSessionCallbackProxy* sessionCallback)
            {
                m_session = session;
                m_sessionCallback = sessionCallback;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_cachedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ISession3*, sbyte*>) (*(void***) m_session)[3])(m_session));
            }
            public string Id { get { return m_cachedID; } }
            /// <summary>
            /// Slot 4 submits the attributes' named values with the priority flag as 1 or 0 and
            /// yields a task input handle, which is wrapped before lv runs on the holder. All of it
            /// happens under the session lock.
            /// </summary>
            public unsafe TaskInputHandle SendTaskInput(TaskSubmissionAttributes attributes)
            {
                soam.ba handle;
                NativeMethods.ln(&handle);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ISession3*, soam.INamedAttributes*, int, soam.ITaskInputHandle2**, int>) (*(void***) m_session)[4])(m_session, attributes.GetNamedAttributes(), attributes.PriorityTask ? 1 : 0, NativeMethods.lp(&handle)));
                    TaskInputHandle result = new TaskInputHandle(NativeMethods.lq(&handle));
                    NativeMethods.lv(&handle);
                    return result;
                }
                finally
                {
                    NativeMethods.lo(&handle);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Slot 5 fetches up to countMax outputs, waiting up to timeout, into an enumeration
            /// that is wrapped as EnumItems.
            /// </summary>
            internal unsafe EnumItems FetchTaskOutputInternal(ulong countMax, long timeout)
            {
                soam.bb items;
                NativeMethods.lr(&items);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ISession3*, ulong, long, soam.IEnumItems**, int>) (*(void***) m_session)[5])(m_session, countMax, timeout, NativeMethods.lt(&items)));
                    EnumItems result = new EnumItems(NativeMethods.lu(&items));
                    NativeMethods.lx(&items);
                    return result;
                }
                finally
                {
                    NativeMethods.ls(&items);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// A second call finds m_session null and returns. If the native close in slot 6 fails,
            /// the exception leaves before the release, so the session pointer and the callback are
            /// kept. The proxy is destroyed only after the close and the release, and only if the
            /// session had one.
            /// </summary>
            public unsafe void Close(SessionCloseFlags flags)
            {
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    if (m_session == null)
                    {
                        return;
                    }
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ISession3*, int, int>) (*(void***) m_session)[6])(m_session, (int) flags));
                    NativeMethods.release(m_session);
                    m_session = null;
                    if (m_sessionCallback != null)
                    {
                        ManagedSessionCallbackProxy.Destroy(m_sessionCallback);
                        m_sessionCallback = null;
                    }
                }
                finally
                {
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public sealed partial class SessionCreationAttributes
        {
            /// <summary>
            /// The named attributes are allocated here so SetCommonData can write into them at
            /// once. The remaining settings stay in fields until Connection.CreateSession reads
            /// them through the getters.
            /// </summary>
            public unsafe SessionCreationAttributes()
            {
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_namedAttributes = TaskSubmissionAttributes.AllocateNamedAttributes();
            }
            /// <summary>
            /// Write-only settings; Connection reads them back through the internal getters below.
            /// </summary>
            public string SessionName { set { m_name = value; } }
            public string SessionType { set { m_sessionType = value; } }
            public SessionFlags SessionFlags { set { m_sessionFlags = value; } }
            public SessionCallback SessionCallback { set { m_callback = value; } }
            /// <summary>
            /// Stores the object, clears the message form, and serializes the object into the
            /// "CommonData" stream right away.
            /// </summary>
            public unsafe void SetCommonData(object commonData)
            {
                m_commonDataObject = commonData;
                m_commonDataMessage = null;
                OutputStream.SetNamedStream(m_namedAttributes, "CommonData", null, commonData);
            }
            /// <summary>
            /// Message form: the message serializes itself under the same "CommonData" name, and
            /// the object form is cleared.
            /// </summary>
            public unsafe void SetCommonData(Message commonData)
            {
                m_commonDataObject = null;
                m_commonDataMessage = commonData;
                OutputStream.SetNamedStream(m_namedAttributes, "CommonData", commonData, null);
            }
            internal string GetSessionName()
            {
                return m_name;
            }
            internal string GetSessionType()
            {
                return m_sessionType;
            }
            internal SessionFlags GetSessionFlags()
            {
                return m_sessionFlags;
            }
            internal SessionCallback GetSessionCallback()
            {
                return m_callback;
            }
            internal unsafe soam.INamedAttributes* GetNamedAttributes()
            {
                return m_namedAttributes;
            }
        }
        public sealed partial class SessionOpenAttributes
        {
            /// <summary>
            /// Write-only settings for opening an existing session, read back through the internal
            /// getters.
            /// </summary>
            public string SessionId { set { m_sessionId = value; } }
            public SessionFlags SessionFlags { set { m_sessionFlags = value; } }
            public SessionCallback SessionCallback { set { m_callback = value; } }
            internal string GetSessionId()
            {
                return m_sessionId;
            }
            internal SessionFlags GetSessionFlags()
            {
                return m_sessionFlags;
            }
            internal SessionCallback GetSessionCallback()
            {
                return m_callback;
            }
        }
        public sealed partial class Connection
        {
            /// <summary>
            /// The Connection takes over the security callback proxy, which Close destroys; the ID
            /// from slot 3 is cached for Id.
            /// </summary>
            internal unsafe Connection(soam.IConnection3* connection, ManagedConnSecurityCbProxy* securityCallback)
            {
                m_connection = connection;
                m_securityCallback = securityCallback;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_cachedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.IConnection3*, sbyte*>) (*(void***) m_connection)[3])(m_connection));
            }
            public string Id { get { return m_cachedID; } }
            /// <summary>
            /// Copies name and type to ANSI and builds a callback proxy, which is null when no
            /// callback is set. Slot 4 then receives them with the flags, the named attributes and
            /// the proxy. On success attach moves the session and the proxy into a new Session and
            /// sets callback to null, so Destroy in finally does nothing. If the native call
            /// throws, the same Destroy frees the proxy.
            /// </summary>
            public unsafe Session CreateSession(SessionCreationAttributes attributes)
            {
                System.IntPtr name = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(attributes.GetSessionName());
                System.IntPtr type = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(attributes.GetSessionType());
                AutoFreeIntPtrGlobal nameHolder;
                AutoFreeIntPtrGlobal typeHolder;
                NativeMethods.construct(&nameHolder, (void*) name);
                NativeMethods.construct(&typeHolder, (void*) type);
                ManagedSessionCallbackProxy* callback = ManagedSessionCallbackProxy.Create(attributes.GetSessionCallback());
                soam.i session;
                NativeMethods.ga(&session);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IConnection3*, sbyte*, sbyte*, ulong, soam.INamedAttributes*, ManagedSessionCallbackProxy*, soam.ISession3**, int>) (*(void***) m_connection)[4])(m_connection, (sbyte*) name, (sbyte*) type, (ulong) attributes.GetSessionFlags(), attributes.GetNamedAttributes(), callback, NativeMethods.gc(&session)));
                    return attach(&session, &callback);
                }
                finally
                {
                    NativeMethods.gb(&session);
                    ManagedSessionCallbackProxy.Destroy(callback);
                    NativeMethods.destruct(&nameHolder);
                    NativeMethods.destruct(&typeHolder);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Same ownership pattern as CreateSession, opening an existing session by ID through
            /// slot 5.
            /// </summary>
            internal unsafe Session OpenSessionInternal(string sessionId, ulong sessionFlags, SessionCallback callback)
            {
                System.IntPtr id = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sessionId);
                AutoFreeIntPtrGlobal idHolder;
                NativeMethods.construct(&idHolder, (void*) id);
                ManagedSessionCallbackProxy* nativeCallback = ManagedSessionCallbackProxy.Create(callback);
                soam.i session;
                NativeMethods.ga(&session);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IConnection3*, sbyte*, ulong, ManagedSessionCallbackProxy*, soam.ISession3**, int>) (*(void***) m_connection)[5])(m_connection, (sbyte*) id, sessionFlags, nativeCallback, NativeMethods.gc(&session)));
                    return attach(&session, &nativeCallback);
                }
                finally
                {
                    NativeMethods.gb(&session);
                    ManagedSessionCallbackProxy.Destroy(nativeCallback);
                    NativeMethods.destruct(&idHolder);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            // The new Session takes over the native session and the callback proxy from the caller.
            private static unsafe Session attach(soam.i* session, ManagedSessionCallbackProxy** callback)
            {
                // The raw session pointer is read before hb runs on the holder. Clearing the
                // caller's proxy variable is what stops the caller's finally from destroying the
                // proxy the Session now holds.
                Session result = new Session(NativeMethods.gd(session), *callback);
                NativeMethods.hb(session);
                *callback = null;
                return result;
            }
            /// <summary>
            /// Same pattern as Session.Close: a second call returns early. The native connection is
            /// released and the security proxy destroyed only after slot 6 succeeds.
            /// </summary>
            public unsafe void Close()
            {
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    if (m_connection == null)
                    {
                        return;
                    }
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IConnection3*, int>) (*(void***) m_connection)[6])(m_connection));
                    NativeMethods.release(m_connection);
                    m_connection = null;
                    ManagedConnSecurityCbProxy.Destroy(m_securityCallback);
                    m_securityCallback = null;
                }
                finally
                {
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public sealed partial class DefaultSecurityCallback
        {
            /// <summary>
            /// Both answers are null.
            /// </summary>
            public string OnGetAuthname()
            {
                return null;
            }
            public string OnGetTtl()
            {
                return null;
            }
        }
        public sealed partial class ServiceContext
        {
            /// <summary>
            /// Sets up the lock for GetLastInterruptEvent; nothing is read from the context here.
            /// </summary>
            internal unsafe ServiceContext(soam.IServiceContext2* serviceContext)
            {
                m_serviceContext = serviceContext;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
            }
            /// <summary>
            /// Slot 3 writes the grace period and the event code, both starting at 0. They are
            /// combined into an InterruptEvent after the lock is released.
            /// </summary>
            public unsafe InterruptEvent GetLastInterruptEvent()
            {
                int gracePeriod = 0;
                int eventCode = 0;
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IServiceContext2*, int*, int*, int>) (*(void***) m_serviceContext)[3])(m_serviceContext, &gracePeriod, &eventCode));
                }
                finally
                {
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
                return new InterruptEvent(gracePeriod, (InterruptEventCode) eventCode);
            }
        }
        public sealed partial class SessionContext
        {
            /// <summary>
            /// The session ID is read once from slot 3 and cached for SessionId.
            /// </summary>
            internal unsafe SessionContext(soam.ISessionContext* sessionContext)
            {
                m_sessionContext = sessionContext;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_cachedID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ISessionContext*, sbyte*>) (*(void***) m_sessionContext)[3])(m_sessionContext));
            }
            public string SessionId { get { return m_cachedID; } }
            public void PopulateCommonData(Message commonData)
            {
                readCommonData(commonData);
            }
            public object GetCommonData()
            {
                return readCommonData(null);
            }
            /// <summary>
            /// Slot 4 yields the session's common data stream, which is read inside the lock
            /// through the same reader that task outputs use.
            /// </summary>
            private unsafe object readCommonData(Message message)
            {
                soam.bc stream;
                NativeMethods.lz(&stream);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ISessionContext*, soam.IInputStream**, int>) (*(void***) m_sessionContext)[4])(m_sessionContext, NativeMethods.mb(&stream)));
                    return InputStream.Read(NativeMethods.mc(&stream), message);
                }
                finally
                {
                    NativeMethods.ma(&stream);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public sealed partial class TaskContext
        {
            /// <summary>
            /// Caches the session ID from slot 3 and the task ID from slot 4, so both properties
            /// work without the lock.
            /// </summary>
            internal unsafe TaskContext(soam.ITaskContext* taskContext)
            {
                m_taskContext = taskContext;
                m_criticalSection = (_RTL_CRITICAL_SECTION*)NativeMethods.@new((uint) sizeof(_RTL_CRITICAL_SECTION));
                if (m_criticalSection != null)
                {
                    NativeMethods.InitializeCriticalSection(m_criticalSection);
                }
                m_cachedSessionID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ITaskContext*, sbyte*>) (*(void***) m_taskContext)[3])(m_taskContext));
                m_cachedTaskID = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr) ((delegate* unmanaged[Cdecl]<soam.ITaskContext*, sbyte*>) (*(void***) m_taskContext)[4])(m_taskContext));
            }
            public string SessionId { get { return m_cachedSessionID; } }
            public string TaskId { get { return m_cachedTaskID; } }
            public void PopulateTaskInput(Message taskInput)
            {
                readTaskInput(taskInput);
            }
            public object GetTaskInput()
            {
                return readTaskInput(null);
            }
            /// <summary>
            /// Slot 5 yields the task input stream; the message-or-object choice follows
            /// InputStream.Read.
            /// </summary>
            private unsafe object readTaskInput(Message message)
            {
                soam.bc stream;
                NativeMethods.lz(&stream);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ITaskContext*, soam.IInputStream**, int>) (*(void***) m_taskContext)[5])(m_taskContext, NativeMethods.mb(&stream)));
                    return InputStream.Read(NativeMethods.mc(&stream), message);
                }
                finally
                {
                    NativeMethods.ma(&stream);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
            public void SetTaskOutput(Message taskOutput)
            {
                writeTaskOutput(taskOutput, null);
            }
            public void SetTaskOutput(object taskOutput)
            {
                writeTaskOutput(null, taskOutput);
            }
            /// <summary>
            /// Allocate fills a new output stream with the message, or else the object, and slot 6
            /// hands that stream to the task context as the output. Both steps run inside the lock.
            /// </summary>
            private unsafe void writeTaskOutput(Message message, object data)
            {
                soam.m stream;
                NativeMethods.ge(&stream);
                NativeMethods.EnterCriticalSection(m_criticalSection);
                try
                {
                    OutputStream.Allocate(&stream, message, data);
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.ITaskContext*, soam.IOutputStream*, int>) (*(void***) m_taskContext)[6])(m_taskContext, NativeMethods.gh(&stream)));
                }
                finally
                {
                    NativeMethods.gf(&stream);
                    NativeMethods.LeaveCriticalSection(m_criticalSection);
                }
            }
        }
        public abstract partial class ServiceContainer
        {
            // Runs this service under the middleware's service driver until the driver returns.
            public unsafe void Run()
            {
                // The proxy wraps this container and goes to the driver's slot 3. The driver then
                // calls back into OnCreateService, OnInvoke and the other handlers until it
                // returns. The proxy is destroyed in finally only after that, whether the driver
                // succeeded or failed.
                soam.k unknown;
                NativeMethods.fw(&unknown);
                soam.aq driver;
                NativeMethods.kb(&driver);
                ManagedServiceContainerProxy* container = ManagedServiceContainerProxy.Create(this);
                try
                {
                    // The driver arrives as a generic unknown and is queried for IServiceDriver2
                    // before use.
                    SoamException.ThrowIfFailed(NativeMethods.soamGetServiceDriver(NativeMethods.fy(&unknown)));
                    SoamException.ThrowIfFailed(NativeMethods.queryInterface(NativeMethods.fz(&unknown), NativeMethods.__uuidofIServiceDriver2(), (void**) NativeMethods.kd(&driver)));
                    SoamException.ThrowIfFailed(((delegate* unmanaged[Cdecl]<soam.IServiceDriver2*, ManagedServiceContainerProxy*, int>) (*(void***) NativeMethods.ke(&driver))[3])(NativeMethods.ke(&driver), container));
                }
                finally
                {
                    NativeMethods.fx(&unknown);
                    NativeMethods.kc(&driver);
                    ManagedServiceContainerProxy.Destroy(container);
                }
            }
        }
        public partial class SoamFactory
        {
            /// <summary>
            /// Each wraps one native call and throws on a non-zero result.
            /// </summary>
            public static void Initialize()
            {
                SoamException.ThrowIfFailed(NativeMethods.soamInitialize());
            }
            public static void Uninitialize()
            {
                SoamException.ThrowIfFailed(NativeMethods.soamUninitialize());
            }
            /// <summary>
            /// Passing a null cluster URL makes the other overload use soamConnect instead of
            /// soamConnectToCluster.
            /// </summary>
            public static Connection Connect(string applicationName, ConnectionSecurityCallback securityCallback)
            {
                return Connect(null, applicationName, securityCallback);
            }
            /// <summary>
            /// Both strings are copied to ANSI, a null URL becoming a null pointer. The security
            /// proxy is built before connecting and is null when no callback is given.
            /// </summary>
            public static unsafe Connection Connect(string clusterURL, string applicationName, ConnectionSecurityCallback securityCallback)
            {
                System.IntPtr url = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(clusterURL);
                System.IntPtr application = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(applicationName);
                AutoFreeIntPtrGlobal urlHolder;
                AutoFreeIntPtrGlobal applicationHolder;
                NativeMethods.construct(&urlHolder, (void*) url);
                NativeMethods.construct(&applicationHolder, (void*) application);
                ManagedConnSecurityCbProxy* callback = ManagedConnSecurityCbProxy.Create(securityCallback);
                soam.k unknown;
                NativeMethods.fw(&unknown);
                soam.bf connection;
                NativeMethods.mn(&connection);
                try
                {
                    soam.IConnectionSecurityCallback* nativeCallback = (soam.IConnectionSecurityCallback*) callback;
                    // Without a URL, soamConnect is called; with one, soamConnectToCluster. Both
                    // get a null third argument and flag 0, and both yield an unknown that is then
                    // queried for IConnection3.
                    SoamException.ThrowIfFailed(clusterURL == null
                        ? NativeMethods.soamConnect((sbyte*) application, null, nativeCallback, 0u, NativeMethods.fy(&unknown))
                        : NativeMethods.soamConnectToCluster((sbyte*) url, (sbyte*) application, null, nativeCallback, 0u, NativeMethods.fy(&unknown)));
                    SoamException.ThrowIfFailed(NativeMethods.queryInterface(NativeMethods.fz(&unknown), NativeMethods.__uuidofIConnection3(), (void**) NativeMethods.mp(&connection)));
                    // The new Connection takes the proxy. Setting callback to null means the
                    // Destroy in finally frees it only when connecting failed.
                    Connection result = new Connection(NativeMethods.mq(&connection), callback);
                    NativeMethods.mr(&connection);
                    callback = null;
                    return result;
                }
                finally
                {
                    NativeMethods.fx(&unknown);
                    NativeMethods.mo(&connection);
                    ManagedConnSecurityCbProxy.Destroy(callback);
                    NativeMethods.destruct(&urlHolder);
                    NativeMethods.destruct(&applicationHolder);
                }
            }
        }
    }
}
