// Native types of the mixed-mode assembly: opaque structs that are only reached through pointers,
// sized for what NativeMethods and the classes store in them (64-bit).
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION
{
}
/// <summary>
/// With no StructLayout size an empty struct still takes 1 byte, so _s__ThrowInfo, like every other
/// unsized struct in this file, works only as the type a pointer points at; it has no fields to
/// read.
/// </summary>
internal struct _s__ThrowInfo
{
}
/// <summary>
/// Size = 8 makes the runtime lay out 8 bytes for AutoFreeIntPtrGlobal although it declares no
/// field, so sizeof is 8 and pointer arithmetic over these blocks steps by 8; changing Size moves
/// any offset derived from it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct AutoFreeIntPtrGlobal
{
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct AutoDeleteObject
{
}
/// <summary>
/// The four Root structs reserve 4 bytes, half the width of the 8-byte blocks around them, so a
/// pointer to one covers only 4 bytes on 64-bit and a value stored there must fit in that.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct StringRoot
{
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct ConnectionSecurityCallbackRoot
{
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct ServiceContainerRoot
{
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct SessionCallbackRoot
{
}
namespace soam
{
    /// <summary>
    /// The soam interface structs are unsized pointee types: each is 1 byte by default, so the size
    /// of one says nothing about the native object behind a pointer to it.
    /// </summary>
    internal struct IException
    {
    }
    internal struct IObjectUnknown
    {
    }
    internal struct IConnectionSecurityCallback
    {
    }
    internal struct ISession3
    {
    }
    internal struct IOutputStream
    {
    }
    internal struct ITaskOutputHandle
    {
    }
    internal struct IServiceContext2
    {
    }
    internal struct ISessionContext
    {
    }
    internal struct ITaskContext
    {
    }
    internal struct IServiceDriver2
    {
    }
    internal struct ITaskInputHandle2
    {
    }
    internal struct IEnumItems
    {
    }
    internal struct IInputStream
    {
    }
    internal struct INamedAttributes
    {
    }
    internal struct IConnection3
    {
    }
    /// <summary>
    /// From g through bg each struct is an 8-byte block with no declared fields; the managed side
    /// knows only that size, so the contents are reached through pointers alone.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct g
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct i
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct k
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct m
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct u
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct an
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct ao
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct ap
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct aq
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct ba
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct bb
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct bc
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct be
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct bf
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct j
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct y
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct bg
    {
    }
}
namespace std
{
    /// <summary>
    /// _String_base, a, allocator and o carry no size and are 1-byte pointee types, while
    /// basic_string below is the one std struct given room inline.
    /// </summary>
    internal struct _String_base
    {
    }
    internal struct a
    {
    }
    /// <summary>
    /// The 28 comes from the attribute alone: sizeof(basic_string) is 28, and a struct that holds
    /// one by value grows by those 28 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
    internal struct basic_string
    {
    }
    internal struct allocator
    {
    }
    internal struct o
    {
    }
}
namespace Platform.Symphony.Soam
{
    /// <summary>
    /// AutoI18NMessage is another fieldless 8-byte block, set apart from the soam ones only by its
    /// namespace.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct AutoI18NMessage
    {
    }
}
