// Stand-in for the control processor's SIMPL+ runtime library (Crestron.Logos.SplusLibrary): the
// string, number and timing functions the modules call, written from those callers.
using System;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        /// <summary>Removes from source everything up to and including the delimiter and returns it; "" when it is absent.</summary>
        public static string Remove( string delimiter, CrestronString source, int start = 1 )
        {
            lock ( source )
            {
                int at = Find( delimiter, source, start );
                return at == 0 ? "" : source.Take( at - 1 + delimiter.Length );
            }
        }

        /// <summary>Removes the first count characters of source and returns them.</summary>
        public static string Remove( int count, CrestronString source ) { return source.Take( count ); }

        /// <summary>1-based position of text in source, searched from start; 0 when absent.</summary>
        public static int Find( string text, string source, int start = 1 )
        {
            return source.IndexOf( text, Math.Min( Math.Max( start - 1, 0 ), source.Length ), StringComparison.Ordinal ) + 1;
        }

        public static int Length( string text ) { return text.Length; }

        /// <summary>The digits from the first one on, as a 16-bit number; 0 when there is none.</summary>
        public static ushort Atoi( string text ) { return (ushort)Atol( text ); }

        /// <summary>The digits from the first one on, as a 32-bit unsigned number; 0 when there is none.</summary>
        public static uint Atol( string text )
        {
            uint value = 0;
            int i = 0;
            while ( i < text.Length && !char.IsAsciiDigit( text[i] ) ) i++;
            for ( ; i < text.Length && char.IsAsciiDigit( text[i] ); i++ ) value = unchecked( value * 10 + (uint)( text[i] - '0' ) );
            return value;
        }

        public static string ItoA( int value ) { return value.ToString(); }
        public static string LtoA( int value ) { return ( (uint)value ).ToString(); }
        public static string Chr( int code ) { return ( (char)code ).ToString(); }

        public static ushort HighWord( uint value ) { return (ushort)( value >> 16 ); }
        public static ushort LowWord( uint value ) { return (ushort)value; }

        public static int BoolToInt( bool value ) { return value ? 1 : 0; }
        public static bool TestForTrue( int value ) { return value != 0; }

        /// <summary>Waits for a number of hundredths of a second.</summary>
        public static void Delay( int hundredths ) { SplusObject.Sleep( hundredths * 10 ); }

        /// <summary>Drives the output to 1, and back to 0 after a number of hundredths of a second.</summary>
        public static void Pulse( int hundredths, DigitalOutput output )
        {
            output.Value = 1;
            Task.Delay( hundredths * 10 ).ContinueWith( _ => output.Value = 0 );
        }

        public static int GetLastModifiedArrayIndex( SignalEventArgs args ) { return args.ArrayIndex; }
    }
}
