/*
 * Drives the sequence module through Rig: each test types commands with Do, plays the device with
 * Reply or Raw, and checks output lines with Expect and bytes sent with Sent. Stack and cue
 * numbers are 1-based on the program side and 0-based on the wire, so device stack 2 shows up as
 * index 3. Expect and Sent only search forward from what they last matched, so checks within a
 * test must follow the order in which the outputs occur.
 */
using System.Linq;
using Xunit;

public class SequenceTests
{
    [Fact]
    public void Refresh()
    {
        using var rig = new Rig();
        rig.Do( "sequence REFRESH_ALL" );
        rig.Expect( "sequence REFRESH_IN_PROGRESS_FB 1", "sequence MESSAGE_TXT \"Module Sequence initializing\"",
                    "sequence MESSAGE_TXT \"Module Sequence initialized\"", "sequence REFRESH_IN_PROGRESS_FB 0" );
        // Ten stack-name queries for stacks 0 to 9, then 200 cue-used queries covering stacks 0 to
        // 9 by cues 0 to 19; for example, n = 45 gives "2,5,SQcsu".
        rig.Sent( "SQsta\nSQtgw\nSQloo\nSQpst\n" + string.Concat( Enumerable.Range( 0, 10 ).Select( n => n + ",SQcsn\n" ) )
                + string.Concat( Enumerable.Range( 0, 200 ).Select( n => n / 20 + "," + n % 20 + ",SQcsu\n" ) ) );
    }

    [Fact]
    public void Feedback()
    {
        using var rig = new Rig();
        rig.Reply( "SQsta2" );
        rig.Expect( "sequence SEQUENCE_PLAY_FB 1", "sequence SEQUENCE_STOP_FB 0" );
        rig.Reply( "SQsta0" );
        rig.Expect( "sequence SEQUENCE_PLAY_FB 0", "sequence SEQUENCE_STOP_FB 1" );
        rig.Reply( "SQloo1", "SQtgw1", "SQcsn2,\"Main\"", "SQcsn3,\"\"", "SQppl2.5", "SQcsu3,7,1" );
        // SQcsn3 with an empty name is shown as "Empty". SQppl2.5 maps to stack 3 and cue 6, and
        // the current stack name comes from the SQcsn2 reply. SQcsu3,7,1 marks cue 8 of STACK4 as
        // used.
        rig.Expect( "sequence SEQUENCE_LOOP_ON_FB 1", "sequence SEQUENCE_LOOP_OFF_FB 0", "sequence SEQUENCE_TRIGGER_WAITING_FB 1",
                    "sequence SEQUENCE_STACK_NAME[3] \"Main\"", "sequence SEQUENCE_STACK_NAME[4] \"Empty\"",
                    "sequence CURRENT_STACK_FB 3", "sequence CURRENT_CUE_FB 6", "sequence CURRENT_STACK_NAME \"Main\"",
                    "sequence STACK4_CUE_USED_STATUS[8] 1" );
        // A reply cut in two holds up no input until its end comes.
        rig.Raw( "SQsta2\r\nSQsta" );
        rig.Expect( "sequence SEQUENCE_PLAY_FB 1" );
        rig.Do( "sequence SEQUENCE_PLAY_PB" );
        rig.Sent( "1SQpla\n" );
        // The "0\r\n" completes the held "SQsta" into SQsta0, which turns the stop feedback on.
        rig.Raw( "0\r\n" );
        rig.Expect( "sequence SEQUENCE_STOP_FB 1" );
    }

    [Fact]
    public void PlayStop()
    {
        using var rig = new Rig();
        rig.Do( "sequence SEQUENCE_PLAY_PB" );
        rig.Sent( "1SQpla\n" );
        rig.Do( "sequence SEQUENCE_STOP_PB" );
        rig.Sent( "1SQsto\n" );
        rig.Do( "sequence REFRESH_ALL" );
        // The test sends no replies here, and while refresh is in progress a play press draws a
        // message.
        rig.Expect( "sequence REFRESH_IN_PROGRESS_FB 1" );
        rig.Do( "sequence SEQUENCE_PLAY_PB" );
        rig.Expect( "sequence MESSAGE_TXT \"Module Sequence refresh in progress\"" );
    }

    [Fact]
    public void NextPrevious()
    {
        using var rig = new Rig();
        rig.Do( "sequence SEQUENCE_NEXT_CUE_PB" );
        rig.Sent( "1SQnxt\n" );
        // Next and previous each pulse their step feedback, first 1 and then 0.
        rig.Expect( "sequence SEQUENCE_NEXT_STEP_FB 1", "sequence SEQUENCE_NEXT_STEP_FB 0" );
        rig.Do( "sequence SEQUENCE_PREVIOUS_CUE_PB" );
        rig.Sent( "1SQpvs\n" );
        rig.Expect( "sequence SEQUENCE_PREVIOUS_STEP_FB 1", "sequence SEQUENCE_PREVIOUS_STEP_FB 0" );
    }

    [Fact]
    public void Trigger()
    {
        using var rig = new Rig();
        rig.Do( "sequence SEQUENCE_TRIGGER_PULL_PB" );
        // Pulling the trigger is refused until the device reports SQtgw1.
        rig.Expect( "sequence MESSAGE_TXT \"Sequence is not in waiting state\"" );
        rig.Reply( "SQtgw1" );
        rig.Expect( "sequence SEQUENCE_TRIGGER_WAITING_FB 1" );
        rig.Do( "sequence SEQUENCE_TRIGGER_PULL_PB" );
        rig.Sent( "1SQtgp\n" );
    }

    [Fact]
    public void Loop()
    {
        using var rig = new Rig();
        rig.Do( "sequence SEQUENCE_LOOP_ON_PB" );
        rig.Sent( "1SQloo\n" );
        rig.Do( "sequence SEQUENCE_LOOP_OFF_PB" );
        rig.Sent( "0SQloo\n" );
        // Before any loop reply, toggle sends 1; after SQloo1 it sends 0.
        rig.Do( "sequence SEQUENCE_LOOP_TOGGLE_PB" );
        rig.Sent( "1SQloo\n" );
        rig.Reply( "SQloo1" );
        rig.Expect( "sequence SEQUENCE_LOOP_ON_FB 1" );
        rig.Do( "sequence SEQUENCE_LOOP_TOGGLE_PB" );
        rig.Sent( "0SQloo\n" );
    }

    [Fact]
    public void Goto()
    {
        using var rig = new Rig();
        // Goto needs stop mode, so SQsta0 comes first. SQcsu2,5,1 marks stack 3 cue 6 as used,
        // which the goto below requires.
        rig.Reply( "SQsta0", "SQcsu2,5,1" );
        rig.Expect( "sequence SEQUENCE_STOP_FB 1", "sequence STACK3_CUE_USED_STATUS[6] 1" );
        rig.Do( "sequence STACK_INDEX 3", "sequence CUE_INDEX 6", "sequence SEQUENCE_GOTO_PB" );
        // Stack 3 and cue 6 go out 0-based as "2.5".
        rig.Sent( "\"2.5\"SQppl\n" );
        rig.Do( "sequence CUE_INDEX 7", "sequence SEQUENCE_GOTO_PB" );
        // Cue 7 of stack 3 was never reported used, so goto is refused.
        rig.Expect( "sequence MESSAGE_TXT \"Bad parameters - Cue or Stack not available\"" );
        rig.Do( "sequence STACK_INDEX 11" );
        rig.Expect( "sequence MESSAGE_TXT \"Bad stack parameter - 1 to 10 Only\"" );
        // The bad stack index still stands, so goto repeats the range message.
        rig.Do( "sequence SEQUENCE_GOTO_PB" );
        rig.Expect( "sequence MESSAGE_TXT \"Bad stack parameter - 1 to 10 Only\"" );
        rig.Reply( "SQsta2" );
        rig.Expect( "sequence SEQUENCE_PLAY_FB 1" );
        // Once the sequence is playing, goto is refused.
        rig.Do( "sequence SEQUENCE_GOTO_PB" );
        rig.Expect( "sequence MESSAGE_TXT \"Not available - only in Stop mode\"" );
    }

    [Fact]
    public void Select()
    {
        using var rig = new Rig();
        rig.Reply( "SQcsn2,\"Main\"" );
        rig.Expect( "sequence SEQUENCE_STACK_NAME[3] \"Main\"" );
        rig.Do( "sequence STACK_INDEX 3" );
        rig.Expect( "sequence STACK_INDEX_FB 3", "sequence INDEXED_STACK_NAME \"Main\"" );
        // An out-of-range stack clears the indexed name and resets the index feedback to 0; cues
        // allow 1 to 20.
        rig.Do( "sequence STACK_INDEX 12" );
        rig.Expect( "sequence INDEXED_STACK_NAME \"\"", "sequence MESSAGE_TXT \"Bad stack parameter - 1 to 10 Only\"", "sequence STACK_INDEX_FB 0" );
        rig.Do( "sequence CUE_INDEX 6" );
        rig.Expect( "sequence CUE_INDEX_FB 6" );
        rig.Do( "sequence CUE_INDEX 21" );
        rig.Expect( "sequence MESSAGE_TXT \"Bad cue parameter - 1 to 20 Only\"", "sequence CUE_INDEX_FB 0" );
    }
}
