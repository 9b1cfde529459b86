/*
 * Keeps the state of up to 90 macros on an external device in step with control signals over a
 * serial link. A REFRESH_ALL push sends used-flag, name and status queries for device indexes 0 to
 * 89 on TO_VERTIGE, and holds REFRESH_IN_PROGRESS_FB high while it runs. TRAITE_RX splits the
 * replies arriving on FROM_VERTIGE into lines. For each line it shifts the index up by one and
 * writes the 1-based used, status and name outputs and the MEM_MACRO_NAME cache. The run buttons
 * and the MACRO_INDEX selector read those used flags and cached names, and send a run command with
 * the index shifted back down; while the refresh flag is high, all three only post a message to
 * MESSAGE_TXT.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes

namespace UserModule_VERTIGE_MACROS_V1_00
{
    /// <summary>
    /// Signals get their join numbers from the constants below, and every signal array is addressed
    /// 1 to 90, matching the index + 1 that TRAITE_RX derives from each reply.
    /// </summary>
    public class UserModuleClass_VERTIGE_MACROS_V1_00 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input joins: MACRO_RUN_PB starts at 2 and takes one join per element, so it
        /// covers 2 to 91.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint INDEXED_MACRO_RUN_PB__DigitalInput__ = 1;
        const uint MACRO_RUN_PB__DigitalInput__ = 2;
        /// <summary>
        /// Analog and serial inputs are numbered in their own list, so these two can reuse 0 and 1.
        /// </summary>
        const uint MACRO_INDEX__AnalogSerialInput__ = 0;
        const uint FROM_VERTIGE__AnalogSerialInput__ = 1;
        /// <summary>
        /// Digital output joins: MACRO_STATUS_FB starts at 2 and covers 2 to 91.
        /// </summary>
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint INDEXED_MACRO_RUN_FB__DigitalOutput__ = 1;
        const uint MACRO_STATUS_FB__DigitalOutput__ = 2;
        /// <summary>
        /// Starts right after MACRO_STATUS_FB's 90 joins, so the used flags cover 92 to 181 without
        /// overlap.
        /// </summary>
        const uint MACRO_USED_STATUS__DigitalOutput__ = 92;
        /// <summary>
        /// MACRO_INDEX_FB sits in the analog output list, while the other four sit in the string
        /// output list. MACRO_NAME starts at 4 and covers 4 to 93.
        /// </summary>
        const uint MACRO_INDEX_FB__AnalogSerialOutput__ = 0;
        const uint INDEXED_MACRO_NAME__AnalogSerialOutput__ = 1;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 2;
        const uint TO_VERTIGE__AnalogSerialOutput__ = 3;
        const uint MACRO_NAME__AnalogSerialOutput__ = 4;
        
        Crestron.Logos.SplusObjects.DigitalInput REFRESH_ALL;
        Crestron.Logos.SplusObjects.DigitalInput INDEXED_MACRO_RUN_PB;
        InOutArray<DigitalInput> MACRO_RUN_PB;
        Crestron.Logos.SplusObjects.AnalogInput MACRO_INDEX;
        Crestron.Logos.SplusObjects.BufferInput FROM_VERTIGE;
        Crestron.Logos.SplusObjects.DigitalOutput REFRESH_IN_PROGRESS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput INDEXED_MACRO_RUN_FB;
        InOutArray<DigitalOutput> MACRO_STATUS_FB;
        InOutArray<DigitalOutput> MACRO_USED_STATUS;
        Crestron.Logos.SplusObjects.AnalogOutput MACRO_INDEX_FB;
        Crestron.Logos.SplusObjects.StringOutput INDEXED_MACRO_NAME;
        Crestron.Logos.SplusObjects.StringOutput MESSAGE_TXT;
        Crestron.Logos.SplusObjects.StringOutput TO_VERTIGE;
        InOutArray<StringOutput> MACRO_NAME;
        ushort MODULE_READY = 0;
        /// <summary>
        /// 1 while TRAITE_RX is draining the buffer. FROM_VERTIGE_OnChange checks it so that the
        /// loop is not entered a second time.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        /// <summary>
        /// After a parse, DATA1 holds the 1-based macro index. DATA2 holds either the reported
        /// value or, for a name reply, the length of the name.
        /// </summary>
        ushort DATA1 = 0;
        ushort DATA2 = 0;
        /// <summary>
        /// Holds one reply line (up to 300 characters) while it is being cut apart. TRASH receives
        /// each cut-off prefix, and its digits are read as the index.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        CrestronString TRASH;
        /// <summary>
        /// Loop counter for the refresh. It is a field rather than a local, so it keeps its last
        /// value between pushes.
        /// </summary>
        ushort COUNT = 0;
        /// <summary>
        /// 1-based index of the last run button pressed.
        /// </summary>
        ushort LAST_ASKED_MACRO = 0;
        /// <summary>
        /// Name cache indexed 1 to 90. Slot 0 is never written, because TRAITE_RX only stores when
        /// DATA1 is at least 1.
        /// </summary>
        CrestronString[] MEM_MACRO_NAME;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Drains FROM_VERTIGE one CR/LF-terminated line at a time. Each line is handled as a
        /// status (MRsta), used flag (MRusd) or name (MRnme) reply. The tag is tested in that
        /// order, and only the first match is processed. The loop only ends once no whole line is
        /// left; a part line waits in the buffer for the serial change that brings its end.
        /// </summary>
        private void TRAITE_RX (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 79;
            // Raised before the loop and lowered only after it, so any serial change that arrives
            // meanwhile skips the call.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 81;
            // Find is checked again on each pass. Lines that arrive while earlier ones are being
            // parsed are therefore handled by this same loop.
            while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , FROM_VERTIGE ))  ) ) 
                { 
                __context__.SourceCodeLine = 84;
                // Remove takes everything up to and including the CR/LF, so STRING_TO_PARSE keeps
                // the terminator. The name parsing below relies on that.
                STRING_TO_PARSE  .UpdateValue ( Functions.Remove ( "\r\n" , FROM_VERTIGE )  ) ; 
                __context__.SourceCodeLine = 86;
                if ( Functions.TestForTrue  ( ( Functions.Find( "MRsta" , STRING_TO_PARSE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 88;
                    // Drops the tag and anything before it, leaving only the index, the comma and
                    // the value.
                    TRASH  .UpdateValue ( Functions.Remove ( "MRsta" , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 89;
                    // TRASH now holds the text from after the tag through the comma; for example,
                    // "MRsta4,1\r\n" leaves "4," here and "1\r\n" in STRING_TO_PARSE.
                    TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                    __context__.SourceCodeLine = 90;
                    // The device index is zero-based, so 1 is added. In the example, 4 becomes 5,
                    // which lines up with the 1-based output arrays.
                    DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                    __context__.SourceCodeLine = 91;
                    // In the example, Atoi reads the 1 from "1\r\n".
                    DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                    // Only indexes 1 to 90 are accepted, since the output arrays have 90 elements.
                    // A line outside that range is still removed from the buffer, but it changes
                    // nothing.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( DATA1 > 0 )) && Functions.TestForTrue ( Functions.BoolToInt( DATA1 < 91 )) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 92;
                        MACRO_STATUS_FB [ DATA1]. Value = (ushort) ( DATA2 ) ; 
                        __context__.SourceCodeLine = 93;
                        // INDEXED_MACRO_RUN_FB mirrors the status of the macro that MACRO_INDEX
                        // currently selects. It changes only when a status reply for that index
                        // arrives, not when MACRO_INDEX itself changes.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 == MACRO_INDEX  .UshortValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 94;
                            INDEXED_MACRO_RUN_FB . Value = (ushort) ( DATA2 ) ; 
                            }
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 96;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "MRusd" , STRING_TO_PARSE ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 98;
                        // The used-flag reply has the same layout as the status reply and is cut
                        // the same way.
                        TRASH  .UpdateValue ( Functions.Remove ( "MRusd" , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 99;
                        TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                        __context__.SourceCodeLine = 100;
                        DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                        __context__.SourceCodeLine = 101;
                        DATA2 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( DATA1 > 0 )) && Functions.TestForTrue ( Functions.BoolToInt( DATA1 < 91 )) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 102;
                            // These flags are what the run and index handlers check before acting
                            // on a macro.
                            MACRO_USED_STATUS [ DATA1]. Value = (ushort) ( DATA2 ) ; 
                            }
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 104;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "MRnme" , STRING_TO_PARSE ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 106;
                            TRASH  .UpdateValue ( Functions.Remove ( "MRnme" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 107;
                            TRASH  .UpdateValue ( Functions.Remove ( "," , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 108;
                            DATA1 = (ushort) ( (Functions.Atoi( TRASH ) + 1) ) ; 
                            __context__.SourceCodeLine = 109;
                            // Cuts through the opening quote, so STRING_TO_PARSE starts at the
                            // first character of the name.
                            TRASH  .UpdateValue ( Functions.Remove ( "\"" , STRING_TO_PARSE )  ) ; 
                            __context__.SourceCodeLine = 110;
                            // What is left is the name, the closing quote and CR/LF. For example,
                            // "Lights\"\r\n" is 9 characters, so DATA2 becomes 6.
                            DATA2 = (ushort) ( (Functions.Length( STRING_TO_PARSE ) - 3) ) ; 
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( DATA1 > 0 )) && Functions.TestForTrue ( Functions.BoolToInt( DATA1 < 91 )) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 111;
                                // Remove with a count takes the first DATA2 characters, which is
                                // just the name. The quote and the terminator stay behind until
                                // the next line overwrites STRING_TO_PARSE.
                                MEM_MACRO_NAME [ DATA1]  .UpdateValue ( Functions.Remove( DATA2, STRING_TO_PARSE )  ) ; 
                                __context__.SourceCodeLine = 112;
                                // The cache keeps the name so that MACRO_INDEX_OnChange can show
                                // it later without asking the device.
                                MACRO_NAME [ DATA1] . UpdateValue ( MEM_MACRO_NAME [ DATA1]  ) ; 
                                }
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 81;
                } 
            
            __context__.SourceCodeLine = 115;
            // Lowered only once no complete line is left. From then on, the next serial change
            // starts a new pass.
            TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
            
            }
            
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 124;
                // Raised first, so that the run and index handlers reject requests during the
                // whole query cycle.
                REFRESH_IN_PROGRESS_FB . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 125;
                MESSAGE_TXT  .UpdateValue ( "Module macro initializing"  ) ; 
                __context__.SourceCodeLine = 127;
                // Copied without the 1 to 90 check that MACRO_INDEX_OnChange applies.
                MACRO_INDEX_FB . Value = (ushort) ( MACRO_INDEX  .UshortValue ) ; 
                __context__.SourceCodeLine = 129;
                ushort __FN_FORSTART_VAL__1 = (ushort) 0;
                ushort __FN_FOREND_VAL__1 = (ushort) 89;
                int __FN_FORSTEP_VAL__1 = (int)1;  
                // The step is +1, so only the first branch of the condition is ever used. COUNT
                // runs from 0 through 89, which is 90 passes, one for each zero-based device
                // index.
                for ( COUNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (COUNT  >= __FN_FORSTART_VAL__1) && (COUNT  <= __FN_FOREND_VAL__1) ) : ( (COUNT  <= __FN_FORSTART_VAL__1) && (COUNT  >= __FN_FOREND_VAL__1) ) ; COUNT  += (ushort)__FN_FORSTEP_VAL__1) 
                    {
                    __context__.SourceCodeLine = 131;
                    // For COUNT = 3 this sends "3,MRusd", "3,MRnme" and "3,MRsta", each ended by
                    // LF only, whereas replies are split on CR/LF.
                    TO_VERTIGE  .UpdateValue ( Functions.ItoA ( (int)( COUNT ) ) +",MRusd"+ Functions.Chr( 10 ) +Functions.ItoA( (int)( COUNT ) ) +",MRnme"+ Functions.Chr( 10 ) +Functions.ItoA( (int)( COUNT ) ) +",MRsta"+ Functions.Chr( 10 )  ) ; 
                    __context__.SourceCodeLine = 132;
                    // A short pause between each of the 90 query groups.
                    Functions.Delay (  (int) ( 1 ) ) ; 
                    __context__.SourceCodeLine = 129;
                    }
                
                __context__.SourceCodeLine = 135;
                // The wait comes before the flag is lowered. TRAITE_RX does not look at the
                // refresh flag, so replies that arrive after it drops are still parsed.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 136;
                MESSAGE_TXT  .UpdateValue ( "Module macro initialized"  ) ; 
                __context__.SourceCodeLine = 137;
                REFRESH_IN_PROGRESS_FB . Value = (ushort) ( 0 ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        object MACRO_RUN_PB_OnPush_1 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 142;
                // During a refresh, the press is answered with a message only.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 144;
                    // Returns the 1-based position of the pressed button within MACRO_RUN_PB,
                    // which is the same numbering as MACRO_USED_STATUS.
                    LAST_ASKED_MACRO = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                    __context__.SourceCodeLine = 145;
                    // Only macros that the device reported as used are run. Before the first
                    // refresh, every flag reads 0.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MACRO_USED_STATUS[ LAST_ASKED_MACRO ] .Value == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 146;
                        // The index is shifted back to zero-based; for example, button 5 sends
                        // "4,1MRrun" followed by LF.
                        TO_VERTIGE  .UpdateValue ( Functions.ItoA ( (int)( (LAST_ASKED_MACRO - 1) ) ) +",1MRrun"+ Functions.Chr( 10 )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 148;
                        MESSAGE_TXT  .UpdateValue ( "Macro not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 151;
                    MESSAGE_TXT  .UpdateValue ( "Module macro refresh in progress"  ) ; 
                    }
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        object INDEXED_MACRO_RUN_PB_OnPush_2 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 156;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 158;
                    // MACRO_INDEX is range-checked here, because it indexes the 90-element arrays
                    // directly. The button handler gets a valid position from the array itself.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( MACRO_INDEX  .UshortValue > 0 )) && Functions.TestForTrue ( Functions.BoolToInt( MACRO_INDEX  .UshortValue < 91 )) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 160;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MACRO_USED_STATUS[ MACRO_INDEX  .UshortValue ] .Value == 1 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 161;
                            // The same shift as the button handler: index 1 sends "0,1MRrun".
                            TO_VERTIGE  .UpdateValue ( Functions.ItoA ( (int)( (MACRO_INDEX  .UshortValue - 1) ) ) +",1MRrun"+ Functions.Chr( 10 )  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 163;
                            MESSAGE_TXT  .UpdateValue ( "Macro not available"  ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 166;
                        MESSAGE_TXT  .UpdateValue ( "Macro index not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 169;
                    MESSAGE_TXT  .UpdateValue ( "Module macro refresh in progress"  ) ; 
                    }
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        object MACRO_INDEX_OnChange_3 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 175;
                // During a refresh, a change of index is reported in MESSAGE_TXT and does not move
                // the feedback.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( REFRESH_IN_PROGRESS_FB  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 177;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( MACRO_INDEX  .UshortValue > 0 )) && Functions.TestForTrue ( Functions.BoolToInt( MACRO_INDEX  .UshortValue < 91 )) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 179;
                        // When the macro is not used, MACRO_INDEX_FB and INDEXED_MACRO_NAME keep
                        // their previous values, so the feedback can lag behind MACRO_INDEX.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MACRO_USED_STATUS[ MACRO_INDEX  .UshortValue ] .Value == 1 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 181;
                            MACRO_INDEX_FB . Value = (ushort) ( MACRO_INDEX  .UshortValue ) ; 
                            __context__.SourceCodeLine = 182;
                            // The name comes from the cache that TRAITE_RX fills, so it stays
                            // empty until a name reply for this index has been parsed.
                            INDEXED_MACRO_NAME  .UpdateValue ( MEM_MACRO_NAME [ MACRO_INDEX  .UshortValue]  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 185;
                            MESSAGE_TXT  .UpdateValue ( "Macro not available"  ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 188;
                        MESSAGE_TXT  .UpdateValue ( "Macro index not available"  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 191;
                    MESSAGE_TXT  .UpdateValue ( "Module macro refresh in progress"  ) ; 
                    }
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        object FROM_VERTIGE_OnChange_4 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 196;
                // Skips the call while a drain is already running. The running loop's next Find
                // picks up the new data.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TRAITE_BUFFER_IN_PROGRESS == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 197;
                    TRAITE_RX (  __context__  ) ; 
                    }
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                
                __context__.SourceCodeLine = 206;
                // At start-up, the feedback mirrors whatever MACRO_INDEX already holds, with no
                // range or used check.
                MACRO_INDEX_FB . Value = (ushort) ( MACRO_INDEX  .UshortValue ) ; 
                
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        public override void LogosSplusInitialize()
        {
            // The NVRAM structure declares no fields, so nothing is kept in it.
            _SplusNVRAM = new SplusNVRAM( this );
            
            STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
            TRASH  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 300, this );
            
            // Sized 91 so that indexes 1 to 90 can be used directly. Each name holds up to 255
            // characters.
            MEM_MACRO_NAME  = new CrestronString[ 91 ];
            for( uint i = 0; i < 91; i++ )
            {
                MEM_MACRO_NAME [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            }
            
            
            REFRESH_ALL = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_ALL__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
            
            INDEXED_MACRO_RUN_PB = new Crestron.Logos.SplusObjects.DigitalInput( INDEXED_MACRO_RUN_PB__DigitalInput__, this );
            m_DigitalInputList.Add( INDEXED_MACRO_RUN_PB__DigitalInput__, INDEXED_MACRO_RUN_PB );
            
            // Each of the signal arrays below has 90 elements, filled at positions i + 1, so
            // element 1 gets the base join and element 90 gets base + 89.
            MACRO_RUN_PB = new InOutArray<DigitalInput>( 90, this );
            for( uint i = 0; i < 90; i++ )
            {
                MACRO_RUN_PB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MACRO_RUN_PB__DigitalInput__ + i, MACRO_RUN_PB__DigitalInput__, this );
                m_DigitalInputList.Add( MACRO_RUN_PB__DigitalInput__ + i, MACRO_RUN_PB[i+1] );
            }
            
            REFRESH_IN_PROGRESS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
            
            INDEXED_MACRO_RUN_FB = new Crestron.Logos.SplusObjects.DigitalOutput( INDEXED_MACRO_RUN_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( INDEXED_MACRO_RUN_FB__DigitalOutput__, INDEXED_MACRO_RUN_FB );
            
            MACRO_STATUS_FB = new InOutArray<DigitalOutput>( 90, this );
            for( uint i = 0; i < 90; i++ )
            {
                MACRO_STATUS_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MACRO_STATUS_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( MACRO_STATUS_FB__DigitalOutput__ + i, MACRO_STATUS_FB[i+1] );
            }
            
            MACRO_USED_STATUS = new InOutArray<DigitalOutput>( 90, this );
            for( uint i = 0; i < 90; i++ )
            {
                MACRO_USED_STATUS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MACRO_USED_STATUS__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( MACRO_USED_STATUS__DigitalOutput__ + i, MACRO_USED_STATUS[i+1] );
            }
            
            MACRO_INDEX = new Crestron.Logos.SplusObjects.AnalogInput( MACRO_INDEX__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MACRO_INDEX__AnalogSerialInput__, MACRO_INDEX );
            
            MACRO_INDEX_FB = new Crestron.Logos.SplusObjects.AnalogOutput( MACRO_INDEX_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( MACRO_INDEX_FB__AnalogSerialOutput__, MACRO_INDEX_FB );
            
            INDEXED_MACRO_NAME = new Crestron.Logos.SplusObjects.StringOutput( INDEXED_MACRO_NAME__AnalogSerialOutput__, this );
            m_StringOutputList.Add( INDEXED_MACRO_NAME__AnalogSerialOutput__, INDEXED_MACRO_NAME );
            
            MESSAGE_TXT = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE_TXT__AnalogSerialOutput__, this );
            m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__, MESSAGE_TXT );
            
            TO_VERTIGE = new Crestron.Logos.SplusObjects.StringOutput( TO_VERTIGE__AnalogSerialOutput__, this );
            m_StringOutputList.Add( TO_VERTIGE__AnalogSerialOutput__, TO_VERTIGE );
            
            MACRO_NAME = new InOutArray<StringOutput>( 90, this );
            for( uint i = 0; i < 90; i++ )
            {
                MACRO_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MACRO_NAME__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( MACRO_NAME__AnalogSerialOutput__ + i, MACRO_NAME[i+1] );
            }
            
            // Incoming serial data collects here, with room for 5000 characters, until TRAITE_RX
            // removes complete lines.
            FROM_VERTIGE = new Crestron.Logos.SplusObjects.BufferInput( FROM_VERTIGE__AnalogSerialInput__, 5000, this );
            m_StringInputList.Add( FROM_VERTIGE__AnalogSerialInput__, FROM_VERTIGE );
            
            
            // Handlers are attached only after every signal they touch has been created.
            REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
            // All 90 buttons share one handler, which finds out which button was pressed through
            // GetLastModifiedArrayIndex.
            for( uint i = 0; i < 90; i++ )
                MACRO_RUN_PB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MACRO_RUN_PB_OnPush_1, false ) );
            
            INDEXED_MACRO_RUN_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( INDEXED_MACRO_RUN_PB_OnPush_2, false ) );
            MACRO_INDEX.OnAnalogChange.Add( new InputChangeHandlerWrapper( MACRO_INDEX_OnChange_3, false ) );
            FROM_VERTIGE.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_VERTIGE_OnChange_4, false ) );
            
            // Registers the empty NVRAM structure with the base object.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference and string encoding unchanged to the base
        /// SplusObject.
        /// </summary>
        public UserModuleClass_VERTIGE_MACROS_V1_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ){}
            
            
        }
        
        /// <summary>
        /// Exposes CEvent with int results, 1 for true and 0 for false, in place of bool.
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
        /// Exposes CMutex the same way, with WaitForMutex returning 1 or 0.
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
