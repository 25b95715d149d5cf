/// <summary>
/// Binds native entry points in libsoam and lays out native object state in raw memory for the
/// managed side to use. A narrow string is kept in a fixed layout: a 16-byte inline buffer at
/// offset 4, the length at 20 and the capacity at 24. Heap storage is used once the capacity
/// reaches 16, and tidy, data and the assign overloads share that rule. Pointer slots start at 0,
/// give their address to native calls as out parameters, and release their object through the third
/// vtable entry. GCHandle roots let native memory refer to managed objects. Each construct must run
/// before its get, assign or destruct.
/// </summary>
internal class NativeMethods {
    /// <summary>
    /// copy passes destination, source and byte count here and casts the returned pointer back to
    /// sbyte*.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void delete(void* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void mt(void* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Takes a byte count. allocate and vtable get native memory from it, and the heap string
    /// buffers that tidy later frees with delete come from here through allocate.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void* @new(uint p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int __CxxQueryExceptionSize();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* mu();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* mv();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* mw();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* mx();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamCreateException(int p0, sbyte* p1, sbyte* p2, uint p3, soam.IException** p4);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamGetException(soam.IException** p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofISession3();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIOutputStream();

    /// <summary>
    /// The last parameter is an out slot of type IObjectUnknown**, which matches what fy returns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamAllocateOutputStream(soam.IObjectUnknown** p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void my(std._String_base* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void mz(std._String_base* p0);

    /// <summary>
    /// Takes a code, a default message, eleven parameter strings and an out slot. The
    /// AutoI18NMessage constructor passes the address of its own first pointer-sized slot as that
    /// out slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamCreateI18NMessage(
        int p0,
        sbyte* p1,
        sbyte* p2,
        sbyte* p3,
        sbyte* p4,
        sbyte* p5,
        sbyte* p6,
        sbyte* p7,
        sbyte* p8,
        sbyte* p9,
        sbyte* p10,
        sbyte* p11,
        sbyte* p12,
        sbyte** p13);

    /// <summary>
    /// Takes the address of the message slot. The AutoI18NMessage destruct calls it only when that
    /// slot is non-zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamDestroyI18NMessage(sbyte** p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofITaskOutputHandle();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe void* na(uint p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe uint nb();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamAllocateSecurityBuffer(uint p0, void** p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamSetException(soam.IException* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* nc();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIServiceContext2();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofISessionContext();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofITaskContext();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIServiceDriver2();

    /// <summary>
    /// The result comes back through an IObjectUnknown** out slot, the same type fy returns for the
    /// slot it manages.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamGetServiceDriver(soam.IObjectUnknown** p0);

    /// <summary>
    /// The basic_string constructor that takes a C string uses this to get the character count to
    /// copy. The count does not include the terminator.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe uint strlen(sbyte* p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIVersionedServiceContainer2();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIVersionedServiceContainer();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIUserObjectUnknown();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIObjectUnknown();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIException();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofITaskInputHandle2();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIEnumItems();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern int __constTimeoutInfinite();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIInputStream();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* nd();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* ne();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* nf();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofINamedAttributes();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamAllocateNamedAttributes(soam.IObjectUnknown** p0);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern int soamInitialize();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern int soamUninitialize();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* __uuidofIConnection3();

    /// <summary>
    /// The final IObjectUnknown** receives the connection object. A slot prepared by fw and exposed
    /// by fy fits this parameter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamConnect(
        sbyte* p0,
        sbyte* p1,
        soam.IConnectionSecurityCallback* p2,
        uint p3,
        soam.IObjectUnknown** p4);

    /// <summary>
    /// Same out-slot shape as soamConnect, with one more string argument in front.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamConnectToCluster(
        sbyte* p0,
        sbyte* p1,
        sbyte* p2,
        soam.IConnectionSecurityCallback* p3,
        uint p4,
        soam.IObjectUnknown** p5);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe sbyte* ng();


    /// <summary>
    /// Copies a single byte. The string assign uses it to write the 0 terminator after the copied
    /// characters.
    /// </summary>
    public static unsafe void assign(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }

    /// <summary>
    /// Forwards to memmove with the count in bytes. For sbyte data, bytes and characters are the
    /// same.
    /// </summary>
    public static unsafe sbyte* copy(sbyte* _First1, sbyte* _First2, uint _Count) {
        return (sbyte*) memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Nothing needs initializing here: the memory at p is returned as it is, and other is not
    /// read.
    /// </summary>
    public static unsafe std.a* construct(std.a* p, std.a* other) {
        return p;
    }

    /// <summary>
    /// Stores p as the owned pointer in the first pointer-sized slot of t. destruct later hands
    /// that value to Marshal.FreeHGlobal, so p must come from Marshal.AllocHGlobal.
    /// </summary>
    public static unsafe AutoFreeIntPtrGlobal* construct(AutoFreeIntPtrGlobal* t, void* p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    /// <summary>
    /// Reads back the pointer that construct stored and frees it with FreeHGlobal.
    /// </summary>
    public static unsafe void destruct(AutoFreeIntPtrGlobal* p) {
        global::System.IntPtr ptr = new global::System.IntPtr(*(nint*) p);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// First puts the target into the empty inline state: capacity 15 at offset 24, length 0 at
    /// offset 20 and a 0 byte at offset 4. This matters because assign reads the capacity to decide
    /// whether to allocate. Passing offset 0 with uint.MaxValue copies all of _Right, since assign
    /// clamps the count to the characters available.
    /// </summary>
    public static unsafe std.basic_string* construct(std.basic_string* p, std.basic_string* _Right) {
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = ((sbyte) 0);
        assign(p, _Right, 0, uint.MaxValue);
        return p;
    }

    /// <summary>
    /// Starts the slot empty. fq, fr and gx compare the slot with 0 before releasing, so it must be
    /// zeroed before any of them runs.
    /// </summary>
    public static unsafe soam.g* fp(soam.g* p) {
        *(nint*) p = 0;
        return p;
    }

    /// <summary>
    /// Drops the held reference, if there is one, and leaves the slot at 0.
    /// </summary>
    public static unsafe void fq(soam.g* p) {
        gx(p);
    }

    /// <summary>
    /// Releases any reference already held, then returns the slot's own address so a native call
    /// can write a new pointer into it without leaking the old one. After the call, the slot owns
    /// whatever was written.
    /// </summary>
    public static unsafe soam.IException** fr(soam.g* p) {
        gx(p);
        return (soam.IException**) p;
    }

    /// <summary>
    /// Reads the held pointer without changing ownership. The slot still releases it later through
    /// fq or fr.
    /// </summary>
    public static unsafe soam.IException* fs(soam.g* p) {
        return (soam.IException*) (*(nint*) p);
    }

    /// <summary>
    /// The same plain read as fs: the pointer stays owned by the slot.
    /// </summary>
    public static unsafe soam.IException* ft(soam.g* p) {
        return (soam.IException*) (*(nint*) p);
    }

    /// <summary>
    /// Records the address p in the first pointer-sized slot of t and returns t.
    /// </summary>
    public static unsafe soam.j* fu(soam.j* t, Platform.Symphony.Soam.ManagedSessionCallbackProxy** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    /// <summary>
    /// Same empty start as fp, for the slot that fy hands out as IObjectUnknown**. The connect,
    /// allocate and driver entry points take that type as their out parameter.
    /// </summary>
    public static unsafe soam.k* fw(soam.k* p) {
        *(nint*) p = 0;
        return p;
    }

    /// <summary>
    /// Releases the held object through ha and leaves the slot zeroed.
    /// </summary>
    public static unsafe void fx(soam.k* p) {
        ha(p);
    }

    /// <summary>
    /// Releases first, then exposes the slot's address for a native call to fill. Reusing a filled
    /// slot therefore does not leak the previous object.
    /// </summary>
    public static unsafe soam.IObjectUnknown** fy(soam.k* p) {
        ha(p);
        return (soam.IObjectUnknown**) p;
    }

    /// <summary>
    /// Plain read of the held pointer; ownership stays with the slot.
    /// </summary>
    public static unsafe soam.IObjectUnknown* fz(soam.k* p) {
        return (soam.IObjectUnknown*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern as fp, typed for ISession3. gb and gc depend on this zero.
    /// </summary>
    public static unsafe soam.i* ga(soam.i* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void gb(soam.i* p) {
        hc(p);
    }

    /// <summary>
    /// Releases any earlier session pointer, then returns the slot's address as ISession3** for a
    /// native call to fill.
    /// </summary>
    public static unsafe soam.ISession3** gc(soam.i* p) {
        hc(p);
        return (soam.ISession3**) p;
    }

    public static unsafe soam.ISession3* gd(soam.i* p) {
        return (soam.ISession3*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern for an IOutputStream slot. gf and gg release through he.
    /// </summary>
    public static unsafe soam.m* ge(soam.m* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void gf(soam.m* p) {
        he(p);
    }

    /// <summary>
    /// Releases the old stream pointer, if any, then exposes the slot's address as IOutputStream**.
    /// </summary>
    public static unsafe soam.IOutputStream** gg(soam.m* p) {
        he(p);
        return (soam.IOutputStream**) p;
    }

    public static unsafe soam.IOutputStream* gh(soam.m* p) {
        return (soam.IOutputStream*) (*(nint*) p);
    }

    /// <summary>
    /// The capacity at offset 24 decides where the characters are. At 16 or more, the bytes at
    /// offset 4 hold a heap pointer; below 16, offset 4 is itself the start of the 16-byte inline
    /// buffer. Example: a fresh string has capacity 15, so this returns p + 4. After assign stores
    /// 20 characters, the capacity is 20 and this returns the stored pointer.
    /// </summary>
    public static unsafe sbyte* data(std.basic_string* p) {
        nint buffer;
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            buffer = *(nint*) ((nint) p + 4);
        } else {
            buffer = (nint) p + 4;
        }
        return (sbyte*) buffer;
    }

    /// <summary>
    /// Nothing is set up: p is returned as is and _Al is not read.
    /// </summary>
    public static unsafe std.o* construct(std.o* p, std.allocator* _Al) {
        return p;
    }

    public static unsafe std.allocator* construct(std.allocator* p, std.allocator* other) {
        return p;
    }

    /// <summary>
    /// Reads the count at offset 20. assign sets it and tidy resets it to 0, and the terminator is
    /// not included.
    /// </summary>
    public static unsafe uint length(std.basic_string* p) {
        return ((uint) (*(int*) ((nint) p + 20)));
    }

    /// <summary>
    /// Same lookup as data. The result is null-terminated because the constructors and tidy write a
    /// 0 byte at offset 4 and assign writes one after the last copied character.
    /// </summary>
    public static unsafe sbyte* c_str(std.basic_string* p) {
        nint buffer;
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            buffer = *(nint*) ((nint) p + 4);
        } else {
            buffer = (nint) p + 4;
        }
        return (sbyte*) buffer;
    }

    /// <summary>
    /// Frees through delete. Neither count nor the allocator argument is used.
    /// </summary>
    public static unsafe void deallocate(std.allocator* p, sbyte* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// A fixed value one less than the allocator's max_size of uint.MaxValue.
    /// </summary>
    public static unsafe uint max_size(std.basic_string* p) {
        return ((uint) 4294967294u);
    }

    public static unsafe sbyte* allocate(std.allocator* p, uint _Count) {
        return (sbyte*) @new(_Count);
    }

    public static unsafe uint max_size(std.allocator* p) {
        return uint.MaxValue;
    }

    /// <summary>
    /// Only zeroes the slot without releasing anything. gx calls release first and uses this
    /// afterwards.
    /// </summary>
    public static unsafe void gw(soam.g* p) {
        *(nint*) p = 0;
    }

    public static unsafe void gz(soam.k* p) {
        *(nint*) p = 0;
    }

    public static unsafe void hb(soam.i* p) {
        *(nint*) p = 0;
    }

    public static unsafe void hd(soam.m* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Same as the other allocate overload; hint is not used.
    /// </summary>
    public static unsafe sbyte* allocate(uint _Count, sbyte* hint) {
        return (sbyte*) @new(_Count);
    }

    /// <summary>
    /// Zeroes the message slot first, so destruct and get see 0 if the native call writes nothing.
    /// It then passes the slot's address as the out parameter. I18NCode is reinterpreted as int, so
    /// 2147483648 arrives as -2147483648. All eleven parameter pointers are passed through in
    /// order.
    /// </summary>
    public static unsafe Platform.Symphony.Soam.AutoI18NMessage* construct(
        Platform.Symphony.Soam.AutoI18NMessage* p,
        uint I18NCode,
        sbyte* defMsg,
        sbyte* param0,
        sbyte* param1,
        sbyte* param2,
        sbyte* param3,
        sbyte* param4,
        sbyte* param5,
        sbyte* param6,
        sbyte* param7,
        sbyte* param8,
        sbyte* param9,
        sbyte* param10) {
        *(nint*) p = 0;
        soamCreateI18NMessage(
            ((int) I18NCode),
            defMsg,
            param0,
            param1,
            param2,
            param3,
            param4,
            param5,
            param6,
            param7,
            param8,
            param9,
            param10,
            (sbyte**) p);
        return p;
    }

    /// <summary>
    /// Destroys the message only when the slot is non-zero, then clears it. A second call finds 0
    /// and does nothing.
    /// </summary>
    public static unsafe void destruct(Platform.Symphony.Soam.AutoI18NMessage* p) {
        if (0 != *(nint*) p) {
            soamDestroyI18NMessage((sbyte**) p);
            *(nint*) p = 0;
        }
    }

    /// <summary>
    /// Copies the native text into a managed string before throwing, so the native message can
    /// still be destroyed afterwards by destruct. If the slot is 0, PtrToStringAnsi returns null
    /// and the exception carries its default message. The message itself is not freed here.
    /// </summary>
    public static unsafe void throwInvalidOperationException(Platform.Symphony.Soam.AutoI18NMessage* p) {
        global::System.IntPtr i18nText = new global::System.IntPtr(*(nint*) p);
        throw new global::System.InvalidOperationException(global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(
            i18nText));
    }

    /// <summary>
    /// Same zero-start pattern for an ITaskOutputHandle slot, released through ho by hk and hl.
    /// </summary>
    public static unsafe soam.u* hj(soam.u* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void hk(soam.u* p) {
        ho(p);
    }

    /// <summary>
    /// Releases the earlier handle, then exposes the slot's address as ITaskOutputHandle** for a
    /// native call to fill.
    /// </summary>
    public static unsafe soam.ITaskOutputHandle** hl(soam.u* p) {
        ho(p);
        return (soam.ITaskOutputHandle**) p;
    }

    public static unsafe soam.ITaskOutputHandle* hm(soam.u* p) {
        return (soam.ITaskOutputHandle*) (*(nint*) p);
    }

    public static unsafe void hn(soam.u* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Returns the raw message text, or null when construct's native call wrote nothing. The memory
    /// stays owned by p until destruct.
    /// </summary>
    public static unsafe sbyte* get(Platform.Symphony.Soam.AutoI18NMessage* p) {
        return (sbyte*) (*(nint*) p);
    }

    /// <summary>
    /// Same as throwInvalidOperationException, but throws SoamException with the copied text.
    /// </summary>
    public static unsafe void throwSoamException(Platform.Symphony.Soam.AutoI18NMessage* p) {
        global::System.IntPtr i18nText = new global::System.IntPtr(*(nint*) p);
        throw new Platform.Symphony.Soam.SoamException(global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(i18nText));
    }

    /// <summary>
    /// Records the address p in the first pointer-sized slot of t and returns t.
    /// </summary>
    public static unsafe soam.y* hs(soam.y* t, sbyte** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and keeps its value in the first four bytes of p.
    /// This lets native memory refer to a managed callback object, which the handle keeps alive
    /// once assign sets it.
    /// </summary>
    public static unsafe ConnectionSecurityCallbackRoot* construct(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(
            (object) null);
        global::System.IntPtr intptr = (global::System.IntPtr) gch;
        *(int*) p = ((int) intptr.ToInt32());
        return p;
    }

    /// <summary>
    /// Frees the handle, so the callback can be collected, and zeroes the stored value. A second
    /// call would reach Free with a zero handle, which throws InvalidOperationException, so pair
    /// each construct with exactly one destruct.
    /// </summary>
    public static unsafe void destruct(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = ((int) ((int) 0));
    }

    /// <summary>
    /// Replaces the handle's target. The stored handle value does not change, so anything that
    /// copied it earlier now reaches the new callback.
    /// </summary>
    public static unsafe ConnectionSecurityCallbackRoot* assign(ConnectionSecurityCallbackRoot* p, Platform.Symphony.Soam.ConnectionSecurityCallback t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    /// <summary>
    /// Casts the handle's target back. It returns null until assign has run, and the cast throws if
    /// the target has a different type.
    /// </summary>
    public static unsafe Platform.Symphony.Soam.ConnectionSecurityCallback get(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle x =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.ConnectionSecurityCallback) (x.Target);
    }

    /// <summary>
    /// Unlike the callback roots, the handle is given its target t at allocation, so get works
    /// right after construct.
    /// </summary>
    public static unsafe StringRoot* construct(StringRoot* p, string t) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        global::System.IntPtr intptr = (global::System.IntPtr) gch;
        *(int*) p = ((int) intptr.ToInt32());
        return p;
    }

    /// <summary>
    /// Frees the handle and zeroes the stored value; call it once per construct.
    /// </summary>
    public static unsafe void destruct(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = ((int) ((int) 0));
    }

    /// <summary>
    /// Returns the string stored by construct, read through the handle.
    /// </summary>
    public static unsafe string get(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle x =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (string) (x.Target);
    }

    /// <summary>
    /// Same read as get.
    /// </summary>
    public static unsafe string arrow(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle x =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (string) (x.Target);
    }

    public static unsafe int addRef(Platform.Symphony.Soam.ManagedServiceContainerProxy* p) {
        return 0;
    }

    public static unsafe int release(Platform.Symphony.Soam.ManagedServiceContainerProxy* p) {
        return 0;
    }

    public static unsafe int setModuleUrl(Platform.Symphony.Soam.ManagedServiceContainerProxy* p, sbyte* moduleUrl) {
        return 0;
    }

    public static unsafe int getVersion(Platform.Symphony.Soam.ManagedServiceContainerProxy* p) {
        return 0;
    }

    /// <summary>
    /// Starts in the empty inline state for the same reason as the copy constructor, then copies
    /// strlen(_Ptr) characters. For example, a 5-character C string stays inline, with capacity 15
    /// and length 5.
    /// </summary>
    public static unsafe std.basic_string* construct(std.basic_string* p, sbyte* _Ptr) {
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = ((sbyte) 0);
        uint length = strlen(_Ptr);
        assign(p, _Ptr, length);
        return p;
    }

    /// <summary>
    /// Frees only when the capacity is 16 or more. Below that, the characters live inline at offset
    /// 4 and there is nothing to free. It then returns to the empty inline state. assign calls this
    /// only after copying into its new buffer.
    /// </summary>
    public static unsafe void tidy(std.basic_string* p) {
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            delete((void*) (*(nint*) ((nint) p + 4)));
        }
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = ((sbyte) 0);
    }

    /// <summary>
    /// Hands the held reference to the caller. It returns the pointer and zeroes the slot without
    /// releasing, so gx will not release it later and the caller becomes responsible for it.
    /// </summary>
    public static unsafe soam.IException* jk(soam.g* p) {
        nint exception = *(nint*) p;
        *(nint*) p = 0;
        return (soam.IException*) exception;
    }

    /// <summary>
    /// Same handle-root pattern as ConnectionSecurityCallbackRoot: an empty normal handle, with its
    /// value kept in the first four bytes of p.
    /// </summary>
    public static unsafe ServiceContainerRoot* construct(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(
            (object) null);
        global::System.IntPtr intptr = (global::System.IntPtr) gch;
        *(int*) p = ((int) intptr.ToInt32());
        return p;
    }

    /// <summary>
    /// Frees the handle and zeroes the stored value; call it once per construct.
    /// </summary>
    public static unsafe void destruct(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = ((int) ((int) 0));
    }

    /// <summary>
    /// Replaces the handle's target while keeping the same handle value.
    /// </summary>
    public static unsafe ServiceContainerRoot* assign(ServiceContainerRoot* p, Platform.Symphony.Soam.ServiceContainer t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    /// <summary>
    /// Returns the container set by assign, or null before assign has run.
    /// </summary>
    public static unsafe Platform.Symphony.Soam.ServiceContainer get(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle x =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.ServiceContainer) (x.Target);
    }

    /// <summary>
    /// Same zero-start pattern for an IServiceContext2 slot, released through kh.
    /// </summary>
    public static unsafe soam.an* jp(soam.an* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void jq(soam.an* p) {
        kh(p);
    }

    public static unsafe soam.IServiceContext2** jr(soam.an* p) {
        kh(p);
        return (soam.IServiceContext2**) p;
    }

    public static unsafe soam.IServiceContext2* js(soam.an* p) {
        return (soam.IServiceContext2*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern for an ISessionContext slot, released through kj.
    /// </summary>
    public static unsafe soam.ao* jt(soam.ao* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void ju(soam.ao* p) {
        kj(p);
    }

    public static unsafe soam.ISessionContext** jv(soam.ao* p) {
        kj(p);
        return (soam.ISessionContext**) p;
    }

    public static unsafe soam.ISessionContext* jw(soam.ao* p) {
        return (soam.ISessionContext*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern for an ITaskContext slot, released through kl.
    /// </summary>
    public static unsafe soam.ap* jx(soam.ap* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void jy(soam.ap* p) {
        kl(p);
    }

    public static unsafe soam.ITaskContext** jz(soam.ap* p) {
        kl(p);
        return (soam.ITaskContext**) p;
    }

    public static unsafe soam.ITaskContext* ka(soam.ap* p) {
        return (soam.ITaskContext*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern for an IServiceDriver2 slot, released through ko.
    /// </summary>
    public static unsafe soam.aq* kb(soam.aq* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void kc(soam.aq* p) {
        ko(p);
    }

    /// <summary>
    /// Releases the earlier driver, then exposes the slot's address as IServiceDriver2** for a
    /// native call to fill.
    /// </summary>
    public static unsafe soam.IServiceDriver2** kd(soam.aq* p) {
        ko(p);
        return (soam.IServiceDriver2**) p;
    }

    public static unsafe soam.IServiceDriver2* ke(soam.aq* p) {
        return (soam.IServiceDriver2*) (*(nint*) p);
    }

    public static unsafe void kg(soam.an* p) {
        *(nint*) p = 0;
    }

    public static unsafe void ki(soam.ao* p) {
        *(nint*) p = 0;
    }

    public static unsafe void kk(soam.ap* p) {
        *(nint*) p = 0;
    }

    public static unsafe void kn(soam.aq* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Same handle-root pattern as the other roots: an empty normal handle, with the session
    /// callback set later by assign.
    /// </summary>
    public static unsafe SessionCallbackRoot* construct(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(
            (object) null);
        global::System.IntPtr intptr = (global::System.IntPtr) gch;
        *(int*) p = ((int) intptr.ToInt32());
        return p;
    }

    /// <summary>
    /// Frees the handle and zeroes the stored value; call it once per construct.
    /// </summary>
    public static unsafe void destruct(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = ((int) ((int) 0));
    }

    /// <summary>
    /// Replaces the handle's target while keeping the same handle value.
    /// </summary>
    public static unsafe SessionCallbackRoot* assign(SessionCallbackRoot* p, Platform.Symphony.Soam.SessionCallback t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    /// <summary>
    /// Returns the callback set by assign, or null before assign has run.
    /// </summary>
    public static unsafe Platform.Symphony.Soam.SessionCallback get(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle x =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.SessionCallback) (x.Target);
    }

    public static unsafe AutoDeleteObject* construct(AutoDeleteObject* t, void* p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    /// <summary>
    /// Deletes only a non-zero pointer and then clears the slot. A second call finds 0 and deletes
    /// nothing.
    /// </summary>
    public static unsafe void destruct(AutoDeleteObject* p) {
        nint target = *(nint*) p;
        if (0 != target) {
            delete((void*) target);
        }
        *(nint*) p = 0;
    }

    /// <summary>
    /// Same zero-start pattern for an ITaskInputHandle2 slot, released through lw.
    /// </summary>
    public static unsafe soam.ba* ln(soam.ba* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void lo(soam.ba* p) {
        lw(p);
    }

    public static unsafe soam.ITaskInputHandle2** lp(soam.ba* p) {
        lw(p);
        return (soam.ITaskInputHandle2**) p;
    }

    public static unsafe soam.ITaskInputHandle2* lq(soam.ba* p) {
        return (soam.ITaskInputHandle2*) (*(nint*) p);
    }

    /// <summary>
    /// Same zero-start pattern for an IEnumItems slot, released through ly.
    /// </summary>
    public static unsafe soam.bb* lr(soam.bb* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void ls(soam.bb* p) {
        ly(p);
    }

    public static unsafe soam.IEnumItems** lt(soam.bb* p) {
        ly(p);
        return (soam.IEnumItems**) p;
    }

    public static unsafe soam.IEnumItems* lu(soam.bb* p) {
        return (soam.IEnumItems*) (*(nint*) p);
    }

    public static unsafe void lv(soam.ba* p) {
        *(nint*) p = 0;
    }

    public static unsafe void lx(soam.bb* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Same zero-start pattern for an IInputStream slot, released through me.
    /// </summary>
    public static unsafe soam.bc* lz(soam.bc* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void ma(soam.bc* p) {
        me(p);
    }

    public static unsafe soam.IInputStream** mb(soam.bc* p) {
        me(p);
        return (soam.IInputStream**) p;
    }

    public static unsafe soam.IInputStream* mc(soam.bc* p) {
        return (soam.IInputStream*) (*(nint*) p);
    }

    public static unsafe void md(soam.bc* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Same zero-start pattern for an INamedAttributes slot, released through mk.
    /// </summary>
    public static unsafe soam.be* mf(soam.be* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void mg(soam.be* p) {
        mk(p);
    }

    public static unsafe soam.INamedAttributes** mh(soam.be* p) {
        mk(p);
        return (soam.INamedAttributes**) p;
    }

    public static unsafe soam.INamedAttributes* mi(soam.be* p) {
        return (soam.INamedAttributes*) (*(nint*) p);
    }

    public static unsafe void mj(soam.be* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Records the address p in the first pointer-sized slot of t and returns t.
    /// </summary>
    public static unsafe soam.bg* ml(soam.bg* t, Platform.Symphony.Soam.ManagedConnSecurityCbProxy** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    /// <summary>
    /// Same zero-start pattern for an IConnection3 slot, released through ms.
    /// </summary>
    public static unsafe soam.bf* mn(soam.bf* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void mo(soam.bf* p) {
        ms(p);
    }

    /// <summary>
    /// Releases any earlier connection, then exposes the slot's address as IConnection3** for a
    /// native call to fill.
    /// </summary>
    public static unsafe soam.IConnection3** mp(soam.bf* p) {
        ms(p);
        return (soam.IConnection3**) p;
    }

    public static unsafe soam.IConnection3* mq(soam.bf* p) {
        return (soam.IConnection3*) (*(nint*) p);
    }

    public static unsafe void mr(soam.bf* p) {
        *(nint*) p = 0;
    }

    /// <summary>
    /// Clamps the count to the characters after _Roff. Example: _Right has length 10, _Roff is 3
    /// and _Count is uint.MaxValue; size is 7, so 7 characters are copied starting at data(_Right)
    /// + 3. The subtraction is unsigned, so _Roff must not exceed the length of _Right.
    /// </summary>
    public static unsafe std.basic_string* assign(std.basic_string* p, std.basic_string* _Right, uint _Roff, uint _Count) {
        uint size = length(_Right) - _Roff;
        if (size < _Count) {
            _Count = size;
        }
        return assign(p, data(_Right) + _Roff, _Count);
    }

    /// <summary>
    /// Grows only when the capacity is below _Count. The new buffer gets _Count + 1 bytes for the
    /// terminator, and the capacity records _Count. Example: capacity 15 and _Count 20 give 21
    /// bytes allocated, 20 copied, the pointer stored at offset 4 and capacity 20. The copy happens
    /// before tidy frees the old buffer, so a source inside p's own heap buffer is still readable.
    /// </summary>
    public static unsafe std.basic_string* assign(std.basic_string* p, sbyte* _Ptr, uint _Count) {
        if (((uint) (*(int*) ((nint) p + 24))) < _Count) {
            sbyte* buffer = allocate((std.allocator*) p, _Count + 1u);
            copy(buffer, _Ptr, _Count);
            tidy(p);
            *(nint*) ((nint) p + 4) = (nint) buffer;
            *(int*) ((nint) p + 24) = (int) _Count;
        } else {
            // The characters fit in the current storage, either the inline buffer or the existing
            // heap buffer, so they are copied in place with no allocation.
            copy(data(p), _Ptr, _Count);
        }
        *(int*) ((nint) p + 20) = (int) _Count;
        // The length is already set. Writing a 0 byte right after the last character keeps c_str
        // usable as a C string.
        sbyte terminator = 0;
        assign(data(p) + _Count, &terminator);
        return p;
    }

    /// <summary>
    /// Calls the first vtable entry with the cdecl convention, passing the object itself as the
    /// first argument and result as the out parameter. The int status is returned unchanged.
    /// </summary>
    public static unsafe int queryInterface(soam.IObjectUnknown* p, sbyte* iid, void** result) {
        return ((delegate* unmanaged[Cdecl]<soam.IObjectUnknown*, sbyte*, void**, int>) (*(void***) p)[0])(p, iid, result);
    }

    /// <summary>
    /// Calls the third vtable entry (index 2) with cdecl on the object itself. Every slot release
    /// helper below goes through this call.
    /// </summary>
    public static unsafe int release(void* p) {
        return ((delegate* unmanaged[Cdecl]<void*, int>) (*(void***) p)[2])(p);
    }

    /// <summary>
    /// Allocates a native table with one pointer-sized entry per delegate and fills it with
    /// function pointers from Marshal.GetFunctionPointerForDelegate. For example, three delegates
    /// in a 64-bit process need 24 bytes. A function pointer does not keep its delegate alive, so
    /// the delegates in entries must stay reachable for as long as the table is used.
    /// </summary>
    public static unsafe void** vtable(global::System.Delegate[] entries) {
        void** table = (void**) @new((uint) (entries.Length * sizeof(void*)));
        for (int i = 0; i < entries.Length; i++) {
            table[i] = (void*) global::System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(entries[i]);
        }
        return table;
    }

    /// <summary>
    /// Releases only a non-zero pointer, then clears the slot through gw, so repeated calls release
    /// at most once.
    /// </summary>
    public static unsafe void gx(soam.g* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        gw(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the slot used by fw, fx and fy.
    /// </summary>
    public static unsafe void ha(soam.k* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        gz(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the ISession3 slot.
    /// </summary>
    public static unsafe void hc(soam.i* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        hb(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IOutputStream slot.
    /// </summary>
    public static unsafe void he(soam.m* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        hd(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the ITaskOutputHandle slot.
    /// </summary>
    public static unsafe void ho(soam.u* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        hn(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IServiceContext2 slot.
    /// </summary>
    public static unsafe void kh(soam.an* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        kg(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the ISessionContext slot.
    /// </summary>
    public static unsafe void kj(soam.ao* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        ki(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the ITaskContext slot.
    /// </summary>
    public static unsafe void kl(soam.ap* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        kk(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IServiceDriver2 slot.
    /// </summary>
    public static unsafe void ko(soam.aq* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        kn(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the ITaskInputHandle2 slot.
    /// </summary>
    public static unsafe void lw(soam.ba* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        lv(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IEnumItems slot.
    /// </summary>
    public static unsafe void ly(soam.bb* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        lx(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IInputStream slot.
    /// </summary>
    public static unsafe void me(soam.bc* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        md(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the INamedAttributes slot.
    /// </summary>
    public static unsafe void mk(soam.be* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        mj(p);
    }

    /// <summary>
    /// Same release-then-clear as gx, for the IConnection3 slot.
    /// </summary>
    public static unsafe void ms(soam.bf* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        mr(p);
    }
}
