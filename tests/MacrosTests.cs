/*
 * Exercises the macros module's 90 slots. Device slots count from 0 and the module's arrays from
 * 1, so the reply MRusd5 reports element [6].
 */
using System.Linq;
using Xunit;

public class MacrosTests
{
    [Fact]
    public void Refresh()
    {
        using var rig = new Rig();
        rig.Do( "macros REFRESH_ALL" );
        rig.Expect( "macros REFRESH_IN_PROGRESS_FB 1", "macros MESSAGE_TXT \"Module macro initializing\"", "macros MESSAGE_TXT \"Module macro initialized\"", "macros REFRESH_IN_PROGRESS_FB 0" );
        // A refresh asks for the used state, name and status of each slot from 0 to 89 in turn,
        // 270 commands in all.
        rig.Sent( string.Concat( Enumerable.Range( 0, 90 ).Select( n => n + ",MRusd\n" + n + ",MRnme\n" + n + ",MRsta\n" ) ) );
    }

    [Fact]
    public void Feedback()
    {
        using var rig = new Rig();
        // Selecting 6 first makes slot 6 the indexed macro, so its status also drives
        // INDEXED_MACRO_RUN_FB.
        rig.Do( "macros MACRO_INDEX 6" );
        rig.Reply( "MRusd5,1", "MRnme5,\"Intro\"", "MRsta5,1" );
        rig.Expect( "macros MACRO_USED_STATUS[6] 1", "macros MACRO_NAME[6] \"Intro\"", "macros MACRO_STATUS_FB[6] 1", "macros INDEXED_MACRO_RUN_FB 1" );
        // Slot 91 is past the 90 slots: dropped, and the replies after it are still parsed.
        rig.Reply( "MRusd90,1", "MRsta5,0" );
        // MRsta5,0 is seen after MRusd90, so the dropped reply has already been handled when None
        // checks that no used status was reported.
        rig.Expect( "macros MACRO_STATUS_FB[6] 0" );
        rig.None( "macros MACRO_USED_STATUS" );
        // A reply cut in two holds up no input until its end comes.
        rig.Raw( "MRsta5,1\r\nMRsta5," );
        rig.Expect( "macros MACRO_STATUS_FB[6] 1" );
        rig.Do( "macros MACRO_RUN_PB[6]" );
        // The run press is handled while "MRsta5," still waits for its end; the "0\r\n" that
        // follows completes it as status 0.
        rig.Sent( "5,1MRrun\n" );
        rig.Raw( "0\r\n" );
        rig.Expect( "macros MACRO_STATUS_FB[6] 0" );
    }

    [Fact]
    public void RunByButton()
    {
        using var rig = new Rig();
        rig.Do( "macros MACRO_RUN_PB[6]" );
        // Until an MRusd reply marks slot 6 used, the press is refused with a message.
        rig.Expect( "macros MESSAGE_TXT \"Macro not available\"" );
        rig.Reply( "MRusd5,1" );
        rig.Expect( "macros MACRO_USED_STATUS[6] 1" );
        rig.Do( "macros MACRO_RUN_PB[6]" );
        rig.Sent( "5,1MRrun\n" );
        rig.Do( "macros REFRESH_ALL" );
        rig.Expect( "macros REFRESH_IN_PROGRESS_FB 1" );
        rig.Do( "macros MACRO_RUN_PB[6]" );
        // While a refresh is in progress, runs are refused.
        rig.Expect( "macros MESSAGE_TXT \"Module macro refresh in progress\"" );
    }

    [Fact]
    public void Select()
    {
        using var rig = new Rig();
        rig.Reply( "MRusd5,1", "MRnme5,\"Intro\"" );
        rig.Expect( "macros MACRO_NAME[6] \"Intro\"" );
        rig.Do( "macros MACRO_INDEX 6" );
        rig.Expect( "macros MACRO_INDEX_FB 6", "macros INDEXED_MACRO_NAME \"Intro\"" );
        rig.Do( "macros MACRO_INDEX 7" );
        rig.Expect( "macros MESSAGE_TXT \"Macro not available\"" );
        rig.Do( "macros MACRO_INDEX 0" );
        // Index 0 is outside 1 to 90 and gets a different message from the unused index 7.
        rig.Expect( "macros MESSAGE_TXT \"Macro index not available\"" );
    }

    [Fact]
    public void RunByIndex()
    {
        using var rig = new Rig();
        rig.Reply( "MRusd5,1" );
        rig.Expect( "macros MACRO_USED_STATUS[6] 1" );
        rig.Do( "macros MACRO_INDEX 6", "macros INDEXED_MACRO_RUN_PB" );
        rig.Sent( "5,1MRrun\n" );
        // 95 is past the 90 slots. The indexed run after it is also refused, so the bad index did
        // not leave slot 6 selected.
        rig.Do( "macros MACRO_INDEX 95" );
        rig.Expect( "macros MESSAGE_TXT \"Macro index not available\"" );
        rig.Do( "macros INDEXED_MACRO_RUN_PB" );
        rig.Expect( "macros MESSAGE_TXT \"Macro index not available\"" );
    }
}
