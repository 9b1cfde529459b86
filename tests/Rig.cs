using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VertigeHost;
using Xunit;

/// <summary>
/// The five modules joined by the host example's own SimplProgram, with the test playing the device
/// on a loopback port: it reads the commands sent and answers with replies ending in CR LF.
/// </summary>
sealed class Rig : IDisposable
{
    readonly TcpListener listener = new TcpListener( IPAddress.Loopback, 0 );
    readonly NetworkStream device;
    readonly SimplProgram program;
    readonly List<string> lines = new List<string>();
    readonly StringBuilder received = new StringBuilder();
    int lineCursor, lastStart, sentCursor;

    public Rig()
    {
        listener.Start();
        var accepted = listener.AcceptTcpClientAsync();
        program = new SimplProgram( "127.0.0.1", ( (IPEndPoint)listener.LocalEndpoint ).Port, line => { lock ( lines ) lines.Add( line ); } );
        device = accepted.Result.GetStream();
        Task.Factory.StartNew( () =>
        {
            var buffer = new byte[4096];
            int count;
            while ( ( count = device.Read( buffer, 0, buffer.Length ) ) > 0 )
                lock ( received ) received.Append( Encoding.Latin1.GetString( buffer, 0, count ) );
        }, TaskCreationOptions.LongRunning );
    }

    public void Do( params string[] typed ) { foreach ( var line in typed ) program.Execute( line ); }

    public void Reply( params string[] replies ) { foreach ( var reply in replies ) Raw( reply + "\r\n" ); }

    public void Raw( string text ) { device.Write( Encoding.Latin1.GetBytes( text ) ); }

    static void Until( Func<bool> done, Func<string> failure, int milliseconds = 10000 )
    {
        var clock = Stopwatch.StartNew();
        while ( !done() )
        {
            if ( clock.ElapsedMilliseconds > milliseconds ) Assert.Fail( failure() );
            Thread.Sleep( 5 );
        }
    }

    /// <summary>Waits for these output lines, in this order, after those already expected.</summary>
    public void Expect( params string[] outputs )
    {
        lastStart = lineCursor;
        foreach ( var output in outputs )
            Until( () => { lock ( lines ) { int at = lines.IndexOf( output, lineCursor ); if ( at >= 0 ) lineCursor = at + 1; return at >= 0; } },
                   () => { lock ( lines ) return "no line " + output + " among:\n" + string.Join( "\n", lines.GetRange( lastStart, lines.Count - lastStart ) ); } );
    }

    /// <summary>Asserts that no output line since the last Expect began starts with this.</summary>
    public void None( string prefix )
    {
        lock ( lines ) Assert.DoesNotContain( lines.GetRange( lastStart, lines.Count - lastStart ), line => line.StartsWith( prefix ) );
    }

    /// <summary>Waits until the device has received these commands, after those already seen.</summary>
    public void Sent( string commands )
    {
        Until( () => { lock ( received ) { int at = received.ToString().IndexOf( commands, sentCursor, StringComparison.Ordinal ); if ( at >= 0 ) sentCursor = at + commands.Length; return at >= 0; } },
               () => { lock ( received ) return "device did not receive " + commands + " in:\n" + received.ToString( sentCursor, received.Length - sentCursor ); } );
    }

    public void Dispose() { device.Close(); listener.Stop(); }
}
