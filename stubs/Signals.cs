// Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects): the signals a
// module is joined by, its string type and its signal arrays. Written from what the modules call,
// with the members a host needs to drive the inputs and hear the outputs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>Text of at most a given number of characters.</summary>
    public class CrestronString
    {
        protected readonly int capacity;
        protected string text = "";

        public CrestronString( CrestronStringEncoding encoding, int capacity, SplusObject owner ) { this.capacity = capacity; }

        public void UpdateValue( string value )
        {
            lock ( this ) text = value.Length > capacity ? value.Substring( 0, capacity ) : value;
        }

        /// <summary>Takes the first count characters off the text and returns them.</summary>
        internal string Take( int count )
        {
            lock ( this )
            {
                count = Math.Max( 0, Math.Min( count, text.Length ) );
                string taken = text.Substring( 0, count );
                text = text.Substring( count );
                return taken;
            }
        }

        public override string ToString() { return text; }
        public static implicit operator string( CrestronString s ) { return s.text; }
        public static bool operator ==( CrestronString a, string b ) { return (string)a == b; }
        public static bool operator !=( CrestronString a, string b ) { return (string)a != b; }
        public override bool Equals( object other ) { return other != null && text == other.ToString(); }
        public override int GetHashCode() { return text.GetHashCode(); }
    }

    public class DigitalInput
    {
        readonly SplusObject owner;
        readonly int arrayIndex;
        bool high;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput( uint join, SplusObject owner ) { this.owner = owner; }
        public DigitalInput( uint join, uint arrayBaseJoin, SplusObject owner ) : this( join, owner ) { arrayIndex = (int)( join - arrayBaseJoin ) + 1; }

        /// <summary>Drives the input to 1; the push handlers run when it was 0.</summary>
        public void Push()
        {
            if ( high ) return;
            high = true;
            owner.Fire( OnDigitalPush, new SignalEventArgs( arrayIndex ) );
        }

        public void Release() { high = false; }
    }

    public class AnalogInput
    {
        readonly SplusObject owner;
        ushort value;
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput( uint join, SplusObject owner ) { this.owner = owner; }
        public ushort UshortValue { get { return value; } }
        public uint UintValue { get { return value; } }

        public void Set( ushort newValue )
        {
            value = newValue;
            owner.Fire( OnAnalogChange, new SignalEventArgs( 0 ) );
        }
    }

    public class StringInput : CrestronString
    {
        protected readonly SplusObject owner;
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput( uint join, int maxLength, SplusObject owner ) : base( CrestronStringEncoding.eEncodingASCII, maxLength, owner ) { this.owner = owner; }

        public void Set( string value )
        {
            UpdateValue( value );
            owner.Fire( OnSerialChange, new SignalEventArgs( 0 ) );
        }
    }

    /// <summary>Received text gathers here until the module removes it; the oldest goes past the capacity.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput( uint join, int capacity, SplusObject owner ) : base( join, capacity, owner ) {}

        public void Append( string received )
        {
            lock ( this )
            {
                text += received;
                if ( text.Length > capacity ) text = text.Substring( text.Length - capacity );
            }
            owner.Fire( OnSerialChange, new SignalEventArgs( 0 ) );
        }
    }

    /// <summary>An output; Changed hears every value written to it.</summary>
    public abstract class OutputSignal
    {
        public event Action<object> Changed;
        protected void Report( object value ) { var changed = Changed; if ( changed != null ) changed( value ); }
    }

    /// <summary>An output holding a number, which the module can read back.</summary>
    public abstract class ValueOutput : OutputSignal
    {
        ushort value;
        public ushort Value { get { return value; } set { this.value = value; Report( value ); } }
    }

    public class DigitalOutput : ValueOutput
    {
        public DigitalOutput( uint join, SplusObject owner ) {}
    }

    public class AnalogOutput : ValueOutput
    {
        public AnalogOutput( uint join, SplusObject owner ) {}
    }

    public class StringOutput : OutputSignal
    {
        public StringOutput( uint join, SplusObject owner ) {}
        public void UpdateValue( string value ) { Report( value ); }
    }

    /// <summary>Signals numbered 1 to size.</summary>
    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] items;
        public InOutArray( int size, SplusObject owner ) { items = new T[size]; }
        public T this[uint index] { get { return items[index - 1]; } set { items[index - 1] = value; } }
        public IEnumerator<T> GetEnumerator() { return ( (IEnumerable<T>)items ).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
