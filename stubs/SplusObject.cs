// Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects): the base of the
// five modules, their execution context, event arguments and named waits. Written from what the
// modules call; the processor's own runtime is not to be had here.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII, eEncodingANSI }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SignalEventArgs : EventArgs
    {
        /// <summary>1-based position in its array of the input that fired, 0 for a lone input.</summary>
        public readonly int ArrayIndex;
        public SignalEventArgs( int arrayIndex ) { ArrayIndex = arrayIndex; }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Func<object, object> Handler;
        public InputChangeHandlerWrapper( Func<object, object> handler, bool unused ) { Handler = handler; }
    }

    public delegate void WaitFunction( object stateInfo );

    public class Wait
    {
        readonly SplusObject owner;
        readonly string name;
        internal Timer Timer;
        internal Wait( SplusObject owner, string name ) { this.owner = owner; this.name = name; }
        public void RemoveFromList() { owner.RemoveWait( name, this ); }
    }

    [AttributeUsage( AttributeTargets.Class )]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute( int size, bool isNvram, bool isPacked ) {}
    }

    public class SplusStructureBase
    {
        public SplusStructureBase( SplusObject caller ) {}
        /// <summary>The modules' NVRAM structures declare no fields, so there is nothing to gather.</summary>
        public void PopulateCustomAttributeList( bool isNvram ) {}
    }

    /// <summary>
    /// Base of a module. Each input event runs its handlers on threads of their own, so the caller
    /// returns at once; one handler of a module runs at a time, in the order the events came, and a
    /// handler gives up its turn while it waits (Delay).
    /// </summary>
    public abstract class SplusObject
    {
        [ThreadStatic] static SplusObject running;
        [ThreadStatic] static SplusExecutionContext context;
        readonly object turnGate = new object();
        long nextTicket, turn;
        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        public readonly string InstanceName;
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected SplusStructureBase NVRAM;

        protected SplusObject( string instanceName, string referenceId, CrestronStringEncoding encoding ) { InstanceName = instanceName; }

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public virtual object FunctionMain( object obj ) { return obj; }

        long Ticket() { lock ( turnGate ) return nextTicket++; }

        void WaitTurn( long ticket )
        {
            lock ( turnGate ) { while ( turn != ticket ) Monitor.Wait( turnGate ); }
        }

        void EndTurn()
        {
            lock ( turnGate ) { turn++; Monitor.PulseAll( turnGate ); }
        }

        void Run( long ticket, Action handler )
        {
            WaitTurn( ticket );
            running = this;
            try { handler(); }
            finally { running = null; EndTurn(); }
        }

        /// <summary>Queues the handler for its turn, on a thread of its own.</summary>
        void Spawn( Action handler )
        {
            long ticket = Ticket();
            new Thread( () => Run( ticket, handler ) ).Start();
        }

        internal void Fire( List<InputChangeHandlerWrapper> handlers, SignalEventArgs args )
        {
            foreach ( var wrapper in handlers.ToArray() ) Spawn( () => wrapper.Handler( args ) );
        }

        /// <summary>Sleeps; inside a handler the module's turn goes to the next event meanwhile.</summary>
        internal static void Sleep( int milliseconds )
        {
            var module = running;
            if ( module != null ) module.EndTurn();
            Thread.Sleep( milliseconds );
            if ( module != null ) module.WaitTurn( module.Ticket() );
        }

        SplusExecutionContext StartContext() { return context = new SplusExecutionContext(); }
        protected SplusExecutionContext SplusThreadStartCode( SignalEventArgs args ) { return StartContext(); }
        protected SplusExecutionContext SplusThreadStartCode( Wait wait ) { return StartContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return StartContext(); }

        protected void ObjectCatchHandler( Exception e )
        {
            Console.Error.WriteLine( "{0}: error at line {1}: {2}", InstanceName, context == null ? 0 : context.SourceCodeLine, e.Message );
        }

        protected void ObjectFinallyHandler() { context = null; }
        protected void ObjectFinallyHandler( object args ) { context = null; }

        /// <summary>Starts the named wait, or starts it again when it is already pending.</summary>
        protected void CreateWait( string name, int hundredths, WaitFunction callback )
        {
            lock ( waits )
            {
                CancelWait( name );
                var wait = new Wait( this, name );
                waits[name] = wait;
                wait.Timer = new Timer( _ => Spawn( () => { if ( IsPending( name, wait ) ) callback( wait ); } ), null, hundredths * 10, Timeout.Infinite );
            }
        }

        protected void CancelWait( string name )
        {
            lock ( waits )
            {
                Wait wait;
                if ( waits.TryGetValue( name, out wait ) ) { wait.Timer.Dispose(); waits.Remove( name ); }
            }
        }

        bool IsPending( string name, Wait wait )
        {
            lock ( waits ) { Wait current; return waits.TryGetValue( name, out current ) && current == wait; }
        }

        internal void RemoveWait( string name, Wait wait )
        {
            lock ( waits ) { if ( IsPending( name, wait ) ) waits.Remove( name ); }
        }

        /// <summary>Character code at a 1-based position.</summary>
        protected int Byte( string text, int position ) { return text[position - 1]; }
    }
}
