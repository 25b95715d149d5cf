// Stand-in for Symphony's native SOAM library: not the real middleware, only what the .NET API calls,
// so that a client and a ServiceContainer in one process meet in a small in-process grid.
// This header fixes each native interface's vtable order; the C# calls these slots by index.
#pragma once

#define SOAM_IID(I) static const char* iid() { return #I; }

struct IObjectUnknown
{
    SOAM_IID(IObjectUnknown)
    virtual int queryInterface(const char* iid, void** object) = 0;
    virtual int addRef() = 0;
    virtual int release() = 0;
};

struct IException : IObjectUnknown
{
    SOAM_IID(IException)
    virtual int getErrorCode() = 0;
    virtual const char* getMessage() = 0;
    virtual const char* getType() = 0;
};

struct IOutputStream : IObjectUnknown
{
    SOAM_IID(IOutputStream)
    virtual int writeByteArray(const void* data, unsigned length) = 0;
    virtual int writeString(const char* text) = 0;
};

struct IInputStream : IObjectUnknown
{
    SOAM_IID(IInputStream)
    virtual int readByteArray(const void** data, unsigned* length) = 0;
    virtual int readString(const char** text) = 0;
};

struct INamedAttributes : IObjectUnknown
{
    SOAM_IID(INamedAttributes)
    virtual int setStream(const char* name, IOutputStream* stream) = 0;
};

struct ITaskOutputHandle : IObjectUnknown
{
    SOAM_IID(ITaskOutputHandle)
    virtual const char* getId() = 0;
    virtual int isSuccessful() = 0;
    virtual int getTaskOutput(IInputStream** stream) = 0;
    virtual int getException(IException** exception) = 0;
};

struct ITaskInputHandle2 : IObjectUnknown
{
    SOAM_IID(ITaskInputHandle2)
    virtual const char* getId() = 0;
    virtual int waitForSubmissionComplete(long long timeout, int throwOnFailure, int* state) = 0;
};

struct IEnumItems : IObjectUnknown
{
    SOAM_IID(IEnumItems)
    virtual int moveNext(ITaskOutputHandle** item) = 0;
    virtual int reset() = 0;
};

// Implemented by the client (ManagedSessionCallbackProxy).
struct ISessionCallback
{
    virtual int onResponse(ITaskOutputHandle* output) = 0;
    virtual int onException(IException* exception) = 0;
};

struct ISession3 : IObjectUnknown
{
    SOAM_IID(ISession3)
    virtual const char* getId() = 0;
    virtual int sendTaskInput(INamedAttributes* attributes, int priority, ITaskInputHandle2** handle) = 0;
    virtual int fetchTaskOutput(unsigned long long countMax, long long timeout, IEnumItems** items) = 0;
    virtual int close(int flags) = 0;
};

// Implemented by the client (ManagedConnSecurityCbProxy); answers come in soamAllocateSecurityBuffer buffers.
struct IConnectionSecurityCallback
{
    virtual int getUsername(void** buffer) = 0;
    virtual int getPassword(void** buffer) = 0;
};

struct IConnection3 : IObjectUnknown
{
    SOAM_IID(IConnection3)
    virtual const char* getId() = 0;
    virtual int createSession(const char* name, const char* type, unsigned long long flags,
                              INamedAttributes* attributes, ISessionCallback* callback, ISession3** session) = 0;
    virtual int openSession(const char* id, unsigned long long flags, ISessionCallback* callback, ISession3** session) = 0;
    virtual int close() = 0;
};

struct IServiceContext2 : IObjectUnknown
{
    SOAM_IID(IServiceContext2)
    virtual int getLastInterruptEvent(int* gracePeriod, int* code) = 0;
};

struct ISessionContext : IObjectUnknown
{
    SOAM_IID(ISessionContext)
    virtual const char* getSessionId() = 0;
    virtual int getCommonData(IInputStream** stream) = 0;
};

struct ITaskContext : IObjectUnknown
{
    SOAM_IID(ITaskContext)
    virtual const char* getSessionId() = 0;
    virtual const char* getTaskId() = 0;
    virtual int getTaskInput(IInputStream** stream) = 0;
    virtual int setTaskOutput(IOutputStream* stream) = 0;
};

// Implemented by the service (ManagedServiceContainerProxy).
struct IVersionedServiceContainer2 : IObjectUnknown
{
    SOAM_IID(IVersionedServiceContainer2)
    virtual int setModuleUrl(const char* moduleUrl) = 0;
    virtual int getVersion() = 0;
    virtual int onCreateService(IServiceContext2* context) = 0;
    virtual int onSessionEnter(ISessionContext* context) = 0;
    virtual int onInvoke(ITaskContext* context) = 0;
    virtual int onSessionLeave() = 0;
    virtual int onDestroyService() = 0;
    virtual int onServiceInterrupt(IServiceContext2* context) = 0;
};

struct IServiceDriver2 : IObjectUnknown
{
    SOAM_IID(IServiceDriver2)
    virtual int run(IObjectUnknown* container) = 0;
};
