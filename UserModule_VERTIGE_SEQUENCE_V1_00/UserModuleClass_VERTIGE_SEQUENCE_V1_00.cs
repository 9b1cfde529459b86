/*
 * Drives a sequence player over a serial link and turns its replies into control-system feedback.
 * The play, stop, step, trigger, loop and goto pushes are refused while REFRESH_IN_PROGRESS_FB is
 * high; otherwise they may write one command, ended by a line feed, to TO_VERTIGE. A refresh push
 * instead sends the status queries, ten stack-name queries and two hundred cue-status queries, in
 * bursts separated by short delays. Text arriving on the FROM_VERTIGE buffer raises a change event
 * that runs TRAITE_RX, which cuts off each CR LF terminated reply and sets the play, stop, loop,
 * trigger, position, stack-name and cue-used outputs. Stack names are cached in
 * MEM_SEQUENCE_STACK_NAME, so later position replies and stack index changes can show a name
 * without a new query. LogosSplusInitialize must create the signals and attach the handlers before
 * any event runs, and FunctionMain then seeds the two index feedbacks.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_VERTIGE_SEQUENCE_V1_00
{
    public class UserModuleClass_VERTIGE_SEQUENCE_V1_00 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Signal numbers used to register each signal in LogosSplusInitialize. Digital inputs
        /// count from 0 here. The other three groups also have their own numbering from 0: analog
        /// and serial inputs, digital outputs, and analog and serial outputs.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint SEQUENCE_PLAY_PB__DigitalInput__ = 1;
        const uint SEQUENCE_STOP_PB__DigitalInput__ = 2;
        const uint SEQUENCE_NEXT_CUE_PB__DigitalInput__ = 3;
        const uint SEQUENCE_PREVIOUS_CUE_PB__DigitalInput__ = 4;
        const uint SEQUENCE_TRIGGER_PULL_PB__DigitalInput__ = 5;
        const uint SEQUENCE_LOOP_ON_PB__DigitalInput__ = 6;
        const uint SEQUENCE_LOOP_OFF_PB__DigitalInput__ = 7;
        const uint SEQUENCE_LOOP_TOGGLE_PB__DigitalInput__ = 8;
        const uint SEQUENCE_GOTO_PB__DigitalInput__ = 9;
        /// <summary>
        /// The two analog inputs and the serial buffer share one numbering, so FROM_VERTIGE comes
        /// after STACK_INDEX and CUE_INDEX as number 2.
        /// </summary>
        const uint STACK_INDEX__AnalogSerialInput__ = 0;
        const uint CUE_INDEX__AnalogSerialInput__ = 1;
        const uint FROM_VERTIGE__AnalogSerialInput__ = 2;
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint SEQUENCE_PLAY_FB__DigitalOutput__ = 1;
        const uint SEQUENCE_STOP_FB__DigitalOutput__ = 2;
        const uint SEQUENCE_NEXT_STEP_FB__DigitalOutput__ = 3;
        const uint SEQUENCE_PREVIOUS_STEP_FB__DigitalOutput__ = 4;
        const uint SEQUENCE_TRIGGER_WAITING_FB__DigitalOutput__ = 5;
        const uint SEQUENCE_LOOP_ON_FB__DigitalOutput__ = 6;
        const uint SEQUENCE_LOOP_OFF_FB__DigitalOutput__ = 7;
        const uint SEQUENCE_GOTO_FB__DigitalOutput__ = 8;
        /// <summary>
        /// Each stack's cue-used block starts 20 numbers after the previous one, one output per
        /// cue. Stack 1 covers 9 to 28, stack 2 covers 29 to 48, and stack 10 covers 189 to 208
        /// (189 + 19).
        /// </summary>
        const uint STACK1_CUE_USED_STATUS__DigitalOutput__ = 9;
        const uint STACK2_CUE_USED_STATUS__DigitalOutput__ = 29;
        const uint STACK3_CUE_USED_STATUS__DigitalOutput__ = 49;
        const uint STACK4_CUE_USED_STATUS__DigitalOutput__ = 69;
        const uint STACK5_CUE_USED_STATUS__DigitalOutput__ = 89;
        const uint STACK6_CUE_USED_STATUS__DigitalOutput__ = 109;
        const uint STACK7_CUE_USED_STATUS__DigitalOutput__ = 129;
        const uint STACK8_CUE_USED_STATUS__DigitalOutput__ = 149;
        const uint STACK9_CUE_USED_STATUS__DigitalOutput__ = 169;
        const uint STACK10_CUE_USED_STATUS__DigitalOutput__ = 189;
        /// <summary>
        /// Analog and string outputs share this numbering, and SEQUENCE_STACK_NAME starts at 8, so
        /// its ten elements take numbers 8 to 17.
        /// </summary>
        const uint STACK_INDEX_FB__AnalogSerialOutput__ = 0;
        const uint CUE_INDEX_FB__AnalogSerialOutput__ = 1;
        const uint CURRENT_STACK_FB__AnalogSerialOutput__ = 2;
        const uint CURRENT_CUE_FB__AnalogSerialOutput__ = 3;
        const uint INDEXED_STACK_NAME__AnalogSerialOutput__ = 4;
        const uint CURRENT_STACK_NAME__AnalogSerialOutput__ = 5;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 6;
        const uint TO_VERTIGE__AnalogSerialOutput__ = 7;
        const uint SEQUENCE_STACK_NAME__AnalogSerialOutput__ = 8;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESH_ALL;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_PLAY_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_STOP_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_NEXT_CUE_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_PREVIOUS_CUE_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_TRIGGER_PULL_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_LOOP_ON_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_LOOP_OFF_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_LOOP_TOGGLE_PB;
        Crestron.Logos.SplusObjects.DigitalInput SEQUENCE_GOTO_PB;
        Crestron.Logos.SplusObjects.AnalogInput STACK_INDEX;
        Crestron.Logos.SplusObjects.AnalogInput CUE_INDEX;
        /// <summary>
        /// TRAITE_RX removes complete replies from this buffer and leaves any part reply in place
        /// until a later change brings its CR LF.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput FROM_VERTIGE;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_PLAY_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_STOP_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_NEXT_STEP_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_PREVIOUS_STEP_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_TRIGGER_WAITING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_LOOP_ON_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_LOOP_OFF_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SEQUENCE_GOTO_FB;
        /// <summary>
        /// Cue-used flags for stack 1, read with 1-based cue numbers 1 to 20. TRAITE_RX writes them
        /// from SQcsu replies, and the goto handler reads them to refuse cues that are not marked.
        /// The other nine arrays follow the same layout for stacks 2 to 10.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK1_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK2_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK3_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK4_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK5_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK6_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK7_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK8_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK9_CUE_USED_STATUS;
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> STACK10_CUE_USED_STATUS;
        Crestron.Logos.SplusObjects.AnalogOutput STACK_INDEX_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CUE_INDEX_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_STACK_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_CUE_FB;
        Crestron.Logos.SplusObjects.StringOutput INDEXED_STACK_NAME;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_STACK_NAME;
        Crestron.Logos.SplusObjects.StringOutput MESSAGE_TXT;
        /// <summary>
        /// Every command written here ends with Chr(10), a line feed, while the replies coming back
        /// are split on CR LF.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TO_VERTIGE;
        /// <summary>
        /// One name output per stack, 1-based, written only when an SQcsn reply is parsed.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.StringOutput> SEQUENCE_STACK_NAME;
        ushort MODULE_READY = 0;
        /// <summary>
        /// Set to 1 for the whole run of TRAITE_RX and back to 0 at its end.
        /// FROM_VERTIGE_OnChange_12 reads it so a change event arriving mid-parse does not start a
        /// second parse over the same buffer.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Scratch numbers reused by every reply branch of TRAITE_RX. Their meaning depends on the
        /// tag: a state code for SQsta, SQloo and SQtgw, the shifted stack and cue for SQppl and
        /// SQpst, or the raw stack and shifted cue for SQcsu.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        /// <summary>
        /// Holds one reply at a time, cut from the buffer with its CR LF still attached. Each
        /// branch removes text from its front as it reads fields, so after parsing only the last
        /// field remains.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives the text removed from the front of STRING_TO_PARSE. Because Remove up to "," or
        /// "." returns the field together with its separator, some branches read their number from
        /// TRASH.
        /// </summary>
        CrestronString TRASH;
        /// <summary>
        /// Refresh loop counters kept as fields: COUNT walks stack numbers 0 to 9 and COUNT2 walks
        /// cue numbers 0 to 19.
        /// </summary>
        ushort COUNT = 0;
        ushort COUNT2 = 0;
        ushort LAST_ASKED_SEQUENCE = 0;
        /// <summary>
        /// Stack-name cache with 11 entries, so the 1-based stack numbers 1 to 10 can index it
        /// directly. SQcsn replies fill it after adding 1 to the device's 0-based stack number.
        /// SQppl, SQpst and STACK_INDEX changes read it to show names without a new query.
        /// </summary>
        CrestronString [] MEM_SEQUENCE_STACK_NAME;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Parses every complete reply waiting in FROM_VERTIGE. Each reply is tested for the tags
        /// SQsta, SQloo, SQtgw, SQppl, SQpst, SQcsu and SQcsn in that order. Find searches the
        /// whole reply, so the first tag of that list found anywhere in it decides the branch, and
        /// only that branch runs. Each branch removes the tag and all text before it, then reads
        /// its fields from what is left. A reply with none of these tags is dropped without
        /// changing any output.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 114;
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 116;
            // Drain every complete reply in the buffer in one pass, so replies that arrive
            // together are all handled before the flag is cleared. A part reply is left for the
            // serial change that brings its end.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , FROM_VERTIGE , 1 ) )  ) ) 
                { 
                __context__.SourceCodeLine = 119;
                // Remove takes the text up to and including the first CR LF out of the buffer.
                // STRING_TO_PARSE therefore ends with CR LF, and anything received after it stays
                // buffered for the next pass of the loop.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\r\n" , FROM_VERTIGE , 1 )  ) ; 
                __context__.SourceCodeLine = 121;
                if ( Functions.TestForTrue  ( ( Functions.Find( "SQsta" , STRING_TO_PARSE , 1 ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 123;
                    // Removing the tag together with everything before it leaves only the state
                    // value and the CR LF for Atoi.
                    TRASH  .UpdateValue ( Functions.Remove ( "SQsta" , STRING_TO_PARSE , 1 )  ) ; 
                    __context__.SourceCodeLine = 124;
                    DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                    __context__.SourceCodeLine = 125;
                    // A state of 0 shows stop and clears play, and 2 shows play and clears stop.
                    // Any other value leaves both outputs as they were, so play and stop feedback
                    // stay opposite once either state has been reported.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 0 ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 127;
                        SEQUENCE_PLAY_FB  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 128;
                        SEQUENCE_STOP_FB  .Value = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 130;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 2 ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 132;
                            SEQUENCE_PLAY_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 133;
                            SEQUENCE_STOP_FB  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 136;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "SQloo" , STRING_TO_PARSE , 1 ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 138;
                        TRASH  .UpdateValue ( Functions.Remove ( "SQloo" , STRING_TO_PARSE , 1 )  ) ; 
                        __context__.SourceCodeLine = 139;
                        // A value of 1 sets loop on and clears loop off, 0 does the reverse, and
                        // any other value changes neither. SEQUENCE_LOOP_TOGGLE_PB_OnPush_8 relies
                        // on SEQUENCE_LOOP_ON_FB set here.
                        DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                        __context__.SourceCodeLine = 140;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 1 ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 142;
                            SEQUENCE_LOOP_ON_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 143;
                            SEQUENCE_LOOP_OFF_FB  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 145;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 0 ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 147;
                                SEQUENCE_LOOP_ON_FB  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 148;
                                SEQUENCE_LOOP_OFF_FB  .Value = (ushort) ( 1 ) ; 
                                } 
                            
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 151;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "SQtgw" , STRING_TO_PARSE , 1 ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 153;
                            TRASH  .UpdateValue ( Functions.Remove ( "SQtgw" , STRING_TO_PARSE , 1 )  ) ; 
                            __context__.SourceCodeLine = 154;
                            // The number is copied straight into the trigger-waiting output.
                            // SEQUENCE_TRIGGER_PULL_PB_OnPush_5 sends a trigger only while that
                            // output reads 1.
                            DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                            __context__.SourceCodeLine = 155;
                            SEQUENCE_TRIGGER_WAITING_FB  .Value = (ushort) ( DATA1 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 158;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "SQppl" , STRING_TO_PARSE , 1 ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 160;
                                TRASH  .UpdateValue ( Functions.Remove ( "SQppl" , STRING_TO_PARSE , 1 )  ) ; 
                                __context__.SourceCodeLine = 161;
                                // Remove up to "." puts the stack field, with its dot, into TRASH
                                // and leaves the cue field in STRING_TO_PARSE. Both fields are
                                // 0-based from the device and get 1 added. Example: if the text
                                // after the tag is 2.4, TRASH holds "2.", so DATA1 is 3 and DATA2
                                // is 5, and stack 3, cue 5 and MEM_SEQUENCE_STACK_NAME[3] are
                                // shown.
                                TRASH  .UpdateValue ( Functions.Remove ( "." , STRING_TO_PARSE , 1 )  ) ; 
                                __context__.SourceCodeLine = 162;
                                DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                __context__.SourceCodeLine = 163;
                                DATA2 = (ushort) ( (Functions.Atoi( STRING_TO_PARSE ) + 1) ) ; 
                                __context__.SourceCodeLine = 164;
                                CURRENT_STACK_FB  .Value = (ushort) ( DATA1 ) ; 
                                __context__.SourceCodeLine = 165;
                                CURRENT_CUE_FB  .Value = (ushort) ( DATA2 ) ; 
                                __context__.SourceCodeLine = 166;
                                // The name comes from the cache, so it matches the stack only once
                                // an SQcsn reply for that stack has been parsed, normally during a
                                // refresh.
                                CURRENT_STACK_NAME  .UpdateValue ( MEM_SEQUENCE_STACK_NAME [ DATA1 ]  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 168;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "SQpst" , STRING_TO_PARSE , 1 ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 170;
                                    TRASH  .UpdateValue ( Functions.Remove ( "SQpst" , STRING_TO_PARSE , 1 )  ) ; 
                                    __context__.SourceCodeLine = 171;
                                    // Same stack.cue layout and the same +1 shift as the SQppl
                                    // branch above.
                                    TRASH  .UpdateValue ( Functions.Remove ( "." , STRING_TO_PARSE , 1 )  ) ; 
                                    __context__.SourceCodeLine = 172;
                                    DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                    __context__.SourceCodeLine = 173;
                                    DATA2 = (ushort) ( (Functions.Atoi( STRING_TO_PARSE ) + 1) ) ; 
                                    __context__.SourceCodeLine = 174;
                                    CURRENT_CUE_FB  .Value = (ushort) ( DATA2 ) ; 
                                    __context__.SourceCodeLine = 175;
                                    // Cue feedback is always written, but the stack number and
                                    // name are rewritten only when the stack differs from the one
                                    // shown. A cue change inside the same stack therefore does not
                                    // resend the name string.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 != CURRENT_STACK_FB  .Value ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 177;
                                        CURRENT_STACK_FB  .Value = (ushort) ( DATA1 ) ; 
                                        __context__.SourceCodeLine = 178;
                                        CURRENT_STACK_NAME  .UpdateValue ( MEM_SEQUENCE_STACK_NAME [ DATA1 ]  ) ; 
                                        } 
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 181;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "SQcsu" , STRING_TO_PARSE , 1 ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 183;
                                        TRASH  .UpdateValue ( Functions.Remove ( "SQcsu" , STRING_TO_PARSE , 1 )  ) ; 
                                        __context__.SourceCodeLine = 184;
                                        // After the tag the fields are stack, cue and flag,
                                        // separated by commas. The first Remove returns the stack
                                        // field with its comma, and Atoi reads it without a shift,
                                        // so it stays 0-based.
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE , 1 )  ) ; 
                                        __context__.SourceCodeLine = 185;
                                        DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                                        __context__.SourceCodeLine = 186;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE , 1 )  ) ; 
                                        __context__.SourceCodeLine = 187;
                                        // The cue field is shifted by 1 to match the 1-based
                                        // output arrays. Example: text 3,7,1 after the tag gives
                                        // DATA1 3 and DATA2 8, and the remaining 1 is written to
                                        // STACK4_CUE_USED_STATUS[8].
                                        DATA2 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                        __context__.SourceCodeLine = 188;
                                        // The 0-based stack picks the array: 0 writes STACK1, up
                                        // to 9 writing STACK10. A stack number outside 0 to 9
                                        // matches no branch, and nothing is written.
                                        int STACK_NUMBER = (int)(DATA1);
                                        if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 0 ) ) )
                                            {
                                            __context__.SourceCodeLine = 190;
                                            STACK1_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 1 ) ) )
                                            {
                                            __context__.SourceCodeLine = 191;
                                            STACK2_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 2 ) ) )
                                            {
                                            __context__.SourceCodeLine = 192;
                                            STACK3_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 3 ) ) )
                                            {
                                            __context__.SourceCodeLine = 193;
                                            STACK4_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 4 ) ) )
                                            {
                                            __context__.SourceCodeLine = 194;
                                            STACK5_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 5 ) ) )
                                            {
                                            __context__.SourceCodeLine = 195;
                                            STACK6_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 6 ) ) )
                                            {
                                            __context__.SourceCodeLine = 196;
                                            STACK7_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 7 ) ) )
                                            {
                                            __context__.SourceCodeLine = 197;
                                            STACK8_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 8 ) ) )
                                            {
                                            __context__.SourceCodeLine = 198;
                                            STACK9_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        else if ( Functions.TestForTrue( Functions.BoolToInt( STACK_NUMBER == 9 ) ) )
                                            {
                                            __context__.SourceCodeLine = 199;
                                            STACK10_CUE_USED_STATUS [ DATA2 ] .Value = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                            }
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 202;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "SQcsn" , STRING_TO_PARSE , 1 ) )  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 204;
                                            TRASH  .UpdateValue ( Functions.Remove ( "SQcsn" , STRING_TO_PARSE , 1 )  ) ; 
                                            __context__.SourceCodeLine = 205;
                                            // After the tag the layout is stack number, comma,
                                            // then the name in double quotes, then CR LF. The
                                            // stack number gets 1 added, so stack 0 fills entry 1.
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE , 1 )  ) ; 
                                            __context__.SourceCodeLine = 206;
                                            DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                            __context__.SourceCodeLine = 207;
                                            // Drops everything up to and including the opening
                                            // quote, leaving the name, the closing quote and CR
                                            // LF.
                                            TRASH  .UpdateValue ( Functions.Remove ( "\"" , STRING_TO_PARSE , 1 )  ) ; 
                                            __context__.SourceCodeLine = 208;
                                            // Remove with a count takes the first Length minus 3
                                            // characters, which drops the closing quote and the CR
                                            // LF. Example: if the text left is Intro" followed by
                                            // CR LF, that is 8 characters, so 5 are kept and the
                                            // name is Intro. For an empty name only the quote and
                                            // CR LF remain, and 0 characters are kept.
                                            MEM_SEQUENCE_STACK_NAME [ DATA1 ]  .UpdateValue ( Functions.Remove ( (Functions.Length( STRING_TO_PARSE ) - 3) , STRING_TO_PARSE )  ) ; 
                                            __context__.SourceCodeLine = 209;
                                            // A blank name is replaced by the word Empty, so both
                                            // the cache and the SEQUENCE_STACK_NAME output show
                                            // text for every stack that replied.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( MEM_SEQUENCE_STACK_NAME[ DATA1 ] ) > 0 ) )  ) ) 
                                                {
                                                __context__.SourceCodeLine = 210;
                                                SEQUENCE_STACK_NAME [ DATA1 ]  .UpdateValue ( MEM_SEQUENCE_STACK_NAME [ DATA1 ]  ) ; 
                                                }
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 213;
                                                MEM_SEQUENCE_STACK_NAME [ DATA1 ]  .UpdateValue ( "Empty"  ) ; 
                                                __context__.SourceCodeLine = 214;
                                                SEQUENCE_STACK_NAME [ DATA1 ]  .UpdateValue ( MEM_SEQUENCE_STACK_NAME [ DATA1 ]  ) ; 
                                                } 
                                            
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 116;
                } 
            
            __context__.SourceCodeLine = 218;
            // Cleared only once no complete reply is left, so a change event that comes in while
            // parsing sees the flag set and leaves the data to this loop.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Not gated by REFRESH_IN_PROGRESS_FB; it raises that flag itself so the other pushes are
        /// refused while queries are being sent. The handler only sends queries, and the replies
        /// are parsed by later FROM_VERTIGE_OnChange_12 events. The flag therefore drops after the
        /// last send plus a short delay, without waiting for every reply to be parsed.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 227;
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 228;
                MESSAGE_TXT  .UpdateValue ( "Module Sequence initializing"  ) ; 
                __context__.SourceCodeLine = 230;
                // One string carries four queries, each ended by a line feed: status, trigger
                // waiting, loop and position. Unlike the commands sent by the push handlers, they
                // have no value digit in front of the tag.
                TO_VERTIGE  .UpdateValue ( "SQsta" + Functions.Chr (  (int) ( 10 ) ) + "SQtgw" + Functions.Chr (  (int) ( 10 ) ) + "SQloo" + Functions.Chr (  (int) ( 10 ) ) + "SQpst" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                __context__.SourceCodeLine = 231;
                // Delay counts in hundredths of a second, so each Delay(1) pauses about 10 ms
                // between bursts of queries.
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 233;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)9; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // COUNT runs from 0 to 9; the range test ends the loop when the += step brings
                // COUNT to 10.
                for ( COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (COUNT  >= __FN_FORSTART_VAL__1) && (COUNT  <= __FN_FOREND_VAL__1) ) : ( (COUNT  <= __FN_FORSTART_VAL__1) && (COUNT  >= __FN_FOREND_VAL__1) ) ; COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 235;
                    // Example: COUNT 3 sends 3,SQcsn with a line feed, and the SQcsn reply for
                    // stack 3 fills MEM_SEQUENCE_STACK_NAME[4] and SEQUENCE_STACK_NAME[4].
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA (  (int) ( COUNT  ) ) + ",SQcsn" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    __context__.SourceCodeLine = 236;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 233;
                    } 
                
                __context__.SourceCodeLine = 238;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 0 ) ;
                ushort __FN_FOREND_VAL__2 = (ushort)9; 
                int __FN_FORSTEP_VAL__2 = (int)1; 
                // The outer loop walks the 10 stacks and the inner loop the 20 cues of each. All
                // 20 queries of one stack go out back to back, then one 10 ms delay follows, so
                // 200 cue-status queries are sent in 10 bursts.
                for ( COUNT  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (COUNT  >= __FN_FORSTART_VAL__2) && (COUNT  <= __FN_FOREND_VAL__2) ) : ( (COUNT  <= __FN_FORSTART_VAL__2) && (COUNT  >= __FN_FOREND_VAL__2) ) ; COUNT  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 240;
                    ushort __FN_FORSTART_VAL__3 = (ushort) ( 0 ) ;
                    ushort __FN_FOREND_VAL__3 = (ushort)19; 
                    int __FN_FORSTEP_VAL__3 = (int)1; 
                    for ( COUNT2  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (COUNT2  >= __FN_FORSTART_VAL__3) && (COUNT2  <= __FN_FOREND_VAL__3) ) : ( (COUNT2  <= __FN_FORSTART_VAL__3) && (COUNT2  >= __FN_FOREND_VAL__3) ) ; COUNT2  += (ushort)__FN_FORSTEP_VAL__3) 
                        { 
                        __context__.SourceCodeLine = 242;
                        // Example: COUNT 2 and COUNT2 15 send 2,15,SQcsu, and the reply sets
                        // STACK3_CUE_USED_STATUS[16], because TRAITE_RX adds 1 to the cue and maps
                        // stack 2 to the third array.
                        TO_VERTIGE  .UpdateValue ( Functions.ItoA (  (int) ( COUNT  ) ) + "," + Functions.ItoA (  (int) ( COUNT2  ) ) + ",SQcsu" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                        __context__.SourceCodeLine = 240;
                        } 
                    
                    __context__.SourceCodeLine = 244;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 238;
                    } 
                
                __context__.SourceCodeLine = 247;
                // Waits about 100 ms after the last cue burst before reporting the refresh as
                // finished.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 248;
                MESSAGE_TXT  .UpdateValue ( "Module Sequence initialized"  ) ; 
                __context__.SourceCodeLine = 249;
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 1SQpla when no refresh is running, and otherwise only shows a message. No play or stop
    /// feedback is set here; those outputs change only when TRAITE_RX parses an SQsta reply.
    /// </summary>
    object SEQUENCE_PLAY_PB_OnPush_1 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 254;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 255;
                    TO_VERTIGE  .UpdateValue ( "1SQpla" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 257;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same pattern as the play push, sending 1SQsto. The stop feedback used by the goto push still
    /// changes only through a parsed SQsta reply.
    /// </summary>
    object SEQUENCE_STOP_PB_OnPush_2 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 261;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 262;
                    TO_VERTIGE  .UpdateValue ( "1SQsto" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 264;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 1SQnxt and pulses SEQUENCE_NEXT_STEP_FB for 5 hundredths of a second (about 50 ms).
    /// The pulse is raised when the command is sent, not when any reply arrives.
    /// </summary>
    object SEQUENCE_NEXT_CUE_PB_OnPush_3 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 268;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 270;
                    TO_VERTIGE  .UpdateValue ( "1SQnxt" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    __context__.SourceCodeLine = 271;
                    Functions.Pulse (  (int) ( 5 ) , SEQUENCE_NEXT_STEP_FB ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 274;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Mirror of the next-cue push: it sends 1SQpvs and pulses SEQUENCE_PREVIOUS_STEP_FB for about
    /// 50 ms on sending.
    /// </summary>
    object SEQUENCE_PREVIOUS_CUE_PB_OnPush_4 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 278;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 280;
                    TO_VERTIGE  .UpdateValue ( "1SQpvs" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    __context__.SourceCodeLine = 281;
                    Functions.Pulse (  (int) ( 5 ) , SEQUENCE_PREVIOUS_STEP_FB ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 284;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Two checks apply: no refresh running, and a trigger reported as waiting.
    /// SEQUENCE_TRIGGER_WAITING_FB is written only from SQtgw replies, so until one has been parsed
    /// every push shows the not-waiting message.
    /// </summary>
    object SEQUENCE_TRIGGER_PULL_PB_OnPush_5 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 288;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 290;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEQUENCE_TRIGGER_WAITING_FB  .Value == 1 ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 291;
                        TO_VERTIGE  .UpdateValue ( "1SQtgp" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 293;
                        MESSAGE_TXT  .UpdateValue ( "Sequence is not in waiting state"  ) ; 
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 296;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 1SQloo to turn looping on. The loop feedback outputs wait for an SQloo reply to be
    /// parsed.
    /// </summary>
    object SEQUENCE_LOOP_ON_PB_OnPush_6 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 300;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 301;
                    TO_VERTIGE  .UpdateValue ( "1SQloo" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 303;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 0SQloo to turn looping off; the feedback again follows only a parsed SQloo reply.
    /// </summary>
    object SEQUENCE_LOOP_OFF_PB_OnPush_7 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 307;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 308;
                    TO_VERTIGE  .UpdateValue ( "0SQloo" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 310;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The direction comes from the last reported loop-on feedback rather than any local state.
    /// When that output is 0, including before any SQloo reply has been parsed, the push sends loop
    /// on.
    /// </summary>
    object SEQUENCE_LOOP_TOGGLE_PB_OnPush_8 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 314;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 316;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEQUENCE_LOOP_ON_FB  .Value == 1 ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 317;
                        TO_VERTIGE  .UpdateValue ( "0SQloo" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 319;
                        TO_VERTIGE  .UpdateValue ( "1SQloo" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 322;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Checks run in order: no refresh, stopped, stack 1 to 10, then cue 1 to 20 and marked used.
    /// The first failing check decides which message is shown. On success the position is sent with
    /// both numbers made 0-based and wrapped in quotes. Example: STACK_INDEX 3 and CUE_INDEX 5 send
    /// "2.4"SQppl followed by a line feed.
    /// </summary>
    object SEQUENCE_GOTO_PB_OnPush_9 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                // Holds the used flag of the chosen cue. It starts at 0, so any path that reads no
                // flag leaves the jump refused.
                ushort VAL = 0;
                
                
                __context__.SourceCodeLine = 330;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 332;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SEQUENCE_STOP_FB  .Value == 1 ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 334;
                        // Reads the STACK_INDEX input directly rather than STACK_INDEX_FB, so the
                        // range is checked again here even though the change handler already
                        // checks it.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( STACK_INDEX  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( STACK_INDEX  .UshortValue < 11 ) )) )  ) ) 
                            {
                            __context__.SourceCodeLine = 336;
                            // Converts to the 0-based stack that selects the array: 0 reads STACK1
                            // and 9 reads STACK10.
                            int SELECTED_STACK = (int)(STACK_INDEX  .UshortValue - 1);
                            // A cue outside 1 to 20 has no status entry, so VAL stays 0 and the
                            // jump is refused as not available.
                            if ( Functions.TestForTrue( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( CUE_INDEX  .UshortValue < 1 ) ) || Functions.TestForTrue( Functions.BoolToInt( CUE_INDEX  .UshortValue > 20 ) ) ) ) )
                                {
                                VAL = (ushort) ( 0 );
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 0 ) ) )
                                {
                                __context__.SourceCodeLine = 338;
                                VAL = (ushort) ( STACK1_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 1 ) ) )
                                {
                                __context__.SourceCodeLine = 339;
                                VAL = (ushort) ( STACK2_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 2 ) ) )
                                {
                                __context__.SourceCodeLine = 340;
                                VAL = (ushort) ( STACK3_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 3 ) ) )
                                {
                                __context__.SourceCodeLine = 341;
                                VAL = (ushort) ( STACK4_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 4 ) ) )
                                {
                                __context__.SourceCodeLine = 342;
                                VAL = (ushort) ( STACK5_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 5 ) ) )
                                {
                                __context__.SourceCodeLine = 343;
                                VAL = (ushort) ( STACK6_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 6 ) ) )
                                {
                                __context__.SourceCodeLine = 344;
                                VAL = (ushort) ( STACK7_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 7 ) ) )
                                {
                                __context__.SourceCodeLine = 345;
                                VAL = (ushort) ( STACK8_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 8 ) ) )
                                {
                                __context__.SourceCodeLine = 346;
                                VAL = (ushort) ( STACK9_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            else if ( Functions.TestForTrue( Functions.BoolToInt( SELECTED_STACK == 9 ) ) )
                                {
                                __context__.SourceCodeLine = 347;
                                VAL = (ushort) ( STACK10_CUE_USED_STATUS[ CUE_INDEX  .UshortValue ].Value);
                                }
                            
                            __context__.SourceCodeLine = 349;
                            // Only a flag of exactly 1 allows the jump. These flags are written
                            // only by parsed SQcsu replies, so a cue is refused until such a reply
                            // has marked it used.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VAL == 1 ) )  ) ) 
                                {
                                __context__.SourceCodeLine = 350;
                                TO_VERTIGE  .UpdateValue ( "\"" + Functions.ItoA (  (int) ( (STACK_INDEX  .UshortValue - 1) ) ) + "." + Functions.ItoA (  (int) ( (CUE_INDEX  .UshortValue - 1) ) ) + "\"" + "SQppl" + Functions.Chr (  (int) ( 10 ) ) + ""  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 352;
                                MESSAGE_TXT  .UpdateValue ( "Bad parameters - Cue or Stack not available"  ) ; 
                                }
                            
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 355;
                            MESSAGE_TXT  .UpdateValue ( "Bad stack parameter - 1 to 10 Only"  ) ; 
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 358;
                        MESSAGE_TXT  .UpdateValue ( "Not available - only in Stop mode"  ) ; 
                        }
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 361;
                    MESSAGE_TXT  .UpdateValue ( "Module Sequence refresh in progress"  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The feedback first mirrors the raw value, then is forced to 0 when the value is outside 1 to
    /// 10. Example: 5 shows 5 and MEM_SEQUENCE_STACK_NAME[5], while 12 shows 0, clears the indexed
    /// name and sets the error message.
    /// </summary>
    object STACK_INDEX_OnChange_10 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 367;
                STACK_INDEX_FB  .Value = (ushort) ( STACK_INDEX  .UshortValue ) ; 
                __context__.SourceCodeLine = 368;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( STACK_INDEX  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( STACK_INDEX  .UshortValue < 11 ) )) )  ) ) 
                    {
                    __context__.SourceCodeLine = 369;
                    INDEXED_STACK_NAME  .UpdateValue ( MEM_SEQUENCE_STACK_NAME [ STACK_INDEX  .UshortValue ]  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 372;
                    INDEXED_STACK_NAME  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 373;
                    MESSAGE_TXT  .UpdateValue ( "Bad stack parameter - 1 to 10 Only"  ) ; 
                    __context__.SourceCodeLine = 374;
                    STACK_INDEX_FB  .Value = (ushort) ( 0 ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Unlike the stack handler, the feedback is written only for values 1 to 20. Example: 21
    /// leaves the message and a feedback of 0. The goto push reads CUE_INDEX itself, so this
    /// feedback does not gate it.
    /// </summary>
    object CUE_INDEX_OnChange_11 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 379;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( CUE_INDEX  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( CUE_INDEX  .UshortValue < 21 ) )) )  ) ) 
                    {
                    __context__.SourceCodeLine = 380;
                    CUE_INDEX_FB  .Value = (ushort) ( CUE_INDEX  .UshortValue ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 383;
                    MESSAGE_TXT  .UpdateValue ( "Bad cue parameter - 1 to 20 Only"  ) ; 
                    __context__.SourceCodeLine = 384;
                    CUE_INDEX_FB  .Value = (ushort) ( 0 ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Runs on every change of the buffer input, which may deliver only part of a reply. TRAITE_RX
    /// takes only text ended by CR LF.
    /// </summary>
    object FROM_VERTIGE_OnChange_12 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs __eventArgs__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__eventArgs__);
                ; 
                __context__.SourceCodeLine = 390;
                // Parsing starts only when no parse is running; a running parse already loops
                // while a complete reply is left, so these bytes are not lost.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 391;
                    TRAITE_RX (  __context__  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Seeds both index feedbacks from the inputs at startup without the range checks of the change
    /// handlers. Example: a STACK_INDEX of 15 at start shows 15 until the next change. The name
    /// outputs are not set here.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 400;
            STACK_INDEX_FB  .Value = (ushort) ( STACK_INDEX  .UshortValue ) ; 
            __context__.SourceCodeLine = 401;
            CUE_INDEX_FB  .Value = (ushort) ( CUE_INDEX  .UshortValue ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Builds the working strings, creates each signal under its number and registers it in its
    /// group's list, then attaches the event handlers. The handlers are attached only after every
    /// signal they touch exists.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // ASCII working buffers of 300 characters each, used for one reply and its removed fields.
        STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
        TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
        // Eleven cache entries of up to 255 characters each, so stack numbers 1 to 10 index them
        // directly.
        MEM_SEQUENCE_STACK_NAME  = new CrestronString[ 11 ];
        for( uint i = 0; i < 11; i++ )
            MEM_SEQUENCE_STACK_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        
        REFRESH_ALL = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_ALL__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
        
        SEQUENCE_PLAY_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_PLAY_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_PLAY_PB__DigitalInput__, SEQUENCE_PLAY_PB );
        
        SEQUENCE_STOP_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_STOP_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_STOP_PB__DigitalInput__, SEQUENCE_STOP_PB );
        
        SEQUENCE_NEXT_CUE_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_NEXT_CUE_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_NEXT_CUE_PB__DigitalInput__, SEQUENCE_NEXT_CUE_PB );
        
        SEQUENCE_PREVIOUS_CUE_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_PREVIOUS_CUE_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_PREVIOUS_CUE_PB__DigitalInput__, SEQUENCE_PREVIOUS_CUE_PB );
        
        SEQUENCE_TRIGGER_PULL_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_TRIGGER_PULL_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_TRIGGER_PULL_PB__DigitalInput__, SEQUENCE_TRIGGER_PULL_PB );
        
        SEQUENCE_LOOP_ON_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_LOOP_ON_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_LOOP_ON_PB__DigitalInput__, SEQUENCE_LOOP_ON_PB );
        
        SEQUENCE_LOOP_OFF_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_LOOP_OFF_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_LOOP_OFF_PB__DigitalInput__, SEQUENCE_LOOP_OFF_PB );
        
        SEQUENCE_LOOP_TOGGLE_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_LOOP_TOGGLE_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_LOOP_TOGGLE_PB__DigitalInput__, SEQUENCE_LOOP_TOGGLE_PB );
        
        SEQUENCE_GOTO_PB = new Crestron.Logos.SplusObjects.DigitalInput( SEQUENCE_GOTO_PB__DigitalInput__, this );
        m_DigitalInputList.Add( SEQUENCE_GOTO_PB__DigitalInput__, SEQUENCE_GOTO_PB );
        
        REFRESH_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
        
        SEQUENCE_PLAY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_PLAY_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_PLAY_FB__DigitalOutput__, SEQUENCE_PLAY_FB );
        
        SEQUENCE_STOP_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_STOP_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_STOP_FB__DigitalOutput__, SEQUENCE_STOP_FB );
        
        SEQUENCE_NEXT_STEP_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_NEXT_STEP_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_NEXT_STEP_FB__DigitalOutput__, SEQUENCE_NEXT_STEP_FB );
        
        SEQUENCE_PREVIOUS_STEP_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_PREVIOUS_STEP_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_PREVIOUS_STEP_FB__DigitalOutput__, SEQUENCE_PREVIOUS_STEP_FB );
        
        SEQUENCE_TRIGGER_WAITING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_TRIGGER_WAITING_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_TRIGGER_WAITING_FB__DigitalOutput__, SEQUENCE_TRIGGER_WAITING_FB );
        
        SEQUENCE_LOOP_ON_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_LOOP_ON_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_LOOP_ON_FB__DigitalOutput__, SEQUENCE_LOOP_ON_FB );
        
        SEQUENCE_LOOP_OFF_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_LOOP_OFF_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_LOOP_OFF_FB__DigitalOutput__, SEQUENCE_LOOP_OFF_FB );
        
        SEQUENCE_GOTO_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SEQUENCE_GOTO_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SEQUENCE_GOTO_FB__DigitalOutput__, SEQUENCE_GOTO_FB );
        
        // InOutArray elements are 1-based: element i+1 gets signal number base+i. For stack 2 this
        // makes element 1 output 29 and element 20 output 48. The same pattern repeats for the
        // other nine stacks.
        STACK1_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK1_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK1_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK1_CUE_USED_STATUS__DigitalOutput__ + i, STACK1_CUE_USED_STATUS[i+1] );
        }
        
        STACK2_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK2_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK2_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK2_CUE_USED_STATUS__DigitalOutput__ + i, STACK2_CUE_USED_STATUS[i+1] );
        }
        
        STACK3_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK3_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK3_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK3_CUE_USED_STATUS__DigitalOutput__ + i, STACK3_CUE_USED_STATUS[i+1] );
        }
        
        STACK4_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK4_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK4_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK4_CUE_USED_STATUS__DigitalOutput__ + i, STACK4_CUE_USED_STATUS[i+1] );
        }
        
        STACK5_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK5_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK5_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK5_CUE_USED_STATUS__DigitalOutput__ + i, STACK5_CUE_USED_STATUS[i+1] );
        }
        
        STACK6_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK6_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK6_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK6_CUE_USED_STATUS__DigitalOutput__ + i, STACK6_CUE_USED_STATUS[i+1] );
        }
        
        STACK7_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK7_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK7_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK7_CUE_USED_STATUS__DigitalOutput__ + i, STACK7_CUE_USED_STATUS[i+1] );
        }
        
        STACK8_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK8_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK8_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK8_CUE_USED_STATUS__DigitalOutput__ + i, STACK8_CUE_USED_STATUS[i+1] );
        }
        
        STACK9_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK9_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK9_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK9_CUE_USED_STATUS__DigitalOutput__ + i, STACK9_CUE_USED_STATUS[i+1] );
        }
        
        STACK10_CUE_USED_STATUS = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            STACK10_CUE_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( STACK10_CUE_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( STACK10_CUE_USED_STATUS__DigitalOutput__ + i, STACK10_CUE_USED_STATUS[i+1] );
        }
        
        STACK_INDEX = new Crestron.Logos.SplusObjects.AnalogInput( STACK_INDEX__AnalogSerialInput__, this );
        m_AnalogInputList.Add( STACK_INDEX__AnalogSerialInput__, STACK_INDEX );
        
        CUE_INDEX = new Crestron.Logos.SplusObjects.AnalogInput( CUE_INDEX__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CUE_INDEX__AnalogSerialInput__, CUE_INDEX );
        
        STACK_INDEX_FB = new Crestron.Logos.SplusObjects.AnalogOutput( STACK_INDEX_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( STACK_INDEX_FB__AnalogSerialOutput__, STACK_INDEX_FB );
        
        CUE_INDEX_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CUE_INDEX_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CUE_INDEX_FB__AnalogSerialOutput__, CUE_INDEX_FB );
        
        CURRENT_STACK_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_STACK_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CURRENT_STACK_FB__AnalogSerialOutput__, CURRENT_STACK_FB );
        
        CURRENT_CUE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_CUE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CURRENT_CUE_FB__AnalogSerialOutput__, CURRENT_CUE_FB );
        
        INDEXED_STACK_NAME = new Crestron.Logos.SplusObjects.StringOutput( INDEXED_STACK_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( INDEXED_STACK_NAME__AnalogSerialOutput__, INDEXED_STACK_NAME );
        
        CURRENT_STACK_NAME = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_STACK_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CURRENT_STACK_NAME__AnalogSerialOutput__, CURRENT_STACK_NAME );
        
        MESSAGE_TXT = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE_TXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__, MESSAGE_TXT );
        
        TO_VERTIGE = new Crestron.Logos.SplusObjects.StringOutput( TO_VERTIGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TO_VERTIGE__AnalogSerialOutput__, TO_VERTIGE );
        
        // Ten name outputs numbered 8 to 17; element n has signal number 7 + n.
        SEQUENCE_STACK_NAME = new InOutArray<StringOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            SEQUENCE_STACK_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SEQUENCE_STACK_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SEQUENCE_STACK_NAME__AnalogSerialOutput__ + i, SEQUENCE_STACK_NAME[i+1] );
        }
        
        // The incoming buffer holds up to 5000 characters until TRAITE_RX removes complete replies
        // from it.
        FROM_VERTIGE = new Crestron.Logos.SplusObjects.BufferInput( FROM_VERTIGE__AnalogSerialInput__, 5000, this );
        m_StringInputList.Add( FROM_VERTIGE__AnalogSerialInput__, FROM_VERTIGE );
        
        
        // Pushes are attached to OnDigitalPush, the two index inputs to OnAnalogChange and the
        // reply buffer to OnSerialChange.
        REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
        SEQUENCE_PLAY_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_PLAY_PB_OnPush_1, false ) );
        SEQUENCE_STOP_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_STOP_PB_OnPush_2, false ) );
        SEQUENCE_NEXT_CUE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_NEXT_CUE_PB_OnPush_3, false ) );
        SEQUENCE_PREVIOUS_CUE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_PREVIOUS_CUE_PB_OnPush_4, false ) );
        SEQUENCE_TRIGGER_PULL_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_TRIGGER_PULL_PB_OnPush_5, false ) );
        SEQUENCE_LOOP_ON_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_LOOP_ON_PB_OnPush_6, false ) );
        SEQUENCE_LOOP_OFF_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_LOOP_OFF_PB_OnPush_7, false ) );
        SEQUENCE_LOOP_TOGGLE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_LOOP_TOGGLE_PB_OnPush_8, false ) );
        SEQUENCE_GOTO_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEQUENCE_GOTO_PB_OnPush_9, false ) );
        STACK_INDEX.OnAnalogChange.Add( new InputChangeHandlerWrapper( STACK_INDEX_OnChange_10, false ) );
        CUE_INDEX.OnAnalogChange.Add( new InputChangeHandlerWrapper( CUE_INDEX_OnChange_11, false ) );
        FROM_VERTIGE.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_VERTIGE_OnChange_12, false ) );
        // The NVRAM structure declares no fields, so the cached names and flags are kept only in
        // ordinary fields and outputs.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Only passes the instance name, reference and encoding to the base class; all signal setup
    /// happens in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_VERTIGE_SEQUENCE_V1_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, an integer rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Declares no fields, so nothing of the module's state is placed in this structure.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so Reset, Set and Wait report success as 1 and failure as 0 instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
    
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ){ return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex the same way, with WaitForMutex reporting 1 or 0 instead of a bool.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
    
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
