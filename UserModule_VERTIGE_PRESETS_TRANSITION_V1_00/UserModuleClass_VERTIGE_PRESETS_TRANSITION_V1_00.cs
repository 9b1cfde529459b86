/*
 * Connects control-system signals to a text protocol carried on TO_VERTIGE and FROM_VERTIGE, so
 * that presets 1 to 100 can be loaded into main or preview and transition screens 1 to 30 can be
 * taken. The input handlers first check REFRESH_IN_PROGRESS_FB and then check each index against
 * the used-status outputs. They then write comma-separated commands that end in a line feed, and
 * they turn one-based indexes into zero-based ones. Replies build up in the FROM_VERTIGE buffer.
 * FROM_VERTIGE_OnChange passes them to TRAITE_RX, which splits them on CR LF, picks each reply's
 * kind by a five-letter key, and writes used states, names, filter and take states and
 * loaded-preset numbers back out, adding one to each index. REFRESH_ALL queries every preset and
 * screen in turn, with short pauses between writes. LogosSplusInitialize must run before any of
 * this, because it builds every signal and string and attaches each handler.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_VERTIGE_PRESETS_TRANSITION_V1_00
{
    /// <summary>
    /// One instance holds all signal objects and all parse state as instance fields. Every handler
    /// and TRAITE_RX therefore share the same DATA1, DATA2, STRING_TO_PARSE, TRASH and loop
    /// counters, and these keep their values from one event to the next.
    /// </summary>
    public class UserModuleClass_VERTIGE_PRESETS_TRANSITION_V1_00 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each signal kind is numbered from 0 on its own: digital inputs, analog and serial inputs
        /// (one shared numbering), digital outputs, and analog and serial outputs (one shared
        /// numbering). An array constant gives the number of its first element. The following
        /// elements take the next numbers in LogosSplusInitialize, so the next constant has to
        /// start past the end of the array.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint PRESET_DESTINATION_PREVIEW_PB__DigitalInput__ = 1;
        const uint PRESET_DESTINATION_MAIN_PB__DigitalInput__ = 2;
        const uint LOAD_PRESET_INDEXED_TO_DESTINATION_PB__DigitalInput__ = 3;
        const uint TRANSITION_TAKE_PB__DigitalInput__ = 4;
        const uint TRANSITION_TAKE_ALL_PB__DigitalInput__ = 5;
        const uint INDEXED_TRANSITION_SCREEN_TAKE_PB__DigitalInput__ = 6;
        /// <summary>
        /// TRANSITION_SCREEN_TAKE is a 30-wide array, so it covers digital inputs 7 through 36.
        /// </summary>
        const uint TRANSITION_SCREEN_TAKE__DigitalInput__ = 7;
        const uint LOAD_PRESET_TO_MAIN__AnalogSerialInput__ = 0;
        const uint LOAD_PRESET_TO_PREVIEW__AnalogSerialInput__ = 1;
        const uint PRESET_INDEX_SET__AnalogSerialInput__ = 2;
        const uint TRANSITION_SCREEN_TAKE_INDEX__AnalogSerialInput__ = 3;
        /// <summary>
        /// FROM_VERTIGE is the one serial input. It follows the four analog inputs in the shared
        /// analog and serial numbering.
        /// </summary>
        const uint FROM_VERTIGE__AnalogSerialInput__ = 4;
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint PRESET_DESTINATION_PREVIEW_FB__DigitalOutput__ = 1;
        const uint PRESET_DESTINATION_MAIN_FB__DigitalOutput__ = 2;
        const uint TRANSITION_SCREEN_TAKE_FB__DigitalOutput__ = 3;
        /// <summary>
        /// PRESET_USED_STATUS holds 100 outputs, numbered 4 through 103. That is why the next array
        /// starts at 104.
        /// </summary>
        const uint PRESET_USED_STATUS__DigitalOutput__ = 4;
        /// <summary>
        /// TRANSITION_SCREEN_USED_STATUS covers 104 to 133, TRANSITION_SCREEN_FILTER covers 134 to
        /// 163, and TRANSITION_SCREEN_TAKE_STATUS covers 164 to 193, each 30 wide.
        /// </summary>
        const uint TRANSITION_SCREEN_USED_STATUS__DigitalOutput__ = 104;
        const uint TRANSITION_SCREEN_FILTER__DigitalOutput__ = 134;
        const uint TRANSITION_SCREEN_TAKE_STATUS__DigitalOutput__ = 164;
        const uint LOADED_PRESET_TO_MAIN__AnalogSerialOutput__ = 0;
        const uint LOADED_PRESET_TO_PREVIEW__AnalogSerialOutput__ = 1;
        const uint PRESET_INDEX_VALUE__AnalogSerialOutput__ = 2;
        const uint TRANSITION_SCREEN_TAKE_INDEX_FB__AnalogSerialOutput__ = 3;
        const uint INDEXED_TRANSITION_SCREEN_TAKE_NAME__AnalogSerialOutput__ = 4;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 5;
        const uint TO_VERTIGE__AnalogSerialOutput__ = 6;
        /// <summary>
        /// PRESET_NAME takes string outputs 7 through 106 for its 100 entries, so
        /// TRANSITION_SCREEN_NAME begins at 107 and runs to 136.
        /// </summary>
        const uint PRESET_NAME__AnalogSerialOutput__ = 7;
        const uint TRANSITION_SCREEN_NAME__AnalogSerialOutput__ = 107;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESH_ALL;
        Crestron.Logos.SplusObjects.DigitalInput PRESET_DESTINATION_PREVIEW_PB;
        Crestron.Logos.SplusObjects.DigitalInput PRESET_DESTINATION_MAIN_PB;
        Crestron.Logos.SplusObjects.DigitalInput LOAD_PRESET_INDEXED_TO_DESTINATION_PB;
        Crestron.Logos.SplusObjects.DigitalInput TRANSITION_TAKE_PB;
        Crestron.Logos.SplusObjects.DigitalInput TRANSITION_TAKE_ALL_PB;
        Crestron.Logos.SplusObjects.DigitalInput INDEXED_TRANSITION_SCREEN_TAKE_PB;
        /// <summary>
        /// The array is one-based from 1 to 30. TRANSITION_SCREEN_TAKE_OnPush_8 uses the position
        /// of the pushed element as the screen number.
        /// </summary>
        InOutArray<DigitalInput> TRANSITION_SCREEN_TAKE;
        Crestron.Logos.SplusObjects.AnalogInput LOAD_PRESET_TO_MAIN;
        Crestron.Logos.SplusObjects.AnalogInput LOAD_PRESET_TO_PREVIEW;
        Crestron.Logos.SplusObjects.AnalogInput PRESET_INDEX_SET;
        Crestron.Logos.SplusObjects.AnalogInput TRANSITION_SCREEN_TAKE_INDEX;
        /// <summary>
        /// The buffer input collects incoming text up to a capacity of 5000 characters. Text stays
        /// in it until TRAITE_RX removes whole CR LF ended lines, so a part reply is kept for a
        /// later pass.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput FROM_VERTIGE;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput PRESET_DESTINATION_PREVIEW_FB;
        Crestron.Logos.SplusObjects.DigitalOutput PRESET_DESTINATION_MAIN_FB;
        Crestron.Logos.SplusObjects.DigitalOutput TRANSITION_SCREEN_TAKE_FB;
        /// <summary>
        /// The used states are one-based, 1 to 100. Preset n in these outputs is sent as n minus 1
        /// in commands, and replies are mapped back by adding 1.
        /// </summary>
        InOutArray<DigitalOutput> PRESET_USED_STATUS;
        InOutArray<DigitalOutput> TRANSITION_SCREEN_USED_STATUS;
        InOutArray<DigitalOutput> TRANSITION_SCREEN_FILTER;
        InOutArray<DigitalOutput> TRANSITION_SCREEN_TAKE_STATUS;
        Crestron.Logos.SplusObjects.AnalogOutput LOADED_PRESET_TO_MAIN;
        Crestron.Logos.SplusObjects.AnalogOutput LOADED_PRESET_TO_PREVIEW;
        Crestron.Logos.SplusObjects.AnalogOutput PRESET_INDEX_VALUE;
        Crestron.Logos.SplusObjects.AnalogOutput TRANSITION_SCREEN_TAKE_INDEX_FB;
        Crestron.Logos.SplusObjects.StringOutput INDEXED_TRANSITION_SCREEN_TAKE_NAME;
        Crestron.Logos.SplusObjects.StringOutput MESSAGE_TXT;
        /// <summary>
        /// Each command written here ends in a line feed. REFRESH_ALL puts two or three commands
        /// into one write by joining them with line feeds.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TO_VERTIGE;
        InOutArray<StringOutput> PRESET_NAME;
        InOutArray<StringOutput> TRANSITION_SCREEN_NAME;
        ushort MODULE_READY;
        /// <summary>
        /// This flag is 1 while TRAITE_RX runs. FROM_VERTIGE_OnChange_12 reads it and does not
        /// start a second parse while one is running.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS;
        /// <summary>
        /// DATA1 and DATA2 are scratch values shared by every reply branch. Their meaning depends
        /// on the key: destination and preset, preset and state, or screen and state.
        /// </summary>
        ushort DATA1;
        ushort DATA2;
        /// <summary>
        /// STRING_TO_PARSE holds one reply line taken off the buffer. TRASH receives the leading
        /// text that each Remove strips off, and its numeric value is read from it when it ends in
        /// a field.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        CrestronString TRASH;
        /// <summary>
        /// COUNT runs over the zero-based indexes in REFRESH_ALL. RX_COUNT runs over the one-based
        /// take states in the TRsst branch of TRAITE_RX.
        /// </summary>
        ushort COUNT;
        ushort RX_COUNT;
        /// <summary>
        /// These hold the one-based index of the last load request or screen take. The load
        /// handlers use the value to index the used-state array and subtract one from it for the
        /// command.
        /// </summary>
        ushort LAST_ASKED_PRESET;
        ushort LAST_ASKED_SCREEN;
        /// <summary>
        /// The name caches are sized 31 and 101, so one-based screen indexes 1 to 30 and preset
        /// indexes 1 to 100 index them directly. TRANSITION_SCREEN_TAKE_INDEX_OnChange_11 reads the
        /// screen names back later.
        /// </summary>
        CrestronString [] MEM_TRANSITION_SCREEN_NAME;
        CrestronString [] MEM_PRESET_NAME;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// The reply keys are tested in a fixed order: PRloa, PRusd, PRdsc, TRsst, TRsfl, TRsus,
        /// then TRsnm. The first key found anywhere in the line picks the branch. A line with none
        /// of the keys is taken off the buffer and dropped. Each branch strips text with Remove and
        /// reads numbers from the stripped pieces. Every index read from a reply gets one added
        /// before it is used on the one-based arrays.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 109;
            // The flag is set before the loop and cleared only after it. While lines are being
            // parsed, a serial change returns at once, and the loop picks up the new text instead.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 111;
            // The loop repeats while a whole reply is in the buffer, so text that arrives during
            // parsing is handled in the same pass. A part reply waits for the serial change that
            // brings its end.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\u000D\u000A" , FROM_VERTIGE ) ))  ) 
                { 
                __context__.SourceCodeLine = 114;
                // Remove returns the text up to and including the first CR LF and takes it out of
                // the buffer. STRING_TO_PARSE therefore still ends in CR LF, and the name branches
                // rely on that ending.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\u000D\u000A" , FROM_VERTIGE )  ) ; 
                
                __context__.SourceCodeLine = 116;
                // PRloa reports a loaded preset. Its first field after the key is the destination,
                // 0 for main and 1 for preview, and its second field is the zero-based preset.
                if ( Functions.TestForTrue  ( ( Functions.Find( "PRloa" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 118;
                    // Removing up to and including the key drops the key and any text before it,
                    // so the fields after the key come first.
                    TRASH  .UpdateValue ( Functions.Remove ( "PRloa" , STRING_TO_PARSE )  ) ; 
                    
                    __context__.SourceCodeLine = 119;
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    
                    __context__.SourceCodeLine = 120;
                    // For a remainder starting 1,4, the removed TRASH is "1," and DATA1 becomes 1.
                    DATA1 = (ushort) ( Functions.Atoi( TRASH ) ) ; 
                    __context__.SourceCodeLine = 121;
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    
                    __context__.SourceCodeLine = 122;
                    // The zero-based preset becomes the one-based number used by the load inputs.
                    // For example, a field of 4 gives 5 on LOADED_PRESET_TO_MAIN or
                    // LOADED_PRESET_TO_PREVIEW.
                    DATA2 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                    __context__.SourceCodeLine = 123;
                    // A destination other than 0 or 1 updates neither loaded-preset output.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 124;
                        LOADED_PRESET_TO_MAIN  .Value = (ushort) ( DATA2 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 125;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 1 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 126;
                            LOADED_PRESET_TO_PREVIEW  .Value = (ushort) ( DATA2 ) ; 
                            }
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 128;
                    // PRusd reports whether a preset slot is in use. The load handlers check this
                    // state before they send any command.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "PRusd" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 130;
                        TRASH  .UpdateValue ( Functions.Remove ( "PRusd" , STRING_TO_PARSE )  ) ; 
                        
                        __context__.SourceCodeLine = 131;
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        
                        __context__.SourceCodeLine = 132;
                        // In a line ending in PRusd7,1 followed by CR LF, the removed TRASH is
                        // "7,", so DATA1 is 8. The rest, "1" plus CR LF, gives DATA2 as 1, and
                        // PRESET_USED_STATUS[8] goes high.
                        DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                        __context__.SourceCodeLine = 133;
                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                        __context__.SourceCodeLine = 134;
                        PRESET_USED_STATUS [ DATA1] . Value = (ushort) ( DATA2 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 136;
                        // PRdsc carries a preset name. The name comes after the index and starts
                        // with a double quote.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "PRdsc" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 138;
                            TRASH  .UpdateValue ( Functions.Remove ( "PRdsc" , STRING_TO_PARSE )  ) ; 
                            
                            __context__.SourceCodeLine = 139;
                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                            
                            __context__.SourceCodeLine = 140;
                            DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                            __context__.SourceCodeLine = 141;
                            // The text up to and including the first double quote is removed, so
                            // STRING_TO_PARSE now begins with the first character of the name.
                            TRASH  .UpdateValue ( Functions.Remove ( "\"" , STRING_TO_PARSE )  ) ; 
                            
                            __context__.SourceCodeLine = 142;
                            // Subtracting 3 removes the closing quote and the CR LF that the
                            // line kept when it was taken off the buffer. For example, the
                            // text Name" followed by CR LF has length 7, so 4 characters,
                            // "Name", are kept.
                            DATA2 = (ushort) ( (Functions.Length( STRING_TO_PARSE ) - 3) ) ; 
                            __context__.SourceCodeLine = 143;
                            // Remove with a count takes that many leading characters. This leaves
                            // the closing quote and CR LF in STRING_TO_PARSE, where the next line
                            // read overwrites them.
                            MEM_PRESET_NAME [ DATA1]  .UpdateValue ( Functions.Remove ( (int)( DATA2 ), STRING_TO_PARSE )  ) ; 
                            
                            __context__.SourceCodeLine = 144;
                            // The name is cached in MEM_PRESET_NAME and also published on the
                            // one-based PRESET_NAME output for that preset.
                            PRESET_NAME [ DATA1]  .UpdateValue ( MEM_PRESET_NAME [ DATA1]  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 147;
                            // TRsst reports the take state of one screen. After storing it, the
                            // branch recomputes TRANSITION_SCREEN_TAKE_FB as a summary of all 30
                            // states.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "TRsst" , STRING_TO_PARSE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 149;
                                TRASH  .UpdateValue ( Functions.Remove ( "TRsst" , STRING_TO_PARSE )  ) ; 
                                
                                __context__.SourceCodeLine = 150;
                                TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                
                                __context__.SourceCodeLine = 151;
                                DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                __context__.SourceCodeLine = 152;
                                DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                __context__.SourceCodeLine = 153;
                                // The new state is written before the scan so that the summary
                                // includes it. For example, screen 3 going to 1 makes the scan
                                // below stop at 3.
                                TRANSITION_SCREEN_TAKE_STATUS [ DATA1] . Value = (ushort) ( DATA2 ) ; 
                                __context__.SourceCodeLine = 154;
                                ushort __FN_FOREND_VAL__1 = (ushort)30;
                                ushort __FN_FORSTEP_VAL__1 = (ushort)1;
                                // The step is always 1, so the first half of the condition
                                // applies. RX_COUNT runs from 1 to 30 over the one-based
                                // take-state array.
                                for ( RX_COUNT  = (ushort)1; (int)__FN_FORSTEP_VAL__1 > 0  ? RX_COUNT  >= 1 && RX_COUNT  <= __FN_FOREND_VAL__1 : RX_COUNT  <= 1 && RX_COUNT  >= __FN_FOREND_VAL__1; RX_COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                                    { 
                                    __context__.SourceCodeLine = 156;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRANSITION_SCREEN_TAKE_STATUS[ RX_COUNT ] .Value == 1 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 158;
                                        // Any single screen in the taken state drives the summary
                                        // high. The break leaves RX_COUNT at that screen's index,
                                        // which is 30 or less.
                                        TRANSITION_SCREEN_TAKE_FB  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 159;
                                        break ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 154;
                                    } 
                                
                                __context__.SourceCodeLine = 162;
                                // RX_COUNT reaches 31 only when the scan ends without a break,
                                // which means every state read 0. In that case the summary is
                                // driven low.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RX_COUNT  > 30 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 163;
                                    TRANSITION_SCREEN_TAKE_FB  .Value = (ushort) ( 0 ) ; 
                                    }
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 165;
                                // TRsfl uses the same index-then-value layout as TRsst. The index
                                // gets one added before it selects a TRANSITION_SCREEN_FILTER
                                // output.
                                if ( Functions.TestForTrue  ( ( Functions.Find( "TRsfl" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 167;
                                    TRASH  .UpdateValue ( Functions.Remove ( "TRsfl" , STRING_TO_PARSE )  ) ; 
                                    
                                    __context__.SourceCodeLine = 168;
                                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                    
                                    __context__.SourceCodeLine = 169;
                                    DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                    __context__.SourceCodeLine = 170;
                                    DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                    __context__.SourceCodeLine = 171;
                                    // The filter state has its own output and leaves the take
                                    // status and TRANSITION_SCREEN_TAKE_FB alone.
                                    TRANSITION_SCREEN_FILTER [ DATA1] . Value = (ushort) ( DATA2 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 173;
                                    // TRsus reports whether a screen slot is in use. The take
                                    // handlers and TRANSITION_SCREEN_TAKE_INDEX_OnChange_11 check
                                    // this state before they act.
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "TRsus" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 175;
                                        TRASH  .UpdateValue ( Functions.Remove ( "TRsus" , STRING_TO_PARSE )  ) ; 
                                        
                                        __context__.SourceCodeLine = 176;
                                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                        
                                        __context__.SourceCodeLine = 177;
                                        DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                        __context__.SourceCodeLine = 178;
                                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                                        __context__.SourceCodeLine = 179;
                                        TRANSITION_SCREEN_USED_STATUS [ DATA1] . Value = (ushort) ( DATA2 ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 181;
                                        // TRsnm carries a screen name and is parsed like PRdsc.
                                        // The index is read first, the text up to the opening
                                        // quote is removed, and the name is kept up to the closing
                                        // quote.
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "TRsnm" , STRING_TO_PARSE ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 183;
                                            TRASH  .UpdateValue ( Functions.Remove ( "TRsnm" , STRING_TO_PARSE )  ) ; 
                                            
                                            __context__.SourceCodeLine = 184;
                                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                                            
                                            __context__.SourceCodeLine = 185;
                                            DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                                            __context__.SourceCodeLine = 186;
                                            TRASH  .UpdateValue ( Functions.Remove ( "\"" , STRING_TO_PARSE )  ) ; 
                                            
                                            __context__.SourceCodeLine = 187;
                                            // As with preset names, 3 is subtracted from the
                                            // length to leave out the closing quote and the CR LF
                                            // still at the end of the line.
                                            DATA2 = (ushort) ( (Functions.Length( STRING_TO_PARSE ) - 3) ) ; 
                                            __context__.SourceCodeLine = 188;
                                            // The cached copy lets
                                            // TRANSITION_SCREEN_TAKE_INDEX_OnChange_11 publish a
                                            // screen's name again when that screen is selected by
                                            // index.
                                            MEM_TRANSITION_SCREEN_NAME [ DATA1]  .UpdateValue ( Functions.Remove ( (int)( DATA2 ), STRING_TO_PARSE )  ) ; 
                                            
                                            __context__.SourceCodeLine = 189;
                                            TRANSITION_SCREEN_NAME [ DATA1]  .UpdateValue ( MEM_TRANSITION_SCREEN_NAME [ DATA1]  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 111;
                } 
            
            __context__.SourceCodeLine = 192;
            // The flag is cleared once no complete line remains. Any part reply stays in
            // FROM_VERTIGE until a later serial change brings its CR LF.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            
            }
            
        /// <summary>
        /// Sends the query commands for every preset and screen state in three phases. First come
        /// used state and name for presets 0 to 99, then filter, used and take state for screens 0
        /// to 29, and then screen names for screens 0 to 29. Delay counts in hundredths of a
        /// second. The writes are paced 10 ms apart, with 100 ms between phases. The replies are
        /// parsed by TRAITE_RX as they arrive, not here.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 201;
                // While this output is high, every other push and change handler except
                // TRANSITION_SCREEN_TAKE_INDEX_OnChange_11 and FROM_VERTIGE_OnChange_12 refuses to
                // act and posts the refresh-in-progress message.
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 202;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition initializing"  ) ; 
                __context__.SourceCodeLine = 204;
                ushort __FN_FOREND_VAL__1 = (ushort)99;
                ushort __FN_FORSTEP_VAL__1 = (ushort)(1);
                // COUNT runs over zero-based preset indexes 0 through 99, 100 presets in all. When
                // COUNT is 5, one write carries 5,PRusd and 5,PRdsc, each ended by a line feed.
                for ( COUNT  = (ushort)0; (int)__FN_FORSTEP_VAL__1 > 0  ? COUNT  >= 0 && COUNT  <= __FN_FOREND_VAL__1 : COUNT  <= 0 && COUNT  >= __FN_FOREND_VAL__1; COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 206;
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA( (int)( COUNT ) ) + ",PRusd" + Functions.Chr (  (int) ( 10 ) )  + Functions.ItoA (  (int) ( COUNT ) )  + ",PRdsc" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                    __context__.SourceCodeLine = 207;
                    // This is a 10 ms pause per write, so the preset phase alone takes about one
                    // second of delays.
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 204;
                    } 
                
                __context__.SourceCodeLine = 209;
                // The 100 ms pause before the screen phase leaves time for preset replies to be
                // received before the next burst of queries.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 210;
                ushort __FN_FOREND_VAL__2 = (ushort)29;
                ushort __FN_FORSTEP_VAL__2 = (ushort)(1);
                // COUNT runs over zero-based screen indexes 0 to 29, and each write asks for
                // TRsfl, TRsus and TRsst. The TRsst replies also refresh
                // TRANSITION_SCREEN_TAKE_FB.
                for ( COUNT  = (ushort)0; (int)__FN_FORSTEP_VAL__2 > 0  ? COUNT  >= 0 && COUNT  <= __FN_FOREND_VAL__2 : COUNT  <= 0 && COUNT  >= __FN_FOREND_VAL__2; COUNT  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 212;
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA( (int)( COUNT ) ) + ",TRsfl" + Functions.Chr (  (int) ( 10 ) )  + Functions.ItoA (  (int) ( COUNT ) )  + ",TRsus" + Functions.Chr (  (int) ( 10 ) )  + Functions.ItoA (  (int) ( COUNT ) )  + ",TRsst" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                    __context__.SourceCodeLine = 213;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 210;
                    } 
                
                __context__.SourceCodeLine = 215;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 216;
                ushort __FN_FOREND_VAL__3 = (ushort)29;
                ushort __FN_FORSTEP_VAL__3 = (ushort)(1);
                // The screen names come in a phase of their own, one TRsnm query per write, for
                // the same 30 screens.
                for ( COUNT  = (ushort)0; (int)__FN_FORSTEP_VAL__3 > 0  ? COUNT  >= 0 && COUNT  <= __FN_FOREND_VAL__3 : COUNT  <= 0 && COUNT  >= __FN_FOREND_VAL__3; COUNT  += (ushort)__FN_FORSTEP_VAL__3) 
                    { 
                    __context__.SourceCodeLine = 218;
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA( (int)( COUNT ) ) + ",TRsnm" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                    __context__.SourceCodeLine = 219;
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 216;
                    } 
                
                __context__.SourceCodeLine = 222;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 223;
                // The delays add up to about 1.9 seconds: 100 preset writes and 60 screen writes
                // at 10 ms each, plus three 100 ms pauses. The handler does not wait for replies,
                // so some may still be parsed after this message is posted.
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition initialized"  ) ; 
                __context__.SourceCodeLine = 224;
                // Clearing the flag lets the other handlers act again. The refresh was only held
                // for the duration of the write loop.
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// The preview and main destination outputs are kept mutually exclusive.
    /// LOAD_PRESET_INDEXED_TO_DESTINATION_PB_OnPush_4 reads them to pick the leading 1 or 0 of its
    /// load command.
    /// </summary>
    object PRESET_DESTINATION_PREVIEW_PB_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 232;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 234;
                PRESET_DESTINATION_PREVIEW_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 235;
                PRESET_DESTINATION_MAIN_FB  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 238;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// This is the mirror of the preview handler. Main goes high and preview goes low. Until one of the
/// two is pushed, both outputs stay low and indexed loads report that no destination is selected.
/// </summary>
private object PRESET_DESTINATION_MAIN_PB_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 243;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 245;
                PRESET_DESTINATION_PREVIEW_FB  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 246;
                PRESET_DESTINATION_MAIN_FB  .Value = (ushort) ( 1 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 249;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Sets the preset that the indexed load button will use. A value from 1 to 100 whose used state is
/// high is copied to PRESET_INDEX_VALUE. A value in range whose slot is unused leaves
/// PRESET_INDEX_VALUE as it was and posts no message.
/// </summary>
private object PRESET_INDEX_SET_OnChange_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 254;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 256;
                // The range test keeps the value within the 1 to 100 positions of
                // PRESET_USED_STATUS before it is used as an index.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PRESET_INDEX_SET  .UshortValue > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( PRESET_INDEX_SET  .UshortValue < 101 ) )) )) ) 
                    { 
                    __context__.SourceCodeLine = 258;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_USED_STATUS[ PRESET_INDEX_SET  .UshortValue ] .Value == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 259;
                        PRESET_INDEX_VALUE  .Value = (ushort) ( PRESET_INDEX_SET  .UshortValue ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 263;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_INDEX_VALUE  .Value > 100 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 264;
                        MESSAGE_TXT  .UpdateValue ( "Preset not available"  ) ; 
                        }
                    
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 268;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Loads the preset chosen through PRESET_INDEX_SET into whichever destination is selected. The
/// order of checks is range, then used state, then destination, and each failure posts its own
/// message.
/// </summary>
private object LOAD_PRESET_INDEXED_TO_DESTINATION_PB_OnPush_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 273;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 275;
                // The range is checked again because PRESET_INDEX_VALUE only changes through
                // PRESET_INDEX_SET_OnChange_3. A value of 0, as before any valid selection, fails
                // here with "Preset index not available".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PRESET_INDEX_VALUE  .Value > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( PRESET_INDEX_VALUE  .Value < 101 ) )) )) ) 
                    { 
                    __context__.SourceCodeLine = 277;
                    // The used state is read again at push time, so a PRusd reply that cleared the
                    // slot after it was selected stops the load.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_USED_STATUS[ PRESET_INDEX_VALUE  .Value ] .Value == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 279;
                        // Preview is tested before main. With PRESET_INDEX_VALUE at 12 and preview
                        // selected, the command is 1,11,1PRloa followed by a line feed.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_DESTINATION_PREVIEW_FB  .Value == 1 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 280;
                            TO_VERTIGE  .UpdateValue ( "1," + Functions.ItoA (  (int) ( (PRESET_INDEX_VALUE  .Value - 1) ) ) + ",1PRloa" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 281;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_DESTINATION_MAIN_FB  .Value == 1 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 282;
                                TO_VERTIGE  .UpdateValue ( "0," + Functions.ItoA (  (int) ( (PRESET_INDEX_VALUE  .Value - 1) ) ) + ",1PRloa" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 284;
                                MESSAGE_TXT  .UpdateValue ( "No destination selected"  ) ; 
                                }
                            
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 288;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_INDEX_VALUE  .Value > 100 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 289;
                            MESSAGE_TXT  .UpdateValue ( "Preset not available"  ) ; 
                            }
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 293;
                    MESSAGE_TXT  .UpdateValue ( "Preset index not available"  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 296;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Loads a preset straight into main from an analog value from 1 to 100, with no destination
/// selection involved. LOADED_PRESET_TO_MAIN changes only later, when the PRloa reply is parsed.
/// </summary>
private object LOAD_PRESET_TO_MAIN_OnChange_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 301;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 303;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( LOAD_PRESET_TO_MAIN  .UshortValue > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( LOAD_PRESET_TO_MAIN  .UshortValue < 101 ) )) )) ) 
                    { 
                    __context__.SourceCodeLine = 305;
                    // LAST_ASKED_PRESET is the analog value itself. It picks the used-state entry
                    // and the preset number in the command.
                    LAST_ASKED_PRESET = (ushort) ( LOAD_PRESET_TO_MAIN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 306;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_USED_STATUS[ LAST_ASKED_PRESET ] .Value == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 307;
                        // For LAST_ASKED_PRESET 3, this writes 0,2,1PRloa plus a line feed. The
                        // leading 0 marks main, as in the PRloa replies parsed by TRAITE_RX.
                        TO_VERTIGE  .UpdateValue ( "0," + Functions.ItoA (  (int) ( (LAST_ASKED_PRESET - 1) ) ) + ",1PRloa" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 309;
                        MESSAGE_TXT  .UpdateValue ( "Preset not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 312;
                    MESSAGE_TXT  .UpdateValue ( "Preset index not available"  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 315;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Works the same way as LOAD_PRESET_TO_MAIN_OnChange_5, but the command starts with 1 to target
/// preview. For example, a value of 7 sends 1,6,1PRloa.
/// </summary>
private object LOAD_PRESET_TO_PREVIEW_OnChange_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 320;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 322;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( LOAD_PRESET_TO_PREVIEW  .UshortValue > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( LOAD_PRESET_TO_PREVIEW  .UshortValue < 101 ) )) )) ) 
                    { 
                    __context__.SourceCodeLine = 324;
                    LAST_ASKED_PRESET = (ushort) ( LOAD_PRESET_TO_PREVIEW  .UshortValue ) ; 
                    __context__.SourceCodeLine = 325;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRESET_USED_STATUS[ LAST_ASKED_PRESET ] .Value == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 326;
                        TO_VERTIGE  .UpdateValue ( "1," + Functions.ItoA (  (int) ( (LAST_ASKED_PRESET - 1) ) ) + ",1PRloa" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 328;
                        MESSAGE_TXT  .UpdateValue ( "Preset not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 331;
                    MESSAGE_TXT  .UpdateValue ( "Preset index not available"  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 334;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Takes the screen given by the TRANSITION_SCREEN_TAKE_INDEX input itself, not the value last
/// accepted into TRANSITION_SCREEN_TAKE_INDEX_FB. Only 1 to 30 is accepted, and the screen's used
/// state must be high.
/// </summary>
private object INDEXED_TRANSITION_SCREEN_TAKE_PB_OnPush_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 341;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 343;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( TRANSITION_SCREEN_TAKE_INDEX  .UshortValue > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( TRANSITION_SCREEN_TAKE_INDEX  .UshortValue < 31 ) )) )) ) 
                    { 
                    __context__.SourceCodeLine = 345;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRANSITION_SCREEN_USED_STATUS[ TRANSITION_SCREEN_TAKE_INDEX  .UshortValue ] .Value == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 346;
                        // A screen index of 30 sends 29,1TRstk plus a line feed. The take state
                        // seen afterwards comes from TRsst replies, not from this handler.
                        TO_VERTIGE  .UpdateValue ( Functions.ItoA (  (int) ( (TRANSITION_SCREEN_TAKE_INDEX  .UshortValue - 1) ) ) + ",1TRstk" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 348;
                        MESSAGE_TXT  .UpdateValue ( "Screen not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 351;
                    MESSAGE_TXT  .UpdateValue ( "Screen index not available"  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 354;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// One handler serves all 30 TRANSITION_SCREEN_TAKE inputs. GetLastModifiedArrayIndex gives the
/// one-based position of the input that was pushed.
/// </summary>
private object TRANSITION_SCREEN_TAKE_OnPush_8 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 359;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 361;
                // The position comes from a 30-wide array, so it is always from 1 to 30 and needs
                // no range check of its own.
                LAST_ASKED_SCREEN = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 362;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRANSITION_SCREEN_USED_STATUS[ LAST_ASKED_SCREEN ] .Value == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 363;
                    // Pushing the fourth input sends 3,1TRstk plus a line feed, because the
                    // command uses the zero-based screen index.
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA (  (int) ( (LAST_ASKED_SCREEN - 1) ) ) + ",1TRstk" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 365;
                    MESSAGE_TXT  .UpdateValue ( "Screen not available"  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 368;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Sends a take command with no screen index, 1TRtke plus a line feed. It is blocked only while a
/// refresh is running.
/// </summary>
private object TRANSITION_TAKE_PB_OnPush_9 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 373;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 375;
                TO_VERTIGE  .UpdateValue ( "1TRtke" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 378;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Sends the take-all command, 1TRtka plus a line feed. It is gated the same way as
/// TRANSITION_TAKE_PB.
/// </summary>
private object TRANSITION_TAKE_ALL_PB_OnPush_10 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 383;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 385;
                TO_VERTIGE  .UpdateValue ( "1TRtka" + Functions.Chr (  (int) ( 10 ) )  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 388;
                MESSAGE_TXT  .UpdateValue ( "Module Preset & transition refresh in progress"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Accepts a screen index from 1 to 30 whose used state is high. It copies the index to
/// TRANSITION_SCREEN_TAKE_INDEX_FB and publishes the cached name. The name is whatever the last
/// TRsnm reply stored for that screen. Unlike the other handlers, it does not check
/// REFRESH_IN_PROGRESS_FB.
/// </summary>
private object TRANSITION_SCREEN_TAKE_INDEX_OnChange_11 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 393;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( TRANSITION_SCREEN_TAKE_INDEX  .UshortValue > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( TRANSITION_SCREEN_TAKE_INDEX  .UshortValue < 31 ) )) )) ) 
                { 
                __context__.SourceCodeLine = 395;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRANSITION_SCREEN_USED_STATUS[ TRANSITION_SCREEN_TAKE_INDEX  .UshortValue ] .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 397;
                    TRANSITION_SCREEN_TAKE_INDEX_FB  .Value = (ushort) ( TRANSITION_SCREEN_TAKE_INDEX  .UshortValue ) ; 
                    __context__.SourceCodeLine = 398;
                    INDEXED_TRANSITION_SCREEN_TAKE_NAME  .UpdateValue ( MEM_TRANSITION_SCREEN_NAME [ TRANSITION_SCREEN_TAKE_INDEX  .UshortValue]  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 401;
                    MESSAGE_TXT  .UpdateValue ( "Screen not available"  ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 404;
                MESSAGE_TXT  .UpdateValue ( "Screen index not available"  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Each serial change on FROM_VERTIGE starts a parse, unless one is already running. A skipped
/// event loses nothing, because the running TRAITE_RX loop keeps going until no complete line
/// remains.
/// </summary>
private object FROM_VERTIGE_OnChange_12 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 409;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 410;
                TRAITE_RX ( __context__ ) ; 
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Builds every working string and signal object, registers each signal in its kind's list under
/// the numbers set by the constants above, and then attaches the handlers. Handlers are attached
/// only after all signals exist, because each handler reads or writes several of them.
/// </summary>
public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each reply line is copied into STRING_TO_PARSE, which has a capacity of 300 characters.
        // TRASH gets the same size because it receives leading pieces of that line.
        STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
        TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
        // Slot 0 is created along with slots 1 to 30, so every one-based index from the reply
        // parser finds a string. Each name has a capacity of 255 characters.
        MEM_TRANSITION_SCREEN_NAME  = new CrestronString[ 31 ];
        for( uint i = 0; i < 31; i++ )
        {
            MEM_TRANSITION_SCREEN_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        }
        
        
        // A cache of 101 slots lets preset indexes 1 to 100 from PRdsc replies be used directly.
        MEM_PRESET_NAME  = new CrestronString[ 101 ];
        for( uint i = 0; i < 101; i++ )
        {
            MEM_PRESET_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        }
        
        
        REFRESH_ALL = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_ALL__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
        
        PRESET_DESTINATION_PREVIEW_PB = new Crestron.Logos.SplusObjects.DigitalInput( PRESET_DESTINATION_PREVIEW_PB__DigitalInput__, this );
        m_DigitalInputList.Add( PRESET_DESTINATION_PREVIEW_PB__DigitalInput__, PRESET_DESTINATION_PREVIEW_PB );
        
        PRESET_DESTINATION_MAIN_PB = new Crestron.Logos.SplusObjects.DigitalInput( PRESET_DESTINATION_MAIN_PB__DigitalInput__, this );
        m_DigitalInputList.Add( PRESET_DESTINATION_MAIN_PB__DigitalInput__, PRESET_DESTINATION_MAIN_PB );
        
        LOAD_PRESET_INDEXED_TO_DESTINATION_PB = new Crestron.Logos.SplusObjects.DigitalInput( LOAD_PRESET_INDEXED_TO_DESTINATION_PB__DigitalInput__, this );
        m_DigitalInputList.Add( LOAD_PRESET_INDEXED_TO_DESTINATION_PB__DigitalInput__, LOAD_PRESET_INDEXED_TO_DESTINATION_PB );
        
        TRANSITION_TAKE_PB = new Crestron.Logos.SplusObjects.DigitalInput( TRANSITION_TAKE_PB__DigitalInput__, this );
        m_DigitalInputList.Add( TRANSITION_TAKE_PB__DigitalInput__, TRANSITION_TAKE_PB );
        
        TRANSITION_TAKE_ALL_PB = new Crestron.Logos.SplusObjects.DigitalInput( TRANSITION_TAKE_ALL_PB__DigitalInput__, this );
        m_DigitalInputList.Add( TRANSITION_TAKE_ALL_PB__DigitalInput__, TRANSITION_TAKE_ALL_PB );
        
        INDEXED_TRANSITION_SCREEN_TAKE_PB = new Crestron.Logos.SplusObjects.DigitalInput( INDEXED_TRANSITION_SCREEN_TAKE_PB__DigitalInput__, this );
        m_DigitalInputList.Add( INDEXED_TRANSITION_SCREEN_TAKE_PB__DigitalInput__, INDEXED_TRANSITION_SCREEN_TAKE_PB );
        
        // Element i+1 gets input number 7 plus i. The one-based array positions therefore line up
        // with the screen numbers that GetLastModifiedArrayIndex reports.
        TRANSITION_SCREEN_TAKE = new InOutArray<DigitalInput>( 30, this );
        for( uint i = 0; i < 30; i++ )
        {
            TRANSITION_SCREEN_TAKE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TRANSITION_SCREEN_TAKE__DigitalInput__ + i, TRANSITION_SCREEN_TAKE__DigitalInput__, this );
            m_DigitalInputList.Add( TRANSITION_SCREEN_TAKE__DigitalInput__ + i, TRANSITION_SCREEN_TAKE[i+1] );
        }
        
        REFRESH_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
        
        PRESET_DESTINATION_PREVIEW_FB = new Crestron.Logos.SplusObjects.DigitalOutput( PRESET_DESTINATION_PREVIEW_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( PRESET_DESTINATION_PREVIEW_FB__DigitalOutput__, PRESET_DESTINATION_PREVIEW_FB );
        
        PRESET_DESTINATION_MAIN_FB = new Crestron.Logos.SplusObjects.DigitalOutput( PRESET_DESTINATION_MAIN_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( PRESET_DESTINATION_MAIN_FB__DigitalOutput__, PRESET_DESTINATION_MAIN_FB );
        
        TRANSITION_SCREEN_TAKE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TRANSITION_SCREEN_TAKE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( TRANSITION_SCREEN_TAKE_FB__DigitalOutput__, TRANSITION_SCREEN_TAKE_FB );
        
        // The one-based positions 1 to 100 match the preset numbers that TRAITE_RX computes by
        // adding one to zero-based indexes.
        PRESET_USED_STATUS = new InOutArray<DigitalOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            PRESET_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PRESET_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PRESET_USED_STATUS__DigitalOutput__ + i, PRESET_USED_STATUS[i+1] );
        }
        
        TRANSITION_SCREEN_USED_STATUS = new InOutArray<DigitalOutput>( 30, this );
        for( uint i = 0; i < 30; i++ )
        {
            TRANSITION_SCREEN_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( TRANSITION_SCREEN_USED_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( TRANSITION_SCREEN_USED_STATUS__DigitalOutput__ + i, TRANSITION_SCREEN_USED_STATUS[i+1] );
        }
        
        TRANSITION_SCREEN_FILTER = new InOutArray<DigitalOutput>( 30, this );
        for( uint i = 0; i < 30; i++ )
        {
            TRANSITION_SCREEN_FILTER[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( TRANSITION_SCREEN_FILTER__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( TRANSITION_SCREEN_FILTER__DigitalOutput__ + i, TRANSITION_SCREEN_FILTER[i+1] );
        }
        
        TRANSITION_SCREEN_TAKE_STATUS = new InOutArray<DigitalOutput>( 30, this );
        for( uint i = 0; i < 30; i++ )
        {
            TRANSITION_SCREEN_TAKE_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( TRANSITION_SCREEN_TAKE_STATUS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( TRANSITION_SCREEN_TAKE_STATUS__DigitalOutput__ + i, TRANSITION_SCREEN_TAKE_STATUS[i+1] );
        }
        
        LOAD_PRESET_TO_MAIN = new Crestron.Logos.SplusObjects.AnalogInput( LOAD_PRESET_TO_MAIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LOAD_PRESET_TO_MAIN__AnalogSerialInput__, LOAD_PRESET_TO_MAIN );
        
        LOAD_PRESET_TO_PREVIEW = new Crestron.Logos.SplusObjects.AnalogInput( LOAD_PRESET_TO_PREVIEW__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LOAD_PRESET_TO_PREVIEW__AnalogSerialInput__, LOAD_PRESET_TO_PREVIEW );
        
        PRESET_INDEX_SET = new Crestron.Logos.SplusObjects.AnalogInput( PRESET_INDEX_SET__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESET_INDEX_SET__AnalogSerialInput__, PRESET_INDEX_SET );
        
        TRANSITION_SCREEN_TAKE_INDEX = new Crestron.Logos.SplusObjects.AnalogInput( TRANSITION_SCREEN_TAKE_INDEX__AnalogSerialInput__, this );
        m_AnalogInputList.Add( TRANSITION_SCREEN_TAKE_INDEX__AnalogSerialInput__, TRANSITION_SCREEN_TAKE_INDEX );
        
        LOADED_PRESET_TO_MAIN = new Crestron.Logos.SplusObjects.AnalogOutput( LOADED_PRESET_TO_MAIN__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LOADED_PRESET_TO_MAIN__AnalogSerialOutput__, LOADED_PRESET_TO_MAIN );
        
        LOADED_PRESET_TO_PREVIEW = new Crestron.Logos.SplusObjects.AnalogOutput( LOADED_PRESET_TO_PREVIEW__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LOADED_PRESET_TO_PREVIEW__AnalogSerialOutput__, LOADED_PRESET_TO_PREVIEW );
        
        PRESET_INDEX_VALUE = new Crestron.Logos.SplusObjects.AnalogOutput( PRESET_INDEX_VALUE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( PRESET_INDEX_VALUE__AnalogSerialOutput__, PRESET_INDEX_VALUE );
        
        TRANSITION_SCREEN_TAKE_INDEX_FB = new Crestron.Logos.SplusObjects.AnalogOutput( TRANSITION_SCREEN_TAKE_INDEX_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( TRANSITION_SCREEN_TAKE_INDEX_FB__AnalogSerialOutput__, TRANSITION_SCREEN_TAKE_INDEX_FB );
        
        INDEXED_TRANSITION_SCREEN_TAKE_NAME = new Crestron.Logos.SplusObjects.StringOutput( INDEXED_TRANSITION_SCREEN_TAKE_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( INDEXED_TRANSITION_SCREEN_TAKE_NAME__AnalogSerialOutput__, INDEXED_TRANSITION_SCREEN_TAKE_NAME );
        
        MESSAGE_TXT = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE_TXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__, MESSAGE_TXT );
        
        TO_VERTIGE = new Crestron.Logos.SplusObjects.StringOutput( TO_VERTIGE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TO_VERTIGE__AnalogSerialOutput__, TO_VERTIGE );
        
        // The PRESET_NAME and TRANSITION_SCREEN_NAME arrays use the same one-based layout as the
        // name caches, so one index serves both.
        PRESET_NAME = new InOutArray<StringOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            PRESET_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( PRESET_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( PRESET_NAME__AnalogSerialOutput__ + i, PRESET_NAME[i+1] );
        }
        
        TRANSITION_SCREEN_NAME = new InOutArray<StringOutput>( 30, this );
        for( uint i = 0; i < 30; i++ )
        {
            TRANSITION_SCREEN_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( TRANSITION_SCREEN_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( TRANSITION_SCREEN_NAME__AnalogSerialOutput__ + i, TRANSITION_SCREEN_NAME[i+1] );
        }
        
        // The buffer can hold up to 5000 characters of text that has not yet been parsed.
        FROM_VERTIGE = new Crestron.Logos.SplusObjects.BufferInput( FROM_VERTIGE__AnalogSerialInput__, 5000, this );
        m_StringInputList.Add( FROM_VERTIGE__AnalogSerialInput__, FROM_VERTIGE );
        
        
        // Each digital input reacts to a push, and each analog input and FROM_VERTIGE react to a
        // change. REFRESH_ALL is the only input with no handler that checks the refresh flag
        // first.
        REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
        PRESET_DESTINATION_PREVIEW_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_DESTINATION_PREVIEW_PB_OnPush_1, false ) );
        PRESET_DESTINATION_MAIN_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_DESTINATION_MAIN_PB_OnPush_2, false ) );
        PRESET_INDEX_SET.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRESET_INDEX_SET_OnChange_3, false ) );
        LOAD_PRESET_INDEXED_TO_DESTINATION_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOAD_PRESET_INDEXED_TO_DESTINATION_PB_OnPush_4, false ) );
        LOAD_PRESET_TO_MAIN.OnAnalogChange.Add( new InputChangeHandlerWrapper( LOAD_PRESET_TO_MAIN_OnChange_5, false ) );
        LOAD_PRESET_TO_PREVIEW.OnAnalogChange.Add( new InputChangeHandlerWrapper( LOAD_PRESET_TO_PREVIEW_OnChange_6, false ) );
        INDEXED_TRANSITION_SCREEN_TAKE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( INDEXED_TRANSITION_SCREEN_TAKE_PB_OnPush_7, false ) );
        // All 30 take inputs share one handler, which tells them apart by the pushed element's
        // array position.
        for( uint i = 0; i < 30; i++ )
            TRANSITION_SCREEN_TAKE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TRANSITION_SCREEN_TAKE_OnPush_8, false ) );
            
        TRANSITION_TAKE_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRANSITION_TAKE_PB_OnPush_9, false ) );
        TRANSITION_TAKE_ALL_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRANSITION_TAKE_ALL_PB_OnPush_10, false ) );
        TRANSITION_SCREEN_TAKE_INDEX.OnAnalogChange.Add( new InputChangeHandlerWrapper( TRANSITION_SCREEN_TAKE_INDEX_OnChange_11, false ) );
        FROM_VERTIGE.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_VERTIGE_OnChange_12, false ) );
        // _SplusNVRAM declares no fields. It is set up and handed to the base class's NVRAM
        // property once the signals and handlers are in place.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Has no body, so all setup happens in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference and encoding to the SplusObject base. No signal exists
    /// until LogosSplusInitialize runs.
    /// </summary>
    public UserModuleClass_VERTIGE_PRESETS_TRANSITION_V1_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// An empty structure type for non-volatile storage, with no fields declared.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
    }
    
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. Wait passes its
    /// timeout in milliseconds straight to the base call.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex, using new to hide the base members. WaitForMutex returns 1 or 0 instead of a
    /// bool, while Close and ReleaseMutex just call through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}

#line default
