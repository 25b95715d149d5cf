// Stand-in for Symphony's native SOAM library (libsoam.so): not the real middleware, which is a grid
// that commands other machines. It plays the native library that the .NET API imports (the C runtime
// helpers, critical sections, exceptions, I18N messages) and a small in-process grid: connections,
// sessions, a task queue, and a service driver that runs a ServiceContainer on the caller's thread.
#include "soam.h"
#include <atomic>
#include <chrono>
#include <condition_variable>
#include <cstdlib>
#include <cstring>
#include <deque>
#include <map>
#include <memory>
#include <mutex>
#include <string>
#include <vector>

typedef std::vector<std::string> Items;

static int fail(int code, const std::string& message);

template <class I> struct Object : I
{
    std::atomic<int> m_refs{1};
    virtual ~Object() {}
    int queryInterface(const char* iid, void** object) override
    {
        if (strcmp(iid, IObjectUnknown::iid()) != 0 && strcmp(iid, I::iid()) != 0)
            return fail(1, std::string("No interface ") + iid);
        addRef();
        *object = this;
        return 0;
    }
    int addRef() override { return ++m_refs; }
    int release() override
    {
        int refs = --m_refs;
        if (refs == 0)
            delete this;
        return refs;
    }
};

struct Exception : Object<IException>
{
    int m_code;
    std::string m_message, m_type;
    Exception(int code, const char* message, const char* type)
        : m_code(code), m_message(message ? message : ""), m_type(type ? type : "") {}
    int getErrorCode() override { return m_code; }
    const char* getMessage() override { return m_message.c_str(); }
    const char* getType() override { return m_type.c_str(); }
};

static thread_local IException* t_lastException;

extern "C" int soamSetException(IException* exception)
{
    if (t_lastException)
        t_lastException->release();
    t_lastException = exception;
    return 0;
}

static int fail(int code, const std::string& message)
{
    soamSetException(new Exception(code, message.c_str(), "SoamException"));
    return code;
}

extern "C" int soamGetException(IException** exception)
{
    if (!t_lastException)
        return 1;
    t_lastException->addRef();
    *exception = t_lastException;
    return 0;
}

extern "C" int soamCreateException(int code, const char* message, const char* type, unsigned, IException** exception)
{
    *exception = new Exception(code, message, type);
    return 0;
}

extern "C" void* soamNew(unsigned size) __asm__("new");
extern "C" void soamDelete(void* p) __asm__("delete");
void* soamNew(unsigned size) { return calloc(1, size); }
void soamDelete(void* p) { free(p); }

// A critical section here is a pointer to a recursive mutex, which fits the 40 bytes the classes allocate.
extern "C" void InitializeCriticalSection(void* section) { *(std::recursive_mutex**)section = new std::recursive_mutex; }
extern "C" void EnterCriticalSection(void* section) { (*(std::recursive_mutex**)section)->lock(); }
extern "C" void LeaveCriticalSection(void* section) { (*(std::recursive_mutex**)section)->unlock(); }

extern "C" int __constTimeoutInfinite() { return -1; }

#define SOAM_UUIDOF(I, text) extern "C" const char* __uuidof##I() { return text; }
SOAM_UUIDOF(IObjectUnknown, IObjectUnknown::iid())
SOAM_UUIDOF(IOutputStream, IOutputStream::iid())
SOAM_UUIDOF(INamedAttributes, INamedAttributes::iid())
SOAM_UUIDOF(IConnection3, IConnection3::iid())
SOAM_UUIDOF(IServiceDriver2, IServiceDriver2::iid())
SOAM_UUIDOF(IVersionedServiceContainer2, IVersionedServiceContainer2::iid())
SOAM_UUIDOF(IVersionedServiceContainer, "IVersionedServiceContainer")
SOAM_UUIDOF(IUserObjectUnknown, "IUserObjectUnknown")

// The default message with %1 ... %11 replaced by the parameters.
extern "C" int soamCreateI18NMessage(int, const char* defaultMessage, const char* p0, const char* p1, const char* p2,
                                     const char* p3, const char* p4, const char* p5, const char* p6, const char* p7,
                                     const char* p8, const char* p9, const char* p10, char** message)
{
    const char* params[] = {p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10};
    std::string text;
    for (const char* c = defaultMessage; *c; ++c)
    {
        char* end;
        long index = *c == '%' ? strtol(c + 1, &end, 10) : 0;
        if (index < 1 || index > 11)
            text += *c;
        else
        {
            text += params[index - 1] ? params[index - 1] : "";
            c = end - 1;
        }
    }
    *message = strdup(text.c_str());
    return 0;
}

extern "C" int soamDestroyI18NMessage(char** message)
{
    free(*message);
    *message = nullptr;
    return 0;
}

extern "C" int soamAllocateSecurityBuffer(unsigned size, void** buffer)
{
    *buffer = calloc(1, size);
    return 0;
}

struct OutputStream : Object<IOutputStream>
{
    Items m_items;
    int writeByteArray(const void* data, unsigned length) override
    {
        m_items.emplace_back((const char*)data, length);
        return 0;
    }
    int writeString(const char* text) override
    {
        m_items.emplace_back(text ? text : "");
        return 0;
    }
};

static const Items& items(IOutputStream* stream) { return static_cast<OutputStream*>(stream)->m_items; }

struct InputStream : Object<IInputStream>
{
    Items m_items;
    size_t m_next = 0;
    explicit InputStream(const Items& items) : m_items(items) {}
    const std::string* next()
    {
        if (m_next < m_items.size())
            return &m_items[m_next++];
        fail(1, "The input stream holds no more data");
        return nullptr;
    }
    int readByteArray(const void** data, unsigned* length) override
    {
        const std::string* item = next();
        if (!item)
            return 1;
        *data = item->data();
        *length = (unsigned)item->size();
        return 0;
    }
    int readString(const char** text) override
    {
        const std::string* item = next();
        if (!item)
            return 1;
        *text = item->c_str();
        return 0;
    }
};

extern "C" int soamAllocateOutputStream(IObjectUnknown** stream)
{
    *stream = new OutputStream;
    return 0;
}

struct NamedAttributes : Object<INamedAttributes>
{
    std::map<std::string, Items> m_streams;
    int setStream(const char* name, IOutputStream* stream) override
    {
        m_streams[name] = items(stream);
        return 0;
    }
};

static Items stream(INamedAttributes* attributes, const char* name)
{
    return attributes ? static_cast<NamedAttributes*>(attributes)->m_streams[name] : Items();
}

extern "C" int soamAllocateNamedAttributes(IObjectUnknown** attributes)
{
    *attributes = new NamedAttributes;
    return 0;
}

struct TaskOutputHandle : Object<ITaskOutputHandle>
{
    std::string m_id;
    Items m_output;
    IException* m_exception;
    TaskOutputHandle(const std::string& id, const Items& output, IException* exception)
        : m_id(id), m_output(output), m_exception(exception) {}
    ~TaskOutputHandle() { if (m_exception) m_exception->release(); }
    const char* getId() override { return m_id.c_str(); }
    int isSuccessful() override { return m_exception == nullptr; }
    int getTaskOutput(IInputStream** stream) override
    {
        if (m_exception)
        {
            m_exception->addRef();
            soamSetException(m_exception); // a failed task has no output: its exception instead
            return 1;
        }
        *stream = new InputStream(m_output);
        return 0;
    }
    int getException(IException** exception) override
    {
        if (m_exception)
            m_exception->addRef();
        *exception = m_exception;
        return 0;
    }
};

struct EnumItems : Object<IEnumItems>
{
    std::vector<TaskOutputHandle*> m_items;
    size_t m_next = 0;
    ~EnumItems() { for (TaskOutputHandle* item : m_items) item->release(); }
    int moveNext(ITaskOutputHandle** item) override
    {
        *item = m_next < m_items.size() ? m_items[m_next++] : nullptr;
        if (*item)
            (*item)->addRef();
        return 0;
    }
    int reset() override
    {
        m_next = 0;
        return 0;
    }
};

struct TaskInputHandle : Object<ITaskInputHandle2>
{
    std::string m_id;
    explicit TaskInputHandle(const std::string& id) : m_id(id) {}
    const char* getId() override { return m_id.c_str(); }
    int waitForSubmissionComplete(long long, int, int* state) override
    {
        *state = 3; // SubmitCompleted: a task is queued as it is sent
        return 0;
    }
};

enum { DestroyOnClose = 1, ReceiveAsync = 8, SessionKilled = 1 };

struct SessionState
{
    std::string id, owner;
    unsigned long long flags;
    ISessionCallback* callback;
    Items commonData;
    std::deque<TaskOutputHandle*> outputs;
    int tasks = 0;
    ~SessionState() { for (TaskOutputHandle* output : outputs) output->release(); }
};
typedef std::shared_ptr<SessionState> SessionPtr;

struct Task
{
    SessionPtr session;
    std::string id;
    Items input;
};

struct ServiceContext : Object<IServiceContext2>
{
    int m_gracePeriod = 0, m_code = 0;
    int getLastInterruptEvent(int* gracePeriod, int* code) override
    {
        *gracePeriod = m_gracePeriod;
        *code = m_code;
        return 0;
    }
};

// The grid: one lock over the sessions, the task queue and the running service.
static struct
{
    std::mutex lock;
    std::condition_variable changed;
    bool initialized = false;
    unsigned generation = 0;
    int ids = 0;
    std::map<std::string, SessionPtr> sessions;
    std::deque<Task> tasks;
    IVersionedServiceContainer2* container = nullptr;
    ServiceContext* serviceContext = nullptr;
    SessionPtr invoking;
    bool dropped = false;
} g;

struct Session : Object<ISession3>
{
    SessionPtr m_state;
    std::string m_connection;
    Session(const SessionPtr& state, const std::string& connection) : m_state(state), m_connection(connection) {}
    bool live() { return g.sessions.count(m_state->id) && m_state->owner == m_connection; }
    int closed() { return fail(1, "Session " + m_state->id + " is not open on this connection"); }
    const char* getId() override { return m_state->id.c_str(); }
    int sendTaskInput(INamedAttributes* attributes, int priority, ITaskInputHandle2** handle) override
    {
        std::lock_guard<std::mutex> lock(g.lock);
        if (!live())
            return closed();
        Task task{m_state, std::to_string(++m_state->tasks), stream(attributes, "TaskInput")};
        if (priority)
            g.tasks.push_front(task);
        else
            g.tasks.push_back(task);
        g.changed.notify_all();
        *handle = new TaskInputHandle(task.id);
        return 0;
    }
    int fetchTaskOutput(unsigned long long countMax, long long timeout, IEnumItems** items) override
    {
        std::unique_lock<std::mutex> lock(g.lock);
        auto ready = [&] { return !live() || m_state->outputs.size() >= countMax; };
        if (timeout < 0)
            g.changed.wait(lock, ready);
        else
            g.changed.wait_for(lock, std::chrono::seconds(timeout), ready);
        if (!live())
            return closed();
        EnumItems* result = new EnumItems;
        for (; result->m_items.size() < countMax && !m_state->outputs.empty(); m_state->outputs.pop_front())
            result->m_items.push_back(m_state->outputs.front());
        *items = result;
        return 0;
    }
    int close(int flags) override
    {
        std::unique_lock<std::mutex> lock(g.lock);
        if (!live())
            return 0;
        bool interrupted = false;
        if (flags & DestroyOnClose)
        {
            g.sessions.erase(m_state->id);
            for (auto task = g.tasks.begin(); task != g.tasks.end();)
                task = task->session == m_state ? g.tasks.erase(task) : task + 1;
            interrupted = g.invoking == m_state;
            if (interrupted)
            {
                g.dropped = true;
                g.serviceContext->m_code = SessionKilled;
            }
        }
        m_state->owner.clear();
        m_state->callback = nullptr;
        IVersionedServiceContainer2* container = g.container;
        ServiceContext* context = g.serviceContext;
        g.changed.notify_all();
        lock.unlock();
        if (interrupted)
            container->onServiceInterrupt(context);
        return 0;
    }
};

struct Connection : Object<IConnection3>
{
    std::string m_id, m_user;
    Connection(const std::string& id, const std::string& user) : m_id(id), m_user(user) {}
    const char* getId() override { return m_id.c_str(); }
    int createSession(const char*, const char*, unsigned long long flags, INamedAttributes* attributes,
                      ISessionCallback* callback, ISession3** session) override
    {
        std::lock_guard<std::mutex> lock(g.lock);
        SessionPtr state = std::make_shared<SessionState>();
        state->id = std::to_string(++g.ids);
        state->owner = m_id;
        state->flags = flags;
        state->callback = callback;
        state->commonData = stream(attributes, "CommonData");
        g.sessions[state->id] = state;
        *session = new Session(state, m_id);
        return 0;
    }
    int openSession(const char* id, unsigned long long flags, ISessionCallback* callback, ISession3** session) override
    {
        std::unique_lock<std::mutex> lock(g.lock);
        auto found = g.sessions.find(id);
        if (found == g.sessions.end())
            return fail(1, std::string("Session ") + id + " does not exist");
        SessionPtr state = found->second;
        ISessionCallback* previous = state->owner != m_id ? state->callback : nullptr;
        state->owner = m_id;
        state->flags = flags;
        state->callback = callback;
        *session = new Session(state, m_id);
        lock.unlock();
        if (previous)
        {
            Exception* moved = new Exception(1, ("Session " + state->id + " was opened by connection " + m_id).c_str(), "SoamException");
            previous->onException(moved);
            moved->release();
        }
        return 0;
    }
    int close() override { return 0; }
};

static int connect(const char* application, IConnectionSecurityCallback* callback, IObjectUnknown** connection)
{
    if (!application || !*application)
        return fail(1, "The application name must not be empty");
    std::string user = "Guest";
    if (callback)
    {
        void* name = nullptr;
        void* password = nullptr;
        int result = callback->getUsername(&name);
        if (result == 0)
            result = callback->getPassword(&password);
        if (name)
            user = (const char*)name;
        free(name);
        free(password);
        if (result != 0)
            return result;
    }
    std::lock_guard<std::mutex> lock(g.lock);
    if (!g.initialized)
        return fail(1, "The API is not initialized");
    *connection = new Connection(std::to_string(++g.ids), user);
    return 0;
}

extern "C" int soamConnect(const char* application, const char*, IConnectionSecurityCallback* callback, unsigned,
                           IObjectUnknown** connection)
{
    return connect(application, callback, connection);
}

extern "C" int soamConnectToCluster(const char*, const char* application, const char*, IConnectionSecurityCallback* callback,
                                    unsigned, IObjectUnknown** connection)
{
    return connect(application, callback, connection);
}

extern "C" int soamInitialize()
{
    std::lock_guard<std::mutex> lock(g.lock);
    g.initialized = true;
    return 0;
}

extern "C" int soamUninitialize()
{
    std::lock_guard<std::mutex> lock(g.lock);
    g.initialized = false;
    ++g.generation;
    g.sessions.clear();
    g.tasks.clear();
    g.changed.notify_all();
    return 0;
}

struct SessionContext : Object<ISessionContext>
{
    SessionPtr m_state;
    explicit SessionContext(const SessionPtr& state) : m_state(state) {}
    const char* getSessionId() override { return m_state->id.c_str(); }
    int getCommonData(IInputStream** stream) override
    {
        *stream = new InputStream(m_state->commonData);
        return 0;
    }
};

struct TaskContext : Object<ITaskContext>
{
    const Task& m_task;
    Items m_output;
    explicit TaskContext(const Task& task) : m_task(task) {}
    const char* getSessionId() override { return m_task.session->id.c_str(); }
    const char* getTaskId() override { return m_task.id.c_str(); }
    int getTaskInput(IInputStream** stream) override
    {
        *stream = new InputStream(m_task.input);
        return 0;
    }
    int setTaskOutput(IOutputStream* stream) override
    {
        m_output = items(stream);
        return 0;
    }
};

// Runs the service on the calling thread until soamUninitialize: each queued task is invoked in its
// session, and its output (or the thread's last exception) goes to the session's callback or outputs.
struct ServiceDriver : Object<IServiceDriver2>
{
    int run(IObjectUnknown* object) override
    {
        IVersionedServiceContainer2* container;
        int result = object->queryInterface(IVersionedServiceContainer2::iid(), (void**)&container);
        if (result != 0)
            return result;
        ServiceContext* context = new ServiceContext;
        std::unique_lock<std::mutex> lock(g.lock);
        unsigned generation = g.generation;
        g.container = container;
        g.serviceContext = context;
        lock.unlock();
        result = container->onCreateService(context);
        SessionPtr current;
        for (lock.lock(); result == 0; lock.lock())
        {
            g.changed.wait(lock, [&] { return g.generation != generation || !g.tasks.empty(); });
            if (g.generation != generation)
                break;
            Task task = g.tasks.front();
            g.tasks.pop_front();
            g.invoking = task.session;
            g.dropped = false;
            lock.unlock();
            if (current != task.session)
            {
                if (current)
                    container->onSessionLeave();
                current = task.session;
                SessionContext session(current);
                container->onSessionEnter(&session);
            }
            TaskContext invocation(task);
            IException* exception = nullptr;
            if (container->onInvoke(&invocation) != 0 && soamGetException(&exception) != 0)
                exception = new Exception(1, "The service failed", "SoamException");
            TaskOutputHandle* output = new TaskOutputHandle(task.id, invocation.m_output, exception);
            lock.lock();
            g.invoking.reset();
            ISessionCallback* callback = task.session->flags & ReceiveAsync ? task.session->callback : nullptr;
            if (g.dropped || !g.sessions.count(task.session->id))
                output->release();
            else if (!callback)
            {
                task.session->outputs.push_back(output);
                g.changed.notify_all();
            }
            else
            {
                lock.unlock();
                callback->onResponse(output);
                output->release();
                continue;
            }
            lock.unlock();
        }
        g.container = nullptr;
        lock.unlock();
        if (result != 0)
            return result;
        if (current)
            container->onSessionLeave();
        return container->onDestroyService();
    }
};

extern "C" int soamGetServiceDriver(IObjectUnknown** driver)
{
    *driver = new ServiceDriver;
    return 0;
}
