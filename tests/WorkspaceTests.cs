/*
 * Drives the workspace module through Rig by typing commands, playing device replies, and checking
 * output lines and bytes sent. Loading a show needs a user name, a show name and a nonzero
 * iteration, and the load sends each asked value and then 1WKtlo. Iterations travel whole on the
 * wire and are split into high and low feedback as value / 65536 and value % 65536. LoadTimeouts
 * measures real time, so it takes several seconds.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;

public class WorkspaceTests
{
    [Fact]
    public void Refresh()
    {
        using var rig = new Rig();
        rig.Do( "workspace REFRESH_ALL" );
        rig.Expect( "workspace MESSAGE_TXT \"Module workspace initializing\"", "workspace MESSAGE_TXT \"Module workspace initialized\"", "workspace REFRESH_IN_PROGRESS_FB 0" );
        // Refresh queries the eight workspace values in this order.
        rig.Sent( "WKrdy\nWKpis\nWKcus\nWKcsh\nWKcit\nWKpus\nWKpsh\nWKpit\n" );
    }

    [Fact]
    public void Feedback()
    {
        using var rig = new Rig();
        rig.Reply( "WKrdy1", "WKpis1" );
        rig.Expect( "workspace SHOW_READY_FB 1", "workspace SHOW_LOAD_STATUS_FB 1" );
        rig.Reply( "WKpis0", "WKcus\"bob\"", "WKcsh\"demo\"", "WKcit65541", "WKpus\"ann\"", "WKpsh\"gala\"", "WKpit42" );
        // 65541 = 1 × 65536 + 5, which gives high 1 and low 5; 42 gives high 0 and low 42. The
        // whole value also comes back as a quoted string.
        rig.Expect( "workspace SHOW_LOAD_STATUS_FB 0", "workspace SHOW_READY_FB 0", "workspace CURRENT_USER_NAME_FB \"bob\"",
                    "workspace CURRENT_SHOW_NAME_FB \"demo\"", "workspace SHOW_CURRENT_ITERATION_HIGH_FB 1", "workspace SHOW_CURRENT_ITERATION_LOW_FB 5",
                    "workspace CURRENT_ITERATION_FB \"65541\"", "workspace SHOW_ASKED_USER_NAME_FB \"ann\"", "workspace SHOW_ASKED_SHOW_NAME_FB \"gala\"",
                    "workspace SHOW_ASKED_ITERATION_HIGH_FB 0", "workspace SHOW_ASKED_ITERATION_LOW_FB 42", "workspace SHOW_ASKED_ITERATION_FB \"42\"" );
        rig.Reply( "WKpit65541" );
        rig.Expect( "workspace SHOW_ASKED_ITERATION_HIGH_FB 1", "workspace SHOW_ASKED_ITERATION_LOW_FB 5" );
        // A reply cut in two holds up no input until its end comes.
        rig.Raw( "WKrdy0\r\nWKrdy" );
        rig.Expect( "workspace SHOW_READY_FB 0" );
        rig.Do( "workspace SHOW_UNLOAD_PB" );
        rig.Sent( "1WKunl\n" );
        // The "1\r\n" completes the held "WKrdy" into WKrdy1.
        rig.Raw( "1\r\n" );
        rig.Expect( "workspace SHOW_READY_FB 1" );
    }

    [Fact]
    public void AskedValues()
    {
        using var rig = new Rig();
        rig.Do( "workspace SHOW_ASKED_USER_NAME bob" );
        rig.Expect( "workspace SHOW_ASKED_USER_NAME_FB \"bob\"" );
        // An empty user name produces no user name feedback, which the None call below checks.
        rig.Do( "workspace SHOW_ASKED_USER_NAME", "workspace SHOW_ASKED_SHOW_NAME demo" );
        rig.Expect( "workspace SHOW_ASKED_SHOW_NAME_FB \"demo\"" );
        rig.None( "workspace SHOW_ASKED_USER_NAME_FB" );
        rig.Do( "workspace SHOW_ASKED_ITERATION 42" );
        rig.Expect( "workspace SHOW_ASKED_ITERATION_FB \"42\"" );
        // An iteration as large as 12345678901 is rejected with a message.
        rig.Do( "workspace SHOW_ASKED_ITERATION 12345678901" );
        rig.Expect( "workspace MESSAGE_TXT \"Invalid iteration parameter\"" );
        // High 1 and low 5 combine to 65541, which is sent before the load trigger.
        rig.Do( "workspace SHOW_ASKED_ITERATION_HIGH 1", "workspace SHOW_ASKED_ITERATION_LOW 5", "workspace SHOW_LOAD_PB" );
        rig.Expect( "workspace SHOW_ASKED_ITERATION_HIGH_FB 1", "workspace SHOW_ASKED_ITERATION_LOW_FB 5" );
        rig.Sent( "65541WKpit\n1WKtlo\n" );
        rig.Do( "workspace SHOW_ASKED_ITERATION_HIGH 0" );
        rig.Expect( "workspace SHOW_ASKED_ITERATION_HIGH_FB 0" );
        // Low 0 with high 0 makes iteration 0, which is refused.
        rig.Do( "workspace SHOW_ASKED_ITERATION_LOW 0" );
        rig.Expect( "workspace MESSAGE_TXT \"Invalid iteration parameter\"" );
    }

    [Fact]
    public void Load()
    {
        using var rig = new Rig();
        rig.Do( "workspace SHOW_LOAD_PB" );
        // With no names given, the load is refused.
        rig.Expect( "workspace MESSAGE_TXT \"Error: user name or show name not valid\"" );
        rig.Do( "workspace SHOW_ASKED_USER_NAME bob", "workspace SHOW_ASKED_SHOW_NAME demo", "workspace SHOW_LOAD_PB" );
        rig.Expect( "workspace MESSAGE_TXT \"Invalid iteration parameter\"" );
        // Even without an iteration the names are sent, although the load itself is refused.
        rig.Sent( "\"bob\"WKpus\n\"demo\"WKpsh\n" );
        rig.Do( "workspace SHOW_ASKED_ITERATION 42", "workspace SHOW_LOAD_PB" );
        rig.Sent( "\"bob\"WKpus\n\"demo\"WKpsh\n42WKpit\n1WKtlo\n" );
        // A cleared name field keeps the name last given, and that name is the one sent.
        rig.Do( "workspace SHOW_ASKED_USER_NAME", "workspace SHOW_LOAD_PB" );
        rig.Sent( "\"bob\"WKpus\n\"demo\"WKpsh\n42WKpit\n1WKtlo\n" );
    }

    [Fact]
    public void Unload()
    {
        using var rig = new Rig();
        rig.Do( "workspace SHOW_UNLOAD_PB" );
        rig.Sent( "1WKunl\n" );
    }

    [Fact]
    public void LoadTimeouts()
    {
        using var rig = new Rig();
        // The clock starts before the replies are sent, so the allowed ranges include the
        // transport delay.
        var clock = Stopwatch.StartNew();
        // WKtlo1 with an empty current user starts two timeouts: "Show not found" after about 2 s,
        // then "No show loaded" after about 3 s.
        rig.Reply( "WKtlo1", "WKcus\"\"" );
        rig.Expect( "workspace MESSAGE_TXT \"Module workspace  -  Show not found\"" );
        Assert.InRange( clock.ElapsedMilliseconds, 1900, 2900 );
        rig.Expect( "workspace MESSAGE_TXT \"Module workspace  -  No show loaded\"" );
        Assert.InRange( clock.ElapsedMilliseconds, 2900, 4500 );
        // A ready show before the timeouts cancels both and clears the message.
        rig.Reply( "WKtlo1", "WKcus\"\"", "WKrdy1" );
        rig.Expect( "workspace SHOW_READY_FB 1", "workspace MESSAGE_TXT \"\"" );
        // Waiting 3.5 s outlasts both timeouts, so neither message may appear.
        Thread.Sleep( 3500 );
        rig.None( "workspace MESSAGE_TXT \"Module" );
    }
}
