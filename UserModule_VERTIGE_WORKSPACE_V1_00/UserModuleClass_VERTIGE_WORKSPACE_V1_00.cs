/*
 * Drives a remote show server over a line-based text protocol: panel inputs become commands
 * written to TO_VERTIGE, and CR LF terminated replies collected in FROM_VERTIGE become digital,
 * analog and text feedback. A refresh push sends a series of status queries and holds
 * REFRESH_IN_PROGRESS_FB high meanwhile, and the load and unload buttons refuse to act while it is
 * high. Name and iteration inputs only store and echo values in MEM_ASKED_* and ITERATION; the
 * load button later sends them, followed by the load request. Replies update the MEM_CURRENT_*
 * fields and can start two named timers, which report a missing or unloaded show if
 * MEM_CURRENT_ITERATION_FB is still empty when they expire, unless a later reply cancels them
 * first.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
namespace UserModule_VERTIGE_WORKSPACE_V1_00
{
    public class UserModuleClass_VERTIGE_WORKSPACE_V1_00 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint SHOW_LOAD_PB__DigitalInput__ = 1;
        const uint SHOW_UNLOAD_PB__DigitalInput__ = 2;
        /// <summary>
        /// Analog and serial inputs share one numbering: HIGH and LOW take positions 0 and 1 in the
        /// analog input list, while the three string inputs and the FROM_VERTIGE buffer take 2 to 5
        /// in the string input list.
        /// </summary>
        const uint SHOW_ASKED_ITERATION_HIGH__AnalogSerialInput__ = 0;
        const uint SHOW_ASKED_ITERATION_LOW__AnalogSerialInput__ = 1;
        const uint SHOW_ASKED_ITERATION__AnalogSerialInput__ = 2;
        const uint SHOW_ASKED_USER_NAME__AnalogSerialInput__ = 3;
        const uint SHOW_ASKED_SHOW_NAME__AnalogSerialInput__ = 4;
        const uint FROM_VERTIGE__AnalogSerialInput__ = 5;
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint SHOW_READY_FB__DigitalOutput__ = 1;
        const uint SHOW_LOAD_STATUS_FB__DigitalOutput__ = 2;
        /// <summary>
        /// The outputs follow the same scheme: the four analog feedbacks use positions 0 to 3, and
        /// the eight string outputs, including TO_VERTIGE, continue from 4 to 11.
        /// </summary>
        const uint SHOW_ASKED_ITERATION_HIGH_FB__AnalogSerialOutput__ = 0;
        const uint SHOW_ASKED_ITERATION_LOW_FB__AnalogSerialOutput__ = 1;
        const uint SHOW_CURRENT_ITERATION_HIGH_FB__AnalogSerialOutput__ = 2;
        const uint SHOW_CURRENT_ITERATION_LOW_FB__AnalogSerialOutput__ = 3;
        const uint SHOW_ASKED_ITERATION_FB__AnalogSerialOutput__ = 4;
        const uint SHOW_ASKED_USER_NAME_FB__AnalogSerialOutput__ = 5;
        const uint SHOW_ASKED_SHOW_NAME_FB__AnalogSerialOutput__ = 6;
        const uint CURRENT_ITERATION_FB__AnalogSerialOutput__ = 7;
        const uint CURRENT_USER_NAME_FB__AnalogSerialOutput__ = 8;
        const uint CURRENT_SHOW_NAME_FB__AnalogSerialOutput__ = 9;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 10;
        const uint TO_VERTIGE__AnalogSerialOutput__ = 11;
        
        DigitalInput REFRESH_ALL;
        DigitalInput SHOW_LOAD_PB;
        DigitalInput SHOW_UNLOAD_PB;
        AnalogInput SHOW_ASKED_ITERATION_HIGH;
        AnalogInput SHOW_ASKED_ITERATION_LOW;
        StringInput SHOW_ASKED_ITERATION;
        StringInput SHOW_ASKED_USER_NAME;
        StringInput SHOW_ASKED_SHOW_NAME;
        BufferInput FROM_VERTIGE;
        DigitalOutput REFRESH_IN_PROGRESS_FB;
        DigitalOutput SHOW_READY_FB;
        DigitalOutput SHOW_LOAD_STATUS_FB;
        AnalogOutput SHOW_ASKED_ITERATION_HIGH_FB;
        AnalogOutput SHOW_ASKED_ITERATION_LOW_FB;
        AnalogOutput SHOW_CURRENT_ITERATION_HIGH_FB;
        AnalogOutput SHOW_CURRENT_ITERATION_LOW_FB;
        StringOutput SHOW_ASKED_ITERATION_FB;
        StringOutput SHOW_ASKED_USER_NAME_FB;
        StringOutput SHOW_ASKED_SHOW_NAME_FB;
        StringOutput CURRENT_ITERATION_FB;
        StringOutput CURRENT_USER_NAME_FB;
        StringOutput CURRENT_SHOW_NAME_FB;
        StringOutput MESSAGE_TXT;
        StringOutput TO_VERTIGE;
        ushort MODULE_READY = 0;
        /// <summary>
        /// Set to 1 by TRAITE_RX for the whole time it drains the buffer. It is cleared only after
        /// the loop finds no further CR LF, so FROM_VERTIGE_OnChange_8 starts a new pass only when
        /// no pass is running.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// Scratch value shared by every reply branch: a parsed number for WKrdy and WKpis replies,
        /// or the count of characters to keep for the quoted-name replies.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        /// <summary>
        /// Holds one reply including its trailing CR LF, up to 300 characters. Each branch cuts the
        /// command text off its front, so what remains is the value followed by CR LF.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives the prefix text cut off the front of STRING_TO_PARSE, so that only the value is
        /// left in STRING_TO_PARSE.
        /// </summary>
        CrestronString TRASH;
        ushort COUNT = 0;
        ushort LAST_ASKED_MACRO = 0;
        /// <summary>
        /// Iteration sent on load, written by whichever of the three iteration inputs last passed
        /// its check. It stays 0 until one does, and 0 makes the load button refuse with a message.
        /// </summary>
        uint ITERATION = 0;
        /// <summary>
        /// Candidate value built from the HIGH and LOW analog inputs; it is copied to ITERATION
        /// only when it passes the check.
        /// </summary>
        uint TEST_ITERATION = 0;
        ushort MESSAGE_SENDED = 0;
        /// <summary>
        /// Current user, show and iteration as last reported by the server. An empty
        /// MEM_CURRENT_ITERATION_FB is what both timeout callbacks treat as no show present.
        /// </summary>
        CrestronString MEM_CURRENT_USER_NAME_FB;
        CrestronString MEM_CURRENT_SHOW_NAME_FB;
        CrestronString MEM_CURRENT_ITERATION_FB;
        /// <summary>
        /// Requested user and show names, set by the panel inputs or by the server echoing them
        /// back; the load button checks and sends these two values.
        /// </summary>
        CrestronString MEM_ASKED_USER_NAME_FB;
        CrestronString MEM_ASKED_SHOW_NAME_FB;
        /// <summary>
        /// Delegates created in LogosSplusInitialize and handed to CreateWait. The string name
        /// given to CreateWait is the key that CancelWait later uses to stop the same timer.
        /// </summary>
        WaitFunction TIMOUT_FOR_LOAD_FOUND_Callback;
        WaitFunction TIMOUT_FOR_LOAD_SHOW_Callback;
        SplusNVRAM _SplusNVRAM = null;
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            // An exception anywhere below ends the handler and is handed to ObjectCatchHandler;
            // ObjectFinallyHandler runs whether or not one was thrown.
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 224;
                // Raising the busy flag first makes the load and unload buttons refuse while the
                // queries below go out.
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 225;
                MESSAGE_TXT  .UpdateValue ( "Module workspace initializing"  ) ; 
                __context__.SourceCodeLine = 227;
                // The first three queries go out in one write, each ended by a line feed. Their
                // replies arrive separately on FROM_VERTIGE and are parsed by TRAITE_RX, not by
                // this handler.
                TO_VERTIGE  .UpdateValue ( "WKrdy" + Functions.Chr (10) + "WKpis" + Functions.Chr (10) + "WKcus" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 228;
                // Delay counts hundredths of a second, so each of the following queries is sent
                // about 10 ms after the previous one.
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 229;
                TO_VERTIGE  .UpdateValue ( "WKcsh" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 230;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 231;
                TO_VERTIGE  .UpdateValue ( "WKcit" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 232;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 233;
                TO_VERTIGE  .UpdateValue ( "WKpus" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 234;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 235;
                TO_VERTIGE  .UpdateValue ( "WKpsh" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 236;
                Functions.Delay (  (int) ( 1 ) ) ; 
                __context__.SourceCodeLine = 237;
                TO_VERTIGE  .UpdateValue ( "WKpit" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 239;
                // A final pause of about 100 ms gives replies time to arrive before the busy flag
                // drops. Replies that come later are still parsed, because TRAITE_RX does not look
                // at REFRESH_IN_PROGRESS_FB.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 240;
                MESSAGE_TXT  .UpdateValue ( "Module workspace initialized"  ) ; 
                __context__.SourceCodeLine = 241;
                REFRESH_IN_PROGRESS_FB  .Value = (ushort) ( 0 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    void WAIT_SHOW_FOUNDED (  SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 95;
        // Called from TRAITE_RX when a reply contains WKtlo1. Starts a 2 second named timer (200
        // hundredths); a WKrdy reply of 1 or a WKpis reply of 0 cancels it before it fires.
        CreateWait ( "TIMOUT_FOR_LOAD_FOUND" , 200 , TIMOUT_FOR_LOAD_FOUND_Callback ) ;
        
        }
        
    public void TIMOUT_FOR_LOAD_FOUND_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __wait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__wait__);
            __wait__.RemoveFromList();
            __context__.SourceCodeLine = 97;
            // The message appears only when no current iteration has been stored. A WKcit reply
            // with a non-zero value arriving within the 2 seconds therefore suppresses it even
            // though nothing cancelled the timer.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MEM_CURRENT_ITERATION_FB == "" ) )  ) ) 
                {
                __context__.SourceCodeLine = 98;
                MESSAGE_TXT  .UpdateValue ( "Module workspace  -  Show not found"  ) ; 
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
private void WAIT_SHOW_IS_LOADED (  SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 104;
    // Starts a 3 second timer (300 hundredths) when the server reports an empty current user or
    // show name. A non-empty name, a WKrdy of 1 or a WKpis of 0 cancels it through
    // CANCEL_WAIT_SHOW_IS_LOADED.
    CreateWait ( "TIMOUT_FOR_LOAD_SHOW" , 300 , TIMOUT_FOR_LOAD_SHOW_Callback ) ;
    
    }
    
public void TIMOUT_FOR_LOAD_SHOW_CallbackFn( object stateInfo )
{

    try
    {
        Wait __wait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__wait__);
        __wait__.RemoveFromList();
        __context__.SourceCodeLine = 106;
        // Same test as the show-found timeout: if no current iteration has been stored when the
        // timer expires, no show is loaded and the message is shown.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MEM_CURRENT_ITERATION_FB == "" ) )  ) ) 
            {
            __context__.SourceCodeLine = 107;
            MESSAGE_TXT  .UpdateValue ( "Module workspace  -  No show loaded"  ) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    
}

private void CANCEL_WAIT_SHOW_IS_LOADED (  SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 113;
    CancelWait ( "TIMOUT_FOR_LOAD_SHOW" ) ; 
    __context__.SourceCodeLine = 114;
    // Besides cancelling the timer, this erases whatever MESSAGE_TXT shows, including a message
    // from the other timeout or an error from a button. This happens each time a non-empty current
    // name arrives or readiness is reported.
    MESSAGE_TXT  .UpdateValue ( ""  ) ; 
    
    }
    
/// <summary>
/// Drains FROM_VERTIGE one CR LF terminated reply at a time. The flag set here is checked by
/// FROM_VERTIGE_OnChange_8, so a new change event that fires during the loop does not start a
/// second parse of the same buffer. Data that arrives meanwhile is still consumed, because the loop
/// looks for a CR LF again on each pass. A reply without its CR LF yet waits for the next change.
/// </summary>
private void TRAITE_RX (  SplusExecutionContext __context__ ) 
    { 
    __context__.SourceCodeLine = 119;
    TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 121;
    // Find returns the position of the first CR LF, or 0 when there is none, so the loop runs
    // while at least one complete reply is buffered.
    while ( Functions.TestForTrue  ( ( Functions.Find( "\x0D\x0A" , FROM_VERTIGE ) )  ) ) 
        { 
        __context__.SourceCodeLine = 124;
        // Remove returns everything up to and including the first CR LF and deletes it from the
        // buffer. Example: a buffer holding WKrdy1 CR LF followed by WKpis1 CR LF yields WKrdy1 CR
        // LF now and WKpis1 CR LF on the next pass.
        STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\x0D\x0A" , FROM_VERTIGE )  ) ; 
        __context__.SourceCodeLine = 126;
        // A reply is handled by the first command text in this chain that occurs anywhere in it,
        // checked from WKrdy down to WKtlo1; a reply that matches none of them is dropped without
        // effect.
        if ( Functions.TestForTrue  ( ( Functions.Find( "WKrdy" , STRING_TO_PARSE ))  ) ) 
            { 
            __context__.SourceCodeLine = 128;
            TRASH  .UpdateValue ( Functions.Remove ( "WKrdy" , STRING_TO_PARSE )  ) ; 
            __context__.SourceCodeLine = 129;
            DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
            __context__.SourceCodeLine = 130;
            // Atoi reads the digits left after the prefix, for example 1 from 1 CR LF. Only
            // exactly 1 counts as ready; any other value, including 0, clears SHOW_READY_FB.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 1 ) )  ) ) 
                { 
                __context__.SourceCodeLine = 132;
                SHOW_READY_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 133;
                // Readiness ends both pending timeouts, so neither "not found" nor "no show
                // loaded" can appear after the server reports ready.
                CANCEL_WAIT_SHOW_IS_LOADED ( __context__  ) ; 
                __context__.SourceCodeLine = 134;
                CancelWait ( "TIMOUT_FOR_LOAD_FOUND" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 137;
                SHOW_READY_FB  .Value = (ushort) ( 0 ) ; 
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 139;
            if ( Functions.TestForTrue  ( ( Functions.Find( "WKpis" , STRING_TO_PARSE ))  ) ) 
                { 
                __context__.SourceCodeLine = 141;
                TRASH  .UpdateValue ( Functions.Remove ( "WKpis" , STRING_TO_PARSE )  ) ; 
                __context__.SourceCodeLine = 142;
                DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                __context__.SourceCodeLine = 143;
                // The parsed status drives SHOW_LOAD_STATUS_FB directly. A status of 0 also
                // cancels both timeouts, clears MESSAGE_TXT and clears readiness.
                SHOW_LOAD_STATUS_FB  .Value = (ushort) ( DATA1 ) ; 
                __context__.SourceCodeLine = 144;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == 0 ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 146;
                    CANCEL_WAIT_SHOW_IS_LOADED ( __context__  ) ; 
                    __context__.SourceCodeLine = 147;
                    CancelWait ( "TIMOUT_FOR_LOAD_FOUND" ) ; 
                    __context__.SourceCodeLine = 148;
                    SHOW_READY_FB  .Value = (ushort) ( 0 ) ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 151;
                if ( Functions.TestForTrue  ( ( Functions.Find( "WKcus" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 153;
                    // Cutting through WKcus and its opening quote leaves the name, the closing
                    // quote and CR LF. Example: WKcus"Bob" CR LF leaves Bob" CR LF, 6 characters,
                    // so DATA1 is 3 and the first 3 characters, Bob, become the current user.
                    TRASH  .UpdateValue ( Functions.Remove ( "WKcus\"" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 154;
                    DATA1 = (ushort) ( Functions.Length( STRING_TO_PARSE ) - 3 ) ; 
                    __context__.SourceCodeLine = 155;
                    MEM_CURRENT_USER_NAME_FB  .UpdateValue ( Functions.Remove ( (int)( DATA1 ), STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 156;
                    CURRENT_USER_NAME_FB  .UpdateValue ( MEM_CURRENT_USER_NAME_FB  ) ; 
                    __context__.SourceCodeLine = 157;
                    // An empty name, sent as two quotes, leaves 3 characters, so DATA1 is 0 and
                    // the stored name is empty; that starts the 3 second no-show timer. A
                    // non-empty name cancels the timer and clears MESSAGE_TXT.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MEM_CURRENT_USER_NAME_FB == "" ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 158;
                        WAIT_SHOW_IS_LOADED (  __context__ ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 160;
                        CANCEL_WAIT_SHOW_IS_LOADED ( __context__  ) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 162;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "WKcsh" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 164;
                        // Same quoted format and trim as the current-user reply, applied to the
                        // current show name, with the same empty-name timer and non-empty cancel
                        // below.
                        TRASH  .UpdateValue ( Functions.Remove ( "WKcsh\"" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 165;
                        DATA1 = (ushort) ( Functions.Length( STRING_TO_PARSE ) - 3 ) ; 
                        __context__.SourceCodeLine = 166;
                        MEM_CURRENT_SHOW_NAME_FB  .UpdateValue ( Functions.Remove ( (int)( DATA1 ), STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 167;
                        CURRENT_SHOW_NAME_FB  .UpdateValue ( MEM_CURRENT_SHOW_NAME_FB  ) ; 
                        __context__.SourceCodeLine = 168;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MEM_CURRENT_SHOW_NAME_FB == "" ) )  ) ) 
                            {
                            __context__.SourceCodeLine = 169;
                            WAIT_SHOW_IS_LOADED (  __context__ ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 171;
                            CANCEL_WAIT_SHOW_IS_LOADED ( __context__  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 173;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "WKcit" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 175;
                            TRASH  .UpdateValue ( Functions.Remove ( "WKcit" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 176;
                            // The High and Low feedbacks are the two 16-bit words of the 32-bit
                            // value of the reply, as HIGH * 65536 + LOW. The text feedback below is
                            // the reply string with only CR LF removed.
                            SHOW_CURRENT_ITERATION_HIGH_FB  .Value = (ushort) ( Functions.HighWord( (uint) ( Functions.Atol( STRING_TO_PARSE ) ) ) ) ; 
                            __context__.SourceCodeLine = 177;
                            SHOW_CURRENT_ITERATION_LOW_FB  .Value = (ushort) ( Functions.LowWord( (uint) ( Functions.Atol( STRING_TO_PARSE ) ) ) ) ; 
                            __context__.SourceCodeLine = 178;
                            // After the prefix is cut, the reply still ends in CR LF, so the
                            // comparison includes it. A value of exactly 0 empties the text
                            // feedback and MEM_CURRENT_ITERATION_FB, which the timeout callbacks
                            // read as no show.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STRING_TO_PARSE == "0\x0D\x0A" ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 180;
                                MEM_CURRENT_ITERATION_FB  .UpdateValue ( ""  ) ; 
                                __context__.SourceCodeLine = 181;
                                CURRENT_ITERATION_FB  .UpdateValue ( MEM_CURRENT_ITERATION_FB  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 185;
                                // Otherwise the first Length minus 2 characters are kept, dropping
                                // only CR LF. Example: 70000 CR LF is 7 characters, so 70000 is
                                // stored, while the analog pair above shows HIGH 1 and LOW 4464.
                                MEM_CURRENT_ITERATION_FB  .UpdateValue ( Functions.Remove ( (int)( Functions.Length( STRING_TO_PARSE ) - 2 ), STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 186;
                                CURRENT_ITERATION_FB  .UpdateValue ( MEM_CURRENT_ITERATION_FB  ) ; 
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 189;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "WKpus" , STRING_TO_PARSE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 191;
                                // The requested-user and requested-show replies use the same
                                // quoted format and "- 3" trim as the current names. They refresh
                                // MEM_ASKED_*, which is what the load button checks and sends, so a
                                // name the server echoes back is enough to permit a load.
                                TRASH  .UpdateValue ( Functions.Remove ( "WKpus\"" , STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 192;
                                DATA1 = (ushort) ( Functions.Length( STRING_TO_PARSE ) - 3 ) ; 
                                __context__.SourceCodeLine = 193;
                                MEM_ASKED_USER_NAME_FB  .UpdateValue ( Functions.Remove ( (int)( DATA1 ), STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 194;
                                SHOW_ASKED_USER_NAME_FB  .UpdateValue ( MEM_ASKED_USER_NAME_FB  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 196;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "WKpsh" , STRING_TO_PARSE ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 198;
                                    TRASH  .UpdateValue ( Functions.Remove ( "WKpsh\"" , STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 199;
                                    DATA1 = (ushort) ( Functions.Length( STRING_TO_PARSE ) - 3 ) ; 
                                    __context__.SourceCodeLine = 200;
                                    MEM_ASKED_SHOW_NAME_FB  .UpdateValue ( Functions.Remove ( (int)( DATA1 ), STRING_TO_PARSE )  ) ; 
                                    __context__.SourceCodeLine = 201;
                                    SHOW_ASKED_SHOW_NAME_FB  .UpdateValue ( MEM_ASKED_SHOW_NAME_FB  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 203;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "WKpit" , STRING_TO_PARSE ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 205;
                                        TRASH  .UpdateValue ( Functions.Remove ( "WKpit" , STRING_TO_PARSE )  ) ; 
                                        __context__.SourceCodeLine = 206;
                                        // The requested iteration is echoed to its analog pair and
                                        // text feedback the same way as the current iteration, but
                                        // without the 0 case, so a reply of 0 shows as the text 0.
                                        // ITERATION is not changed, so the value the load button
                                        // sends stays the one last entered on the panel.
                                        SHOW_ASKED_ITERATION_HIGH_FB  .Value = (ushort) ( Functions.HighWord( (uint) ( Functions.Atol( STRING_TO_PARSE ) ) ) ) ; 
                                        __context__.SourceCodeLine = 207;
                                        SHOW_ASKED_ITERATION_LOW_FB  .Value = (ushort) ( Functions.LowWord( (uint) ( Functions.Atol( STRING_TO_PARSE ) ) ) ) ; 
                                        __context__.SourceCodeLine = 208;
                                        SHOW_ASKED_ITERATION_FB  .UpdateValue ( Functions.Remove ( (int)( Functions.Length( STRING_TO_PARSE ) - 2 ), STRING_TO_PARSE )  ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 210;
                                        // Only the exact text WKtlo1 starts the 2 second
                                        // show-found timer; a WKtlo reply with any other value
                                        // matches nothing in the chain and is dropped.
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "WKtlo1" , STRING_TO_PARSE ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 212;
                                            WAIT_SHOW_FOUNDED (  __context__ ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 121;
        } 
        
    __context__.SourceCodeLine = 215;
    // Cleared only once no complete reply is left, which lets the next change event on
    // FROM_VERTIGE start a new pass.
    TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
    
    }
    
/// <summary>
/// Sends user, show and iteration, then the load command. The guard checks the stored MEM_ASKED_*
/// names, and those same names are sent: the last non-empty input, or the name the server last
/// echoed back.
/// </summary>
object SHOW_LOAD_PB_OnPush_1 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 246;
        // While a refresh is running, the press only shows a message and nothing is sent, so load
        // commands do not mix with the refresh queries.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 248;
            // Clears any earlier message so that only the outcome of this press is shown.
            MESSAGE_TXT  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 249;
            // Both stored names must be non-empty. Because the name inputs ignore empty text,
            // these are empty only if no name was ever entered and the server never echoed one.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( Functions.Length( MEM_ASKED_USER_NAME_FB ) > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( Functions.Length( MEM_ASKED_SHOW_NAME_FB ) > 0 ) )) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 251;
                // Each name is wrapped in double quotes (\x22) and followed by its command and a
                // line feed. Example: user Bob, show Demo and ITERATION 5 send "Bob"WKpus,
                // "Demo"WKpsh, then 5WKpit and 1WKtlo, each on its own line.
                TO_VERTIGE  .UpdateValue ( "\x22" + MEM_ASKED_USER_NAME_FB + "\x22" + "WKpus" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 252;
                TO_VERTIGE  .UpdateValue ( "\x22" + MEM_ASKED_SHOW_NAME_FB + "\x22" + "WKpsh" + Functions.Chr (10)  ) ; 
                __context__.SourceCodeLine = 253;
                // ITERATION 0 is refused here, which covers both a value never set and a text
                // input of 0. The user and show names above have already been sent when this check
                // fails.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( ITERATION != 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( ITERATION < 4294967295U ) )) ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 254;
                    // The iteration and the load request go out in one write, so the load request
                    // directly follows the iteration it uses.
                    TO_VERTIGE  .UpdateValue ( Functions.LtoA (  (int) ( ITERATION ) ) + "WKpit" + Functions.Chr (10) + "1WKtlo" + Functions.Chr (10)  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 256;
                    MESSAGE_TXT  .UpdateValue ( "Invalid iteration parameter"  ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 259;
                MESSAGE_TXT  .UpdateValue ( "Error: user name or show name not valid"  ) ; 
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 262;
            MESSAGE_TXT  .UpdateValue ( "Module workspace refresh in progress"  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_UNLOAD_PB_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 267;
        // Unloading needs no stored parameters; the only condition is that no refresh is running.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 268;
            TO_VERTIGE  .UpdateValue ( "1WKunl" + Functions.Chr (10)  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 270;
            MESSAGE_TXT  .UpdateValue ( "Module workspace refresh in progress"  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_ASKED_USER_NAME_OnChange_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 276;
        // Empty text is ignored, so clearing the panel field keeps the previous name both in
        // storage and on SHOW_ASKED_USER_NAME_FB.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( SHOW_ASKED_USER_NAME ) > 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 278;
            SHOW_ASKED_USER_NAME_FB  .UpdateValue ( SHOW_ASKED_USER_NAME  ) ; 
            __context__.SourceCodeLine = 279;
            MEM_ASKED_USER_NAME_FB  .UpdateValue ( SHOW_ASKED_USER_NAME  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_ASKED_SHOW_NAME_OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 285;
        // Same rule as the user name: only non-empty text replaces the stored show name and its
        // echo.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( SHOW_ASKED_SHOW_NAME ) > 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 287;
            SHOW_ASKED_SHOW_NAME_FB  .UpdateValue ( SHOW_ASKED_SHOW_NAME  ) ; 
            __context__.SourceCodeLine = 288;
            MEM_ASKED_SHOW_NAME_FB  .UpdateValue ( SHOW_ASKED_SHOW_NAME  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_ASKED_ITERATION_LOW_OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 294;
        // HIGH and LOW are the two 16-bit words of the requested iteration. Example: HIGH 1 and
        // LOW 4464 give 65536 + 4464 = 70000. Both handlers rebuild the value from both inputs, so
        // changing either word updates ITERATION.
        TEST_ITERATION = (uint) ( (SHOW_ASKED_ITERATION_HIGH  .UintValue*65536) + SHOW_ASKED_ITERATION_LOW  .UintValue ) ; 
        __context__.SourceCodeLine = 295;
        // A combined value of 0 is refused with a message and leaves ITERATION and the LOW echo
        // unchanged.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TEST_ITERATION < 1 ) ) || Functions.TestForTrue( Functions.BoolToInt( TEST_ITERATION > 4294967295U ) ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 296;
            MESSAGE_TXT  .UpdateValue ( "Invalid iteration parameter"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 299;
            // Only the LOW echo is refreshed here; the HIGH echo is refreshed by the HIGH handler.
            SHOW_ASKED_ITERATION_LOW_FB  .Value = (ushort) ( SHOW_ASKED_ITERATION_LOW  .UshortValue ) ; 
            __context__.SourceCodeLine = 300;
            ITERATION = (uint) ( TEST_ITERATION ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_ASKED_ITERATION_HIGH_OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 306;
        // Same computation as the LOW handler. Example: HIGH 2 with LOW 0 gives 131072.
        TEST_ITERATION = (uint) ( (SHOW_ASKED_ITERATION_HIGH  .UintValue*65536) + SHOW_ASKED_ITERATION_LOW  .UintValue ) ; 
        __context__.SourceCodeLine = 307;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TEST_ITERATION < 1 ) ) || Functions.TestForTrue( Functions.BoolToInt( TEST_ITERATION > 4294967295U ) ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 308;
            MESSAGE_TXT  .UpdateValue ( "Invalid iteration parameter"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 311;
            // Only the HIGH echo is refreshed here; the LOW echo keeps its last accepted value.
            SHOW_ASKED_ITERATION_HIGH_FB  .Value = (ushort) ( SHOW_ASKED_ITERATION_HIGH  .UshortValue ) ; 
            __context__.SourceCodeLine = 312;
            ITERATION = (uint) ( TEST_ITERATION ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SHOW_ASKED_ITERATION_OnChange_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 318;
        // Text longer than 10 characters is refused, since 10 digits are enough for any 32-bit
        // value. Unlike the analog path, a text of 0 is accepted and sets ITERATION to 0, which
        // the load button then refuses.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( Functions.Length( SHOW_ASKED_ITERATION ) > 10 ) ) || Functions.TestForTrue( Functions.BoolToInt( Functions.Atol( SHOW_ASKED_ITERATION ) > 4294967295U ) ) ) )  ) ) 
            { 
            __context__.SourceCodeLine = 319;
            MESSAGE_TXT  .UpdateValue ( "Invalid iteration parameter"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 322;
            SHOW_ASKED_ITERATION_FB  .UpdateValue ( SHOW_ASKED_ITERATION  ) ; 
            __context__.SourceCodeLine = 323;
            // Atol converts the text and overwrites any value set through the analog pair, so
            // whichever iteration input was written last decides what a load sends.
            ITERATION = (uint) ( Functions.Atol( SHOW_ASKED_ITERATION ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object FROM_VERTIGE_OnChange_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 329;
        // Parsing starts only when no pass of TRAITE_RX is already running; the pass that is
        // running picks up the new data on its next loop.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ) )  ) ) 
            {
            __context__.SourceCodeLine = 330;
            TRAITE_RX (  __context__ ) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    // Fixes the string capacities: 300 characters for one reply, 255 for each stored name and 25
    // for the current iteration text.
    STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
    TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
    MEM_CURRENT_USER_NAME_FB  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    MEM_CURRENT_SHOW_NAME_FB  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    MEM_CURRENT_ITERATION_FB  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 25, this );
    MEM_ASKED_USER_NAME_FB  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    MEM_ASKED_SHOW_NAME_FB  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    
    // Each signal is built with its constant index and added to its list under the same index,
    // which ties the object to that position on the module.
    REFRESH_ALL = new DigitalInput( REFRESH_ALL__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
    
    SHOW_LOAD_PB = new DigitalInput( SHOW_LOAD_PB__DigitalInput__, this );
    m_DigitalInputList.Add( SHOW_LOAD_PB__DigitalInput__, SHOW_LOAD_PB );
    
    SHOW_UNLOAD_PB = new DigitalInput( SHOW_UNLOAD_PB__DigitalInput__, this );
    m_DigitalInputList.Add( SHOW_UNLOAD_PB__DigitalInput__, SHOW_UNLOAD_PB );
    
    REFRESH_IN_PROGRESS_FB = new DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
    
    SHOW_READY_FB = new DigitalOutput( SHOW_READY_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( SHOW_READY_FB__DigitalOutput__, SHOW_READY_FB );
    
    SHOW_LOAD_STATUS_FB = new DigitalOutput( SHOW_LOAD_STATUS_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( SHOW_LOAD_STATUS_FB__DigitalOutput__, SHOW_LOAD_STATUS_FB );
    
    SHOW_ASKED_ITERATION_HIGH = new AnalogInput( SHOW_ASKED_ITERATION_HIGH__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SHOW_ASKED_ITERATION_HIGH__AnalogSerialInput__, SHOW_ASKED_ITERATION_HIGH );
    
    SHOW_ASKED_ITERATION_LOW = new AnalogInput( SHOW_ASKED_ITERATION_LOW__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SHOW_ASKED_ITERATION_LOW__AnalogSerialInput__, SHOW_ASKED_ITERATION_LOW );
    
    SHOW_ASKED_ITERATION_HIGH_FB = new AnalogOutput( SHOW_ASKED_ITERATION_HIGH_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SHOW_ASKED_ITERATION_HIGH_FB__AnalogSerialOutput__, SHOW_ASKED_ITERATION_HIGH_FB );
    
    SHOW_ASKED_ITERATION_LOW_FB = new AnalogOutput( SHOW_ASKED_ITERATION_LOW_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SHOW_ASKED_ITERATION_LOW_FB__AnalogSerialOutput__, SHOW_ASKED_ITERATION_LOW_FB );
    
    SHOW_CURRENT_ITERATION_HIGH_FB = new AnalogOutput( SHOW_CURRENT_ITERATION_HIGH_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SHOW_CURRENT_ITERATION_HIGH_FB__AnalogSerialOutput__, SHOW_CURRENT_ITERATION_HIGH_FB );
    
    SHOW_CURRENT_ITERATION_LOW_FB = new AnalogOutput( SHOW_CURRENT_ITERATION_LOW_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SHOW_CURRENT_ITERATION_LOW_FB__AnalogSerialOutput__, SHOW_CURRENT_ITERATION_LOW_FB );
    
    // The iteration text input holds up to 16 characters, which is more than the 10 its change
    // handler accepts.
    SHOW_ASKED_ITERATION = new StringInput( SHOW_ASKED_ITERATION__AnalogSerialInput__, 16, this );
    m_StringInputList.Add( SHOW_ASKED_ITERATION__AnalogSerialInput__, SHOW_ASKED_ITERATION );
    
    SHOW_ASKED_USER_NAME = new StringInput( SHOW_ASKED_USER_NAME__AnalogSerialInput__, 255, this );
    m_StringInputList.Add( SHOW_ASKED_USER_NAME__AnalogSerialInput__, SHOW_ASKED_USER_NAME );
    
    SHOW_ASKED_SHOW_NAME = new StringInput( SHOW_ASKED_SHOW_NAME__AnalogSerialInput__, 255, this );
    m_StringInputList.Add( SHOW_ASKED_SHOW_NAME__AnalogSerialInput__, SHOW_ASKED_SHOW_NAME );
    
    SHOW_ASKED_ITERATION_FB = new StringOutput( SHOW_ASKED_ITERATION_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( SHOW_ASKED_ITERATION_FB__AnalogSerialOutput__, SHOW_ASKED_ITERATION_FB );
    
    SHOW_ASKED_USER_NAME_FB = new StringOutput( SHOW_ASKED_USER_NAME_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( SHOW_ASKED_USER_NAME_FB__AnalogSerialOutput__, SHOW_ASKED_USER_NAME_FB );
    
    SHOW_ASKED_SHOW_NAME_FB = new StringOutput( SHOW_ASKED_SHOW_NAME_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( SHOW_ASKED_SHOW_NAME_FB__AnalogSerialOutput__, SHOW_ASKED_SHOW_NAME_FB );
    
    CURRENT_ITERATION_FB = new StringOutput( CURRENT_ITERATION_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CURRENT_ITERATION_FB__AnalogSerialOutput__, CURRENT_ITERATION_FB );
    
    CURRENT_USER_NAME_FB = new StringOutput( CURRENT_USER_NAME_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CURRENT_USER_NAME_FB__AnalogSerialOutput__, CURRENT_USER_NAME_FB );
    
    CURRENT_SHOW_NAME_FB = new StringOutput( CURRENT_SHOW_NAME_FB__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CURRENT_SHOW_NAME_FB__AnalogSerialOutput__, CURRENT_SHOW_NAME_FB );
    
    MESSAGE_TXT = new StringOutput( MESSAGE_TXT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__, MESSAGE_TXT );
    
    TO_VERTIGE = new StringOutput( TO_VERTIGE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_VERTIGE__AnalogSerialOutput__, TO_VERTIGE );
    
    // FROM_VERTIGE accumulates incoming text, up to 5000 characters, until TRAITE_RX removes
    // complete replies from it.
    FROM_VERTIGE = new BufferInput( FROM_VERTIGE__AnalogSerialInput__, 5000, this );
    m_StringInputList.Add( FROM_VERTIGE__AnalogSerialInput__, FROM_VERTIGE );
    
    // The wait delegates are created before the handlers below are attached, so a handler that
    // starts a timer finds its callback already set.
    TIMOUT_FOR_LOAD_FOUND_Callback = new WaitFunction( TIMOUT_FOR_LOAD_FOUND_CallbackFn );
    TIMOUT_FOR_LOAD_SHOW_Callback = new WaitFunction( TIMOUT_FOR_LOAD_SHOW_CallbackFn );
    // Button pushes go to the refresh, load and unload handlers, serial and analog changes go to
    // the handlers that store requested values, and buffer changes go to FROM_VERTIGE_OnChange_8.
    REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
    SHOW_LOAD_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOW_LOAD_PB_OnPush_1, false ) );
    SHOW_UNLOAD_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOW_UNLOAD_PB_OnPush_2, false ) );
    SHOW_ASKED_USER_NAME.OnSerialChange.Add( new InputChangeHandlerWrapper( SHOW_ASKED_USER_NAME_OnChange_3, false ) );
    SHOW_ASKED_SHOW_NAME.OnSerialChange.Add( new InputChangeHandlerWrapper( SHOW_ASKED_SHOW_NAME_OnChange_4, false ) );
    SHOW_ASKED_ITERATION_LOW.OnAnalogChange.Add( new InputChangeHandlerWrapper( SHOW_ASKED_ITERATION_LOW_OnChange_5, false ) );
    SHOW_ASKED_ITERATION_HIGH.OnAnalogChange.Add( new InputChangeHandlerWrapper( SHOW_ASKED_ITERATION_HIGH_OnChange_6, false ) );
    SHOW_ASKED_ITERATION.OnSerialChange.Add( new InputChangeHandlerWrapper( SHOW_ASKED_ITERATION_OnChange_7, false ) );
    FROM_VERTIGE.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_VERTIGE_OnChange_8, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to SplusObject; signals,
/// strings and handlers are all set up in LogosSplusInitialize.
/// </summary>
public UserModuleClass_VERTIGE_WORKSPACE_V1_00 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Structure handed to the base class as NVRAM in LogosSplusInitialize; it declares no members of
/// its own.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

/// <summary>
/// Returns 1 for null and 0 for any other object, giving an integer result in place of a bool.
/// </summary>
public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 in place of a bool; Wait passes its
/// timeout through in milliseconds.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }

}

/// <summary>
/// Wraps CMutex in the same way; WaitForMutex returns 1 when the underlying wait succeeds and 0
/// otherwise.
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
