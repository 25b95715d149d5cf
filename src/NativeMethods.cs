internal class NativeMethods {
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

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamGetServiceDriver(soam.IObjectUnknown** p0);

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

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    [global::System.Runtime.InteropServices.DllImport("libsoam")]
    public static extern unsafe int soamConnect(
        sbyte* p0,
        sbyte* p1,
        soam.IConnectionSecurityCallback* p2,
        uint p3,
        soam.IObjectUnknown** p4);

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


    public static unsafe void assign(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }

    public static unsafe sbyte* copy(sbyte* _First1, sbyte* _First2, uint _Count) {
        return (sbyte*) memmove(_First1, _First2, _Count);
    }

    public static unsafe std.a* construct(std.a* p, std.a* other) {
        return p;
    }

    public static unsafe AutoFreeIntPtrGlobal* construct(AutoFreeIntPtrGlobal* t, void* p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    public static unsafe void destruct(AutoFreeIntPtrGlobal* p) {
        global::System.IntPtr ptr = new global::System.IntPtr(*(nint*) p);
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
    }

    public static unsafe std.basic_string* construct(std.basic_string* p, std.basic_string* _Right) {
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = 0;
        assign(p, _Right, 0, uint.MaxValue);
        return p;
    }

    public static unsafe soam.IExceptionPtr* construct(soam.IExceptionPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IExceptionPtr* p) {
        reset(p);
    }

    public static unsafe soam.IException** releaseAndGetAddressOf(soam.IExceptionPtr* p) {
        reset(p);
        return (soam.IException**) p;
    }

    public static unsafe soam.IException* get(soam.IExceptionPtr* p) {
        return (soam.IException*) (*(nint*) p);
    }

    public static unsafe soam.IException* arrow(soam.IExceptionPtr* p) {
        return (soam.IException*) (*(nint*) p);
    }

    public static unsafe soam.j* construct(soam.j* t, Platform.Symphony.Soam.ManagedSessionCallbackProxy** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    public static unsafe soam.IObjectUnknownPtr* construct(soam.IObjectUnknownPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IObjectUnknownPtr* p) {
        reset(p);
    }

    public static unsafe soam.IObjectUnknown** releaseAndGetAddressOf(soam.IObjectUnknownPtr* p) {
        reset(p);
        return (soam.IObjectUnknown**) p;
    }

    public static unsafe soam.IObjectUnknown* get(soam.IObjectUnknownPtr* p) {
        return (soam.IObjectUnknown*) (*(nint*) p);
    }

    public static unsafe soam.ISession3Ptr* construct(soam.ISession3Ptr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.ISession3Ptr* p) {
        reset(p);
    }

    public static unsafe soam.ISession3** releaseAndGetAddressOf(soam.ISession3Ptr* p) {
        reset(p);
        return (soam.ISession3**) p;
    }

    public static unsafe soam.ISession3* get(soam.ISession3Ptr* p) {
        return (soam.ISession3*) (*(nint*) p);
    }

    public static unsafe soam.IOutputStreamPtr* construct(soam.IOutputStreamPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IOutputStreamPtr* p) {
        reset(p);
    }

    public static unsafe soam.IOutputStream** releaseAndGetAddressOf(soam.IOutputStreamPtr* p) {
        reset(p);
        return (soam.IOutputStream**) p;
    }

    public static unsafe soam.IOutputStream* get(soam.IOutputStreamPtr* p) {
        return (soam.IOutputStream*) (*(nint*) p);
    }

    public static unsafe sbyte* data(std.basic_string* p) {
        nint buffer;
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            buffer = *(nint*) ((nint) p + 4);
        } else {
            buffer = (nint) p + 4;
        }
        return (sbyte*) buffer;
    }

    public static unsafe std.o* construct(std.o* p, std.allocator* _Al) {
        return p;
    }

    public static unsafe std.allocator* construct(std.allocator* p, std.allocator* other) {
        return p;
    }

    public static unsafe uint size(std.basic_string* p) {
        return ((uint) (*(int*) ((nint) p + 20)));
    }

    public static unsafe sbyte* c_str(std.basic_string* p) {
        nint buffer;
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            buffer = *(nint*) ((nint) p + 4);
        } else {
            buffer = (nint) p + 4;
        }
        return (sbyte*) buffer;
    }

    public static unsafe void deallocate(std.allocator* p, sbyte* _Ptr, uint count) {
        delete(_Ptr);
    }

    public static unsafe uint max_size(std.basic_string* p) {
        return 4294967294u;
    }

    public static unsafe sbyte* allocate(std.allocator* p, uint _Count) {
        return (sbyte*) @new(_Count);
    }

    public static unsafe uint max_size(std.allocator* p) {
        return uint.MaxValue;
    }

    public static unsafe void setNull(soam.IExceptionPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.IObjectUnknownPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.ISession3Ptr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.IOutputStreamPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe sbyte* allocate(uint _Count, sbyte* hint) {
        return (sbyte*) @new(_Count);
    }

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

    public static unsafe void destruct(Platform.Symphony.Soam.AutoI18NMessage* p) {
        if (0 != *(nint*) p) {
            soamDestroyI18NMessage((sbyte**) p);
            *(nint*) p = 0;
        }
    }

    public static unsafe void throwInvalidOperationException(Platform.Symphony.Soam.AutoI18NMessage* p) {
        global::System.IntPtr i18nText = new global::System.IntPtr(*(nint*) p);
        throw new global::System.InvalidOperationException(global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(
            i18nText));
    }

    public static unsafe soam.ITaskOutputHandlePtr* construct(soam.ITaskOutputHandlePtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.ITaskOutputHandlePtr* p) {
        reset(p);
    }

    public static unsafe soam.ITaskOutputHandle** releaseAndGetAddressOf(soam.ITaskOutputHandlePtr* p) {
        reset(p);
        return (soam.ITaskOutputHandle**) p;
    }

    public static unsafe soam.ITaskOutputHandle* get(soam.ITaskOutputHandlePtr* p) {
        return (soam.ITaskOutputHandle*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.ITaskOutputHandlePtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe sbyte* get(Platform.Symphony.Soam.AutoI18NMessage* p) {
        return (sbyte*) (*(nint*) p);
    }

    public static unsafe void throwSoamException(Platform.Symphony.Soam.AutoI18NMessage* p) {
        global::System.IntPtr i18nText = new global::System.IntPtr(*(nint*) p);
        throw new Platform.Symphony.Soam.SoamException(global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi(i18nText));
    }

    public static unsafe soam.y* construct(soam.y* t, sbyte** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    public static unsafe ConnectionSecurityCallbackRoot* construct(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*) p = ((global::System.IntPtr) gch).ToInt32();
        return p;
    }

    public static unsafe void destruct(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = 0;
    }

    public static unsafe ConnectionSecurityCallbackRoot* assign(ConnectionSecurityCallbackRoot* p, Platform.Symphony.Soam.ConnectionSecurityCallback t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    public static unsafe Platform.Symphony.Soam.ConnectionSecurityCallback get(ConnectionSecurityCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.ConnectionSecurityCallback) (handle.Target);
    }

    public static unsafe StringRoot* construct(StringRoot* p, string t) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*) p = ((global::System.IntPtr) gch).ToInt32();
        return p;
    }

    public static unsafe void destruct(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = 0;
    }

    public static unsafe string get(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (string) (handle.Target);
    }

    public static unsafe string arrow(StringRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (string) (handle.Target);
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

    public static unsafe std.basic_string* construct(std.basic_string* p, sbyte* _Ptr) {
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = 0;
        uint length = strlen(_Ptr);
        assign(p, _Ptr, length);
        return p;
    }

    public static unsafe void tidy(std.basic_string* p) {
        if (16u <= ((uint) (*(int*) ((nint) p + 24)))) {
            delete((void*) (*(nint*) ((nint) p + 4)));
        }
        *(int*) ((nint) p + 24) = 15;
        *(int*) ((nint) p + 20) = 0;
        *(sbyte*) ((nint) p + 4) = 0;
    }

    public static unsafe soam.IException* detach(soam.IExceptionPtr* p) {
        nint exception = *(nint*) p;
        *(nint*) p = 0;
        return (soam.IException*) exception;
    }

    public static unsafe ServiceContainerRoot* construct(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*) p = ((global::System.IntPtr) gch).ToInt32();
        return p;
    }

    public static unsafe void destruct(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = 0;
    }

    public static unsafe ServiceContainerRoot* assign(ServiceContainerRoot* p, Platform.Symphony.Soam.ServiceContainer t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    public static unsafe Platform.Symphony.Soam.ServiceContainer get(ServiceContainerRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.ServiceContainer) (handle.Target);
    }

    public static unsafe soam.IServiceContext2Ptr* construct(soam.IServiceContext2Ptr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IServiceContext2Ptr* p) {
        reset(p);
    }

    public static unsafe soam.IServiceContext2** releaseAndGetAddressOf(soam.IServiceContext2Ptr* p) {
        reset(p);
        return (soam.IServiceContext2**) p;
    }

    public static unsafe soam.IServiceContext2* get(soam.IServiceContext2Ptr* p) {
        return (soam.IServiceContext2*) (*(nint*) p);
    }

    public static unsafe soam.ISessionContextPtr* construct(soam.ISessionContextPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.ISessionContextPtr* p) {
        reset(p);
    }

    public static unsafe soam.ISessionContext** releaseAndGetAddressOf(soam.ISessionContextPtr* p) {
        reset(p);
        return (soam.ISessionContext**) p;
    }

    public static unsafe soam.ISessionContext* get(soam.ISessionContextPtr* p) {
        return (soam.ISessionContext*) (*(nint*) p);
    }

    public static unsafe soam.ITaskContextPtr* construct(soam.ITaskContextPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.ITaskContextPtr* p) {
        reset(p);
    }

    public static unsafe soam.ITaskContext** releaseAndGetAddressOf(soam.ITaskContextPtr* p) {
        reset(p);
        return (soam.ITaskContext**) p;
    }

    public static unsafe soam.ITaskContext* get(soam.ITaskContextPtr* p) {
        return (soam.ITaskContext*) (*(nint*) p);
    }

    public static unsafe soam.IServiceDriver2Ptr* construct(soam.IServiceDriver2Ptr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IServiceDriver2Ptr* p) {
        reset(p);
    }

    public static unsafe soam.IServiceDriver2** releaseAndGetAddressOf(soam.IServiceDriver2Ptr* p) {
        reset(p);
        return (soam.IServiceDriver2**) p;
    }

    public static unsafe soam.IServiceDriver2* get(soam.IServiceDriver2Ptr* p) {
        return (soam.IServiceDriver2*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.IServiceContext2Ptr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.ISessionContextPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.ITaskContextPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.IServiceDriver2Ptr* p) {
        *(nint*) p = 0;
    }

    public static unsafe SessionCallbackRoot* construct(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*) p = ((global::System.IntPtr) gch).ToInt32();
        return p;
    }

    public static unsafe void destruct(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Free();
        *(int*) p = 0;
    }

    public static unsafe SessionCallbackRoot* assign(SessionCallbackRoot* p, Platform.Symphony.Soam.SessionCallback t) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        handle.Target = t;
        return p;
    }

    public static unsafe Platform.Symphony.Soam.SessionCallback get(SessionCallbackRoot* p) {
        global::System.Runtime.InteropServices.GCHandle handle =
            (global::System.Runtime.InteropServices.GCHandle) new global::System.IntPtr(*(int*) p);
        return (Platform.Symphony.Soam.SessionCallback) (handle.Target);
    }

    public static unsafe AutoDeleteObject* construct(AutoDeleteObject* t, void* p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    public static unsafe void destruct(AutoDeleteObject* p) {
        nint target = *(nint*) p;
        if (0 != target) {
            delete((void*) target);
        }
        *(nint*) p = 0;
    }

    public static unsafe soam.ITaskInputHandle2Ptr* construct(soam.ITaskInputHandle2Ptr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.ITaskInputHandle2Ptr* p) {
        reset(p);
    }

    public static unsafe soam.ITaskInputHandle2** releaseAndGetAddressOf(soam.ITaskInputHandle2Ptr* p) {
        reset(p);
        return (soam.ITaskInputHandle2**) p;
    }

    public static unsafe soam.ITaskInputHandle2* get(soam.ITaskInputHandle2Ptr* p) {
        return (soam.ITaskInputHandle2*) (*(nint*) p);
    }

    public static unsafe soam.IEnumItemsPtr* construct(soam.IEnumItemsPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IEnumItemsPtr* p) {
        reset(p);
    }

    public static unsafe soam.IEnumItems** releaseAndGetAddressOf(soam.IEnumItemsPtr* p) {
        reset(p);
        return (soam.IEnumItems**) p;
    }

    public static unsafe soam.IEnumItems* get(soam.IEnumItemsPtr* p) {
        return (soam.IEnumItems*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.ITaskInputHandle2Ptr* p) {
        *(nint*) p = 0;
    }

    public static unsafe void setNull(soam.IEnumItemsPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe soam.IInputStreamPtr* construct(soam.IInputStreamPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IInputStreamPtr* p) {
        reset(p);
    }

    public static unsafe soam.IInputStream** releaseAndGetAddressOf(soam.IInputStreamPtr* p) {
        reset(p);
        return (soam.IInputStream**) p;
    }

    public static unsafe soam.IInputStream* get(soam.IInputStreamPtr* p) {
        return (soam.IInputStream*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.IInputStreamPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe soam.INamedAttributesPtr* construct(soam.INamedAttributesPtr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.INamedAttributesPtr* p) {
        reset(p);
    }

    public static unsafe soam.INamedAttributes** releaseAndGetAddressOf(soam.INamedAttributesPtr* p) {
        reset(p);
        return (soam.INamedAttributes**) p;
    }

    public static unsafe soam.INamedAttributes* get(soam.INamedAttributesPtr* p) {
        return (soam.INamedAttributes*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.INamedAttributesPtr* p) {
        *(nint*) p = 0;
    }

    public static unsafe soam.bg* construct(soam.bg* t, Platform.Symphony.Soam.ManagedConnSecurityCbProxy** p) {
        *(nint*) t = ((nint) p);
        return t;
    }

    public static unsafe soam.IConnection3Ptr* construct(soam.IConnection3Ptr* p) {
        *(nint*) p = 0;
        return p;
    }

    public static unsafe void destruct(soam.IConnection3Ptr* p) {
        reset(p);
    }

    public static unsafe soam.IConnection3** releaseAndGetAddressOf(soam.IConnection3Ptr* p) {
        reset(p);
        return (soam.IConnection3**) p;
    }

    public static unsafe soam.IConnection3* get(soam.IConnection3Ptr* p) {
        return (soam.IConnection3*) (*(nint*) p);
    }

    public static unsafe void setNull(soam.IConnection3Ptr* p) {
        *(nint*) p = 0;
    }

    public static unsafe std.basic_string* assign(std.basic_string* p, std.basic_string* _Right, uint _Roff, uint _Count) {
        uint length = size(_Right) - _Roff;
        if (length < _Count) {
            _Count = length;
        }
        return assign(p, data(_Right) + _Roff, _Count);
    }

    public static unsafe std.basic_string* assign(std.basic_string* p, sbyte* _Ptr, uint _Count) {
        if (((uint) (*(int*) ((nint) p + 24))) < _Count) {
            sbyte* buffer = allocate((std.allocator*) p, _Count + 1u);
            copy(buffer, _Ptr, _Count);
            tidy(p);
            *(nint*) ((nint) p + 4) = (nint) buffer;
            *(int*) ((nint) p + 24) = (int) _Count;
        } else {
            copy(data(p), _Ptr, _Count);
        }
        *(int*) ((nint) p + 20) = (int) _Count;
        sbyte terminator = 0;
        assign(data(p) + _Count, &terminator);
        return p;
    }

    public static unsafe int queryInterface(soam.IObjectUnknown* p, sbyte* iid, void** result) {
        return ((delegate* unmanaged[Cdecl]<soam.IObjectUnknown*, sbyte*, void**, int>) (*(void***) p)[0])(p, iid, result);
    }

    public static unsafe int release(void* p) {
        return ((delegate* unmanaged[Cdecl]<void*, int>) (*(void***) p)[2])(p);
    }

    public static unsafe void** vtable(global::System.Delegate[] entries) {
        void** table = (void**) @new((uint) (entries.Length * sizeof(void*)));
        for (int i = 0; i < entries.Length; i++) {
            table[i] = (void*) global::System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(entries[i]);
        }
        return table;
    }

    public static unsafe void reset(soam.IExceptionPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IObjectUnknownPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.ISession3Ptr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IOutputStreamPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.ITaskOutputHandlePtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IServiceContext2Ptr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.ISessionContextPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.ITaskContextPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IServiceDriver2Ptr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.ITaskInputHandle2Ptr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IEnumItemsPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IInputStreamPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.INamedAttributesPtr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }

    public static unsafe void reset(soam.IConnection3Ptr* p) {
        if (0 != *(nint*) p) {
            release(*(void**) p);
        }
        setNull(p);
    }
}
