/*
 * Exercises the presets and transition module, which has 100 preset slots and 30 transition
 * screens. These are numbered from 0 on the device and from 1 in the module's inputs and outputs.
 * So PRusd4 reports PRESET_USED_STATUS[5], and TRsus2 reports element [3].
 */
using System.Linq;
using Xunit;

public class PresetsTests
{
    [Fact]
    public void Refresh()
    {
        using var rig = new Rig();
        rig.Do( "presets REFRESH_ALL" );
        rig.Expect( "presets REFRESH_IN_PROGRESS_FB 1", "presets MESSAGE_TXT \"Module Preset & transition initializing\"",
                    "presets MESSAGE_TXT \"Module Preset & transition initialized\"", "presets REFRESH_IN_PROGRESS_FB 0" );
        // A refresh asks for the used state and description of presets 0 to 99. It then asks for
        // the filter, used and take state of screens 0 to 29, and their names last, 320 commands
        // in all.
        rig.Sent( string.Concat( Enumerable.Range( 0, 100 ).Select( n => n + ",PRusd\n" + n + ",PRdsc\n" ) )
                + string.Concat( Enumerable.Range( 0, 30 ).Select( n => n + ",TRsfl\n" + n + ",TRsus\n" + n + ",TRsst\n" ) )
                + string.Concat( Enumerable.Range( 0, 30 ).Select( n => n + ",TRsnm\n" ) ) );
    }

    [Fact]
    public void Feedback()
    {
        using var rig = new Rig();
        // In PRloa the first field picks the destination, 1 for preview and 0 for main, and the
        // second field is the 0-based preset. So PRloa1,4,1 reports preview 5, and PRloa0,2,1
        // reports main 3.
        rig.Reply( "PRusd4,1", "PRdsc4,\"Stage\"", "PRloa1,4,1", "PRloa0,2,1", "TRsus2,1", "TRsnm2,\"Wide\"", "TRsst2,1" );
        rig.Expect( "presets PRESET_USED_STATUS[5] 1", "presets PRESET_NAME[5] \"Stage\"", "presets LOADED_PRESET_TO_PREVIEW 5",
                    "presets LOADED_PRESET_TO_MAIN 3", "presets TRANSITION_SCREEN_USED_STATUS[3] 1", "presets TRANSITION_SCREEN_NAME[3] \"Wide\"",
                    "presets TRANSITION_SCREEN_TAKE_STATUS[3] 1", "presets TRANSITION_SCREEN_TAKE_FB 1" );
        // The take feedback follows each take status: TRsst2,0 clears both.
        rig.Reply( "TRsst2,0" );
        rig.Expect( "presets TRANSITION_SCREEN_TAKE_STATUS[3] 0", "presets TRANSITION_SCREEN_TAKE_FB 0" );
        rig.Reply( "TRsfl2,1" );
        rig.Expect( "presets TRANSITION_SCREEN_FILTER[3] 1" );
        // A filter reply changes no take output.
        rig.None( "presets TRANSITION_SCREEN_TAKE" );
        // A reply cut in two holds up no input until its end comes.
        rig.Raw( "TRsus2,0\r\nTRsus2," );
        rig.Expect( "presets TRANSITION_SCREEN_USED_STATUS[3] 0" );
        // The take press is handled while "TRsus2," waits; "1\r\n" then completes it as TRsus2,1.
        rig.Do( "presets TRANSITION_TAKE_PB" );
        rig.Sent( "1TRtke\n" );
        rig.Raw( "1\r\n" );
        rig.Expect( "presets TRANSITION_SCREEN_USED_STATUS[3] 1" );
    }

    [Fact]
    public void Destination()
    {
        using var rig = new Rig();
        rig.Do( "presets PRESET_DESTINATION_PREVIEW_PB" );
        // The two destination feedbacks exclude each other: selecting one clears the other.
        rig.Expect( "presets PRESET_DESTINATION_PREVIEW_FB 1", "presets PRESET_DESTINATION_MAIN_FB 0" );
        rig.Do( "presets PRESET_DESTINATION_MAIN_PB" );
        rig.Expect( "presets PRESET_DESTINATION_PREVIEW_FB 0", "presets PRESET_DESTINATION_MAIN_FB 1" );
    }

    [Fact]
    public void PresetIndex()
    {
        using var rig = new Rig();
        rig.Reply( "PRusd4,1" );
        rig.Expect( "presets PRESET_USED_STATUS[5] 1" );
        rig.Do( "presets PRESET_INDEX_SET 5" );
        rig.Expect( "presets PRESET_INDEX_VALUE 5" );
        // Preset 6 is unused, so no index value follows. The main press after it is seen first,
        // which lets None confirm that no index value was reported.
        rig.Do( "presets PRESET_INDEX_SET 6", "presets PRESET_DESTINATION_MAIN_PB" );
        rig.Expect( "presets PRESET_DESTINATION_MAIN_FB 1" );
        rig.None( "presets PRESET_INDEX_VALUE" );
    }

    [Fact]
    public void LoadIndexed()
    {
        using var rig = new Rig();
        rig.Reply( "PRusd4,1" );
        rig.Expect( "presets PRESET_USED_STATUS[5] 1" );
        rig.Do( "presets LOAD_PRESET_INDEXED_TO_DESTINATION_PB" );
        // With no index set the load is refused; with an index but no destination, it asks for
        // one.
        rig.Expect( "presets MESSAGE_TXT \"Preset index not available\"" );
        rig.Do( "presets PRESET_INDEX_SET 5", "presets LOAD_PRESET_INDEXED_TO_DESTINATION_PB" );
        rig.Expect( "presets PRESET_INDEX_VALUE 5", "presets MESSAGE_TXT \"No destination selected\"" );
        rig.Do( "presets PRESET_DESTINATION_PREVIEW_PB", "presets LOAD_PRESET_INDEXED_TO_DESTINATION_PB" );
        // A load sends the destination, the 0-based preset and 1: preview of preset 5 is
        // 1,4,1PRloa, and main is 0,4,1PRloa.
        rig.Sent( "1,4,1PRloa\n" );
        rig.Do( "presets PRESET_DESTINATION_MAIN_PB", "presets LOAD_PRESET_INDEXED_TO_DESTINATION_PB" );
        rig.Sent( "0,4,1PRloa\n" );
    }

    [Fact]
    public void LoadToMain()
    {
        using var rig = new Rig();
        rig.Reply( "PRusd4,1" );
        rig.Expect( "presets PRESET_USED_STATUS[5] 1" );
        // LOAD_PRESET_TO_MAIN takes a 1-based preset and sends the load at once, without using the
        // indexed destination.
        rig.Do( "presets LOAD_PRESET_TO_MAIN 5" );
        rig.Sent( "0,4,1PRloa\n" );
        rig.Do( "presets LOAD_PRESET_TO_MAIN 6" );
        rig.Expect( "presets MESSAGE_TXT \"Preset not available\"" );
        rig.Do( "presets LOAD_PRESET_TO_MAIN 0" );
        // Unused preset 6 and out-of-range 0 give different messages.
        rig.Expect( "presets MESSAGE_TXT \"Preset index not available\"" );
    }

    [Fact]
    public void LoadToPreview()
    {
        using var rig = new Rig();
        rig.Reply( "PRusd4,1" );
        rig.Expect( "presets PRESET_USED_STATUS[5] 1" );
        rig.Do( "presets LOAD_PRESET_TO_PREVIEW 5" );
        rig.Sent( "1,4,1PRloa\n" );
    }

    [Fact]
    public void ScreenTake()
    {
        using var rig = new Rig();
        // Unused screen 3 is refused. Once TRsus2,1 marks it used, the press sends 2,1TRstk for
        // the 0-based screen 2.
        rig.Do( "presets TRANSITION_SCREEN_TAKE[3]" );
        rig.Expect( "presets MESSAGE_TXT \"Screen not available\"" );
        rig.Reply( "TRsus2,1" );
        rig.Expect( "presets TRANSITION_SCREEN_USED_STATUS[3] 1" );
        rig.Do( "presets TRANSITION_SCREEN_TAKE[3]" );
        rig.Sent( "2,1TRstk\n" );
    }

    [Fact]
    public void ScreenByIndex()
    {
        using var rig = new Rig();
        rig.Reply( "TRsus2,1", "TRsnm2,\"Wide\"" );
        rig.Expect( "presets TRANSITION_SCREEN_NAME[3] \"Wide\"" );
        rig.Do( "presets TRANSITION_SCREEN_TAKE_INDEX 3" );
        rig.Expect( "presets TRANSITION_SCREEN_TAKE_INDEX_FB 3", "presets INDEXED_TRANSITION_SCREEN_TAKE_NAME \"Wide\"" );
        rig.Do( "presets INDEXED_TRANSITION_SCREEN_TAKE_PB" );
        rig.Sent( "2,1TRstk\n" );
        // 31 is past the 30 screens.
        rig.Do( "presets TRANSITION_SCREEN_TAKE_INDEX 31" );
        rig.Expect( "presets MESSAGE_TXT \"Screen index not available\"" );
    }

    [Fact]
    public void Take()
    {
        using var rig = new Rig();
        // A take is sent straight away, but once a refresh is in progress it is refused with a
        // message.
        rig.Do( "presets TRANSITION_TAKE_PB" );
        rig.Sent( "1TRtke\n" );
        rig.Do( "presets TRANSITION_TAKE_ALL_PB" );
        rig.Sent( "1TRtka\n" );
        rig.Do( "presets REFRESH_ALL" );
        rig.Expect( "presets REFRESH_IN_PROGRESS_FB 1" );
        rig.Do( "presets TRANSITION_TAKE_PB" );
        rig.Expect( "presets MESSAGE_TXT \"Module Preset & transition refresh in progress\"" );
    }
}
