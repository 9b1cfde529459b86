// Stand-in for the control processor's SIMPL# base classes (Crestron.SimplSharp) that the modules
// declare: a critical section, an event and a mutex, on .NET's own primitives.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection {}

    public class CEvent
    {
        readonly AutoResetEvent signal = new AutoResetEvent( false );
        public void Close() { signal.Close(); }
        public bool Reset() { return signal.Reset(); }
        public bool Set() { return signal.Set(); }
        public bool Wait( int timeOutInMs ) { return signal.WaitOne( timeOutInMs ); }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();
        public void Close() { mutex.Close(); }
        public void ReleaseMutex() { mutex.ReleaseMutex(); }
        public bool WaitForMutex() { return mutex.WaitOne(); }
    }
}
