/*
 * Builds native objects that the middleware can call as if they were its own interfaces. Each
 * object is a 16-byte block from the native heap: a pointer to a vtable shared by every object of
 * its struct, then at offset 8 a root holding the managed object. Create fills both parts. Destroy
 * tears down the root before freeing the block, so each Create needs exactly one Destroy. Each
 * vtable entry is a Cdecl delegate that reads the managed object back from offset 8 and forwards
 * the call: the security proxy answers username and password requests, the session proxy delivers
 * responses and exceptions, and the container proxy carries the service lifecycle and answers
 * interface queries.
 */
namespace Platform.Symphony
{
    namespace Soam
    {
        // The native objects that the middleware calls back: a vtable pointer, then the gcroot (at +8) of
        // the managed object that each entry calls into. An exception of managed code never crosses into
        // native code: it becomes the thread's last exception and a non-zero return.
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct ManagedConnSecurityCbProxy
        {
            /// <summary>
            /// The first argument is the proxy itself, passed as the native this pointer. The
            /// second receives the security buffer that answer fills.
            /// </summary>
            [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private unsafe delegate int BufferEntry(ManagedConnSecurityCbProxy* p, void** buffer);
            /// <summary>
            /// Array order is the vtable order the middleware sees: slot 0 asks for the username,
            /// slot 1 for the password. The static field keeps both delegates reachable while the
            /// type is loaded. It is declared before s_vtable because static initializers run in
            /// textual order, so the array is filled when vtable reads it.
            /// </summary>
            private static readonly unsafe System.Delegate[] s_entries = { new BufferEntry(OnGetUsername), new BufferEntry(OnGetPassword) };
            /// <summary>
            /// One vtable serves every proxy of this struct, since each Create writes this same
            /// pointer into its block.
            /// </summary>
            private static readonly unsafe void** s_vtable = NativeMethods.vtable(s_entries);
            /// <summary>
            /// A null callback gives a null proxy, so callers can pass the result to the middleware
            /// and later to Destroy without a separate check.
            /// </summary>
            internal static unsafe ManagedConnSecurityCbProxy* Create(ConnectionSecurityCallback callback)
            {
                if (callback == null)
                {
                    return null;
                }
                // The block comes from the native allocator, not the managed heap, so it does not
                // move and can be handed to the middleware; Destroy frees it with the matching
                // delete.
                ManagedConnSecurityCbProxy* p = (ManagedConnSecurityCbProxy*)NativeMethods.@new((uint) sizeof(ManagedConnSecurityCbProxy));
                *(void***) p = s_vtable;
                // The vtable pointer fills the first 8 bytes, so the root is constructed in place
                // at offset 8, and only then is the managed callback assigned into it.
                NativeMethods.assign(NativeMethods.construct((ConnectionSecurityCallbackRoot*) ((nint) p + 8)), callback);
                return p;
            }
            /// <summary>
            /// A null pointer is ignored. Owners can therefore call this on a proxy they already
            /// handed off and set to null. The root is destructed before the block is freed, which
            /// releases the hold on the managed callback while its memory still exists.
            /// </summary>
            internal static unsafe void Destroy(ManagedConnSecurityCbProxy* p)
            {
                if (p != null)
                {
                    NativeMethods.destruct((ConnectionSecurityCallbackRoot*) ((nint) p + 8));
                    NativeMethods.delete(p);
                }
            }
            /// <summary>
            /// Reads the callback back from the root at offset 8 and passes its answer to answer.
            /// The int returned is what the middleware checks: 0 on success, otherwise the
            /// allocator's result or the failure from SetLastException.
            /// </summary>
            private static unsafe int OnGetUsername(ManagedConnSecurityCbProxy* p, void** buffer)
            {
                try
                {
                    return answer(NativeMethods.get((ConnectionSecurityCallbackRoot*) ((nint) p + 8)).OnGetUsername(), buffer);
                }
                catch (System.Exception exception)
                {
                    return SoamException.SetLastException(exception);
                }
            }
            /// <summary>
            /// Same path as OnGetUsername, but forwarding the callback's password answer.
            /// </summary>
            private static unsafe int OnGetPassword(ManagedConnSecurityCbProxy* p, void** buffer)
            {
                try
                {
                    return answer(NativeMethods.get((ConnectionSecurityCallbackRoot*) ((nint) p + 8)).OnGetPassword(), buffer);
                }
                catch (System.Exception exception)
                {
                    return SoamException.SetLastException(exception);
                }
            }
            // Copies the answer, with its terminating zero, into a security buffer that the middleware frees.
            private static unsafe int answer(string text, void** buffer)
            {
                *buffer = null;
                // A null answer leaves the buffer null and reports success, so the middleware
                // receives no text rather than an error.
                if (text == null)
                {
                    return 0;
                }
                // The ANSI copy is owned by holder, whose destruction in finally frees it whether
                // allocation succeeds or fails.
                System.IntPtr nativeText = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(text);
                AutoFreeIntPtrGlobal holder;
                NativeMethods.construct(&holder, (void*) nativeText);
                try
                {
                    // The size counts the terminating zero: for "abc", strlen gives 3, so 4 bytes
                    // are allocated and copied.
                    uint size = NativeMethods.strlen((sbyte*) nativeText) + 1u;
                    int result = NativeMethods.soamAllocateSecurityBuffer(size, buffer);
                    // The copy runs only on a zero result, so nothing is written through a buffer
                    // that was not allocated. A non-zero result is returned to the middleware
                    // unchanged.
                    if (result == 0)
                    {
                        NativeMethods.copy((sbyte*) *buffer, (sbyte*) nativeText, size);
                    }
                    return result;
                }
                finally
                {
                    NativeMethods.destruct(&holder);
                }
            }
        }
        /// <summary>
        /// Same 16-byte layout as the security proxy, with the root at offset 8 holding the
        /// SessionCallback whose events the middleware raises.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct ManagedSessionCallbackProxy
        {
            [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private unsafe delegate int Entry(ManagedSessionCallbackProxy* p, void* argument);
            /// <summary>
            /// Slot 0 delivers a task output handle and slot 1 a native exception. The static array
            /// keeps both delegates reachable.
            /// </summary>
            private static readonly unsafe System.Delegate[] s_entries = { new Entry(OnResponse), new Entry(OnException) };
            private static readonly unsafe void** s_vtable = NativeMethods.vtable(s_entries);
            /// <summary>
            /// As with the security proxy, a null callback yields a null proxy, which is what the
            /// middleware receives for a session created or opened without a callback.
            /// </summary>
            internal static unsafe ManagedSessionCallbackProxy* Create(SessionCallback callback)
            {
                if (callback == null)
                {
                    return null;
                }
                ManagedSessionCallbackProxy* p = (ManagedSessionCallbackProxy*)NativeMethods.@new((uint) sizeof(ManagedSessionCallbackProxy));
                *(void***) p = s_vtable;
                NativeMethods.assign(NativeMethods.construct((SessionCallbackRoot*) ((nint) p + 8)), callback);
                return p;
            }
            internal static unsafe void Destroy(ManagedSessionCallbackProxy* p)
            {
                if (p != null)
                {
                    NativeMethods.destruct((SessionCallbackRoot*) ((nint) p + 8));
                    NativeMethods.delete(p);
                }
            }
            /// <summary>
            /// The raw output handle pointer is passed straight to Fire_OnResponse; a normal return
            /// reports 0.
            /// </summary>
            private static unsafe int OnResponse(ManagedSessionCallbackProxy* p, void* output)
            {
                try
                {
                    NativeMethods.get((SessionCallbackRoot*) ((nint) p + 8)).Fire_OnResponse((soam.ITaskOutputHandle*) output);
                    return 0;
                }
                catch (System.Exception exception)
                {
                    return SoamException.SetLastException(exception);
                }
            }
            /// <summary>
            /// The parameter carries the native exception, so the caught managed one is named
            /// thrown to keep both names distinct in the handler.
            /// </summary>
            private static unsafe int OnException(ManagedSessionCallbackProxy* p, void* exception)
            {
                try
                {
                    NativeMethods.get((SessionCallbackRoot*) ((nint) p + 8)).Fire_OnException((soam.IException*) exception);
                    return 0;
                }
                catch (System.Exception thrown)
                {
                    return SoamException.SetLastException(thrown);
                }
            }
        }
        /// <summary>
        /// The object handed to the service driver. Its vtable covers the whole container
        /// interface, including interface queries and the two reference-count entries taken from
        /// NativeMethods.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct ManagedServiceContainerProxy
        {
            /// <summary>
            /// Three entry shapes: no argument, one context pointer, or an interface id with an out
            /// pointer for the result.
            /// </summary>
            [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private unsafe delegate int Entry(ManagedServiceContainerProxy* p);
            [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private unsafe delegate int ArgumentEntry(ManagedServiceContainerProxy* p, sbyte* argument);
            [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private unsafe delegate int QueryEntry(ManagedServiceContainerProxy* p, sbyte* iid, void** result);
            // The vtable of IVersionedServiceContainer2, in stubs/soam.h's order.
            private static readonly unsafe System.Delegate[] s_entries =
            {
                new QueryEntry(QueryInterface), new Entry(NativeMethods.addRef), new Entry(NativeMethods.release),
                new ArgumentEntry(NativeMethods.setModuleUrl), new Entry(NativeMethods.getVersion),
                new ArgumentEntry((p, context) => handle(p, container => container.OnCreateService(new ServiceContext((soam.IServiceContext2*) context)))),
                new ArgumentEntry((p, context) => handle(p, container => container.OnSessionEnter(new SessionContext((soam.ISessionContext*) context)))),
                new ArgumentEntry((p, context) => handle(p, container => container.OnInvoke(new TaskContext((soam.ITaskContext*) context)))),
                new Entry(p => handle(p, container => container.OnSessionLeave())),
                new Entry(p => handle(p, container => container.OnDestroyService())),
                new ArgumentEntry((p, context) => handle(p, container => container.OnServiceInterrupt(new ServiceContext((soam.IServiceContext2*) context)))),
            };
            /// <summary>
            /// Declared after s_entries for the same initialization-order reason as the other
            /// proxies.
            /// </summary>
            private static readonly unsafe void** s_vtable = NativeMethods.vtable(s_entries);
            /// <summary>
            /// No null check here: ServiceContainer.Run always passes this, so a container is
            /// always present.
            /// </summary>
            internal static unsafe ManagedServiceContainerProxy* Create(ServiceContainer container)
            {
                ManagedServiceContainerProxy* p = (ManagedServiceContainerProxy*)NativeMethods.@new((uint) sizeof(ManagedServiceContainerProxy));
                *(void***) p = s_vtable;
                NativeMethods.assign(NativeMethods.construct((ServiceContainerRoot*) ((nint) p + 8)), container);
                return p;
            }
            /// <summary>
            /// Expects a pointer from Create; unlike the other proxies there is no null guard.
            /// </summary>
            internal static unsafe void Destroy(ManagedServiceContainerProxy* p)
            {
                NativeMethods.destruct((ServiceContainerRoot*) ((nint) p + 8));
                NativeMethods.delete(p);
            }
            /// <summary>
            /// Interface ids are compared as C strings. Any of the four accepted ids returns the
            /// proxy itself, so one object answers for each of those interfaces. Any other id
            /// clears the out pointer and returns failure, leaving a last exception that says the
            /// container does not implement it.
            /// </summary>
            private static unsafe int QueryInterface(ManagedServiceContainerProxy* p, sbyte* iid, void** result)
            {
                if (NativeMethods.strcmp(iid, NativeMethods.__uuidofIVersionedServiceContainer2()) == 0
                    || NativeMethods.strcmp(iid, NativeMethods.__uuidofIVersionedServiceContainer()) == 0
                    || NativeMethods.strcmp(iid, NativeMethods.__uuidofIUserObjectUnknown()) == 0
                    || NativeMethods.strcmp(iid, NativeMethods.__uuidofIObjectUnknown()) == 0)
                {
                    *result = p;
                    return 0;
                }
                *result = null;
                return SoamException.SetLastException(new SoamException("The service container does not implement this interface."));
            }
            /// <summary>
            /// Shared body of the lifecycle entries. It reads the container from the root at offset
            /// 8 and runs the handler. A normal return becomes 0; any exception becomes the
            /// thread's last exception and a non-zero result, so nothing thrown reaches the driver.
            /// </summary>
            private static unsafe int handle(ManagedServiceContainerProxy* p, System.Action<ServiceContainer> handler)
            {
                try
                {
                    handler(NativeMethods.get((ServiceContainerRoot*) ((nint) p + 8)));
                    return 0;
                }
                catch (System.Exception exception)
                {
                    return SoamException.SetLastException(exception);
                }
            }
        }
    }
}
