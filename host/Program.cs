// Starts the host example: dotnet run --project host -- <device host> <device port>
using System;
using System.Threading.Tasks;

namespace VertigeHost
{
    static class Program
    {
        static int Main( string[] args )
        {
            if ( args.Length != 2 )
            {
                Console.Error.WriteLine( "usage: VertigeHost <device host> <device port>" );
                return 2;
            }
            // The constructor connects, so a bad port or an unreachable device throws before any
            // typed line is read.
            var program = new SimplProgram( args[0], int.Parse( args[1] ), Console.WriteLine );
            var typed = Task.Run( () => { string line; while ( ( line = Console.ReadLine() ) != null ) program.Execute( line ); } );
            // Index 1 means the device closed the link first; Exit then ends the process without
            // waiting for the console reader.
            if ( Task.WaitAny( typed, program.Closed ) == 1 ) Environment.Exit( 0 );
            return 0;
        }
    }
}
