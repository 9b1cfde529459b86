// Stand-in for the SIMPL program that hosts the five modules on a control processor: it creates and
// starts them, joins their TO_VERTIGE and FROM_VERTIGE to one TCP link to the device, their other
// inputs to typed commands, and reports every output change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;

namespace VertigeHost
{
    /// <summary>
    /// Every module's TO_VERTIGE output goes out on one shared link, and everything read from that
    /// link is appended to every module's FROM_VERTIGE, so the five modules share both directions
    /// of the connection.
    /// </summary>
    public sealed class SimplProgram
    {
        /// <summary>
        /// Maps module name to input name to input signal. Only inputs are kept, and array elements
        /// are keyed as NAME[1], NAME[2] and so on.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, object>> signals = new Dictionary<string, Dictionary<string, object>>();
        readonly NetworkStream link;
        readonly Action<string> print;
        /// <summary>
        /// Serialises printing and writes to the link, because outputs change on whichever module
        /// thread writes them.
        /// </summary>
        readonly object gate = new object();

        /// <summary>Completes when the device closes the link.</summary>
        public readonly Task Closed;

        public SimplProgram( string host, int port, Action<string> print )
        {
            this.print = print;
            link = new TcpClient( host, port ).GetStream();
            Start( "general", new UserModule_VERTIGE_GENERAL_V1_00.UserModuleClass_VERTIGE_GENERAL_V1_00( "general", "1", CrestronStringEncoding.eEncodingASCII ) );
            Start( "macros", new UserModule_VERTIGE_MACROS_V1_00.UserModuleClass_VERTIGE_MACROS_V1_00( "macros", "2", CrestronStringEncoding.eEncodingASCII ) );
            Start( "presets", new UserModule_VERTIGE_PRESETS_TRANSITION_V1_00.UserModuleClass_VERTIGE_PRESETS_TRANSITION_V1_00( "presets", "3", CrestronStringEncoding.eEncodingASCII ) );
            Start( "sequence", new UserModule_VERTIGE_SEQUENCE_V1_00.UserModuleClass_VERTIGE_SEQUENCE_V1_00( "sequence", "4", CrestronStringEncoding.eEncodingASCII ) );
            Start( "workspace", new UserModule_VERTIGE_WORKSPACE_V1_00.UserModuleClass_VERTIGE_WORKSPACE_V1_00( "workspace", "5", CrestronStringEncoding.eEncodingASCII ) );
            // Started last, so no received text can reach a module before all five are started and
            // joined. The task completes when Receive returns.
            Closed = Task.Factory.StartNew( Receive, TaskCreationOptions.LongRunning );
        }

        void Start( string module, SplusObject instance )
        {
            // Fields are read only after LogosSplusInitialize, so the signals it assigns are the
            // ones that get joined.
            instance.LogosSplusInitialize();
            var named = signals[module] = new Dictionary<string, object>();
            foreach ( var field in instance.GetType().GetFields( BindingFlags.Instance | BindingFlags.NonPublic ) )
            {
                // For example, a field named DEVICE_TYPE__DOLLAR__ is listed as DEVICE_TYPE$.
                string name = field.Name.Replace( "__DOLLAR__", "$" );
                object value = field.GetValue( instance );
                if ( field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof( InOutArray<> ) )
                {
                    int index = 0;
                    // The pre-increment numbers the first element 1, which matches InOutArray's
                    // 1-based indexing.
                    foreach ( object signal in (IEnumerable)value ) Join( module, named, name + "[" + ++index + "]", signal );
                }
                else Join( module, named, name, value );
            }
            // Joining comes before FunctionMain, so any outputs it writes are already reported.
            instance.LogosSimplSharpInitialize();
            instance.FunctionMain( null );
        }

        void Join( string module, Dictionary<string, object> named, string name, object signal )
        {
            // A BufferInput is a StringInput, so FROM_VERTIGE is kept here as well; Receive relies
            // on every module having one.
            if ( signal is DigitalInput || signal is AnalogInput || signal is StringInput ) named[name] = signal;
            var output = signal as OutputSignal;
            if ( output != null ) output.Changed += value => Report( module, name, value );
        }

        void Report( string module, string name, object value )
        {
            var text = value as string;
            lock ( gate )
            {
                // Strings are quoted, with CR and LF escaped, so each change prints on one line;
                // numbers print as they are.
                print( module + " " + name + " " + ( text == null ? value : "\"" + text.Replace( "\r", "\\r" ).Replace( "\n", "\\n" ) + "\"" ) );
                // Latin-1 maps each character from 0 to 255 to one byte, so the text goes out byte
                // for byte.
                if ( name == "TO_VERTIGE" ) link.Write( Encoding.Latin1.GetBytes( text ) );
            }
        }

        void Receive()
        {
            var buffer = new byte[4096];
            int count;
            // Read returns 0 when the device closes the link, which ends the loop and completes
            // Closed.
            while ( ( count = link.Read( buffer, 0, buffer.Length ) ) > 0 )
            {
                string received = Encoding.Latin1.GetString( buffer, 0, count );
                // Each chunk is appended as read, whether or not it holds whole replies, to every
                // module's buffer alike.
                foreach ( var named in signals.Values ) ( (BufferInput)named["FROM_VERTIGE"] ).Append( received );
            }
        }

        /// <summary>
        /// Runs one typed line, "module INPUT[index] [value]": pushes and releases a digital input,
        /// sets an analog input to the number or a string input to the rest of the line.
        /// </summary>
        public void Execute( string line )
        {
            // A limit of 3 keeps the rest of the line, spaces included, as the value: "general X a
            // b" gives the value "a b".
            string[] words = line.Trim().Split( ' ', 3 );
            Dictionary<string, object> named;
            object signal = null;
            if ( words.Length < 2 || !signals.TryGetValue( words[0], out named ) || !named.TryGetValue( words[1], out signal ) )
            {
                print( "no such module or input: " + line );
                return;
            }
            // A string input given no value is set to the empty string.
            string value = words.Length > 2 ? words[2] : "";
            ushort number;
            // Push then Release makes one press per command. Push fires only from 0, so the
            // Release lets the next command fire again. An analog value must parse as 0 to 65535,
            // or "not a number" is printed.
            if ( signal is DigitalInput ) { ( (DigitalInput)signal ).Push(); ( (DigitalInput)signal ).Release(); }
            else if ( signal is AnalogInput && ushort.TryParse( value, out number ) ) ( (AnalogInput)signal ).Set( number );
            else if ( signal is StringInput ) ( (StringInput)signal ).Set( value );
            else print( "not a number: " + line );
        }
    }
}
