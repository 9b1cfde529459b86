/*
 * Drives a device over a line-based serial link. Pushes on three digital inputs send fixed
 * newline-terminated commands out on TO_VERTIGE, and text arriving on FROM_VERTIGE is split into
 * \r\n-terminated lines and turned into feedback outputs. LogosSplusInitialize creates and
 * registers every input and output and attaches the four event handlers. FunctionMain then sets
 * the beta threshold that the version parsing depends on. Each change of the receive buffer calls
 * TRAITE_RX unless a drain is already running, which is tracked by the shared
 * TRAITE_BUFFER_IN_PROGRESS flag. TRAITE_RX recognises each line by a tag and sets the refresh
 * flag, the device model name, or one of three version strings, each decoded from a decimal number
 * whose top bit marks a beta build.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_VERTIGE_GENERAL_V1_00
{
    /// <summary>
    /// Parser state lives in instance fields rather than locals, so every handler on one instance
    /// shares the same buffer, flag and working strings.
    /// </summary>
    public class UserModuleClass_VERTIGE_GENERAL_V1_00 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each constant is the index passed to one input or output constructor in
        /// LogosSplusInitialize and is also its key in the matching list. Analog and string outputs
        /// share one numbering, so CONNECTION_STATUS_FB takes 0 and the string outputs take 1 to 6.
        /// </summary>
        const uint REFRESH_ALL__DigitalInput__ = 0;
        const uint GENERAL_INFOS_RQ_PB__DigitalInput__ = 1;
        const uint REBOOT_PB__DigitalInput__ = 2;
        const uint FROM_VERTIGE__AnalogSerialInput__ = 0;
        const uint REFRESH_IN_PROGRESS_FB__DigitalOutput__ = 0;
        const uint CONNECTION_STATUS_FB__AnalogSerialOutput__ = 0;
        const uint DEVICE_TYPE__DOLLAR____AnalogSerialOutput__ = 1;
        const uint CMD_SET_VER__DOLLAR____AnalogSerialOutput__ = 2;
        const uint UPDATER_VER__DOLLAR____AnalogSerialOutput__ = 3;
        const uint FIRMWARE_VER__DOLLAR____AnalogSerialOutput__ = 4;
        const uint MESSAGE_TXT__AnalogSerialOutput__ = 5;
        const uint TO_VERTIGE__AnalogSerialOutput__ = 6;
        
        DigitalInput REFRESH_ALL;
        DigitalInput GENERAL_INFOS_RQ_PB;
        DigitalInput REBOOT_PB;
        BufferInput FROM_VERTIGE;
        DigitalOutput REFRESH_IN_PROGRESS_FB;
        AnalogOutput CONNECTION_STATUS_FB;
        StringOutput DEVICE_TYPE__DOLLAR__;
        StringOutput CMD_SET_VER__DOLLAR__;
        StringOutput UPDATER_VER__DOLLAR__;
        StringOutput FIRMWARE_VER__DOLLAR__;
        StringOutput MESSAGE_TXT;
        StringOutput TO_VERTIGE;
        /// <summary>
        /// Set to 1 while TRAITE_RX drains the buffer. FROM_VERTIGE_OnChange_3 only starts a drain
        /// when it reads 0.
        /// </summary>
        ushort TRAITE_BUFFER_IN_PROGRESS = 0;
        
        
        
        
        /// <summary>
        /// Number read from a SYdie line. A value above zero turns REFRESH_IN_PROGRESS_FB on, and
        /// zero turns it off.
        /// </summary>
        ushort DATA1 = 0;
        /// <summary>
        /// Holds the line currently being parsed, cut from FROM_VERTIGE including its \r\n ending.
        /// Its 50-character capacity is set in LogosSplusInitialize.
        /// </summary>
        CrestronString STRING_TO_PARSE;
        /// <summary>
        /// Receives text cut off the current line: first the tag and whatever precedes it, then,
        /// for version lines, the bare digits that get decoded.
        /// </summary>
        CrestronString TRASH;
        /// <summary>
        /// Loop counter for the digit-decoding loops, running from 1 to the digit count.
        /// </summary>
        ushort TRAITE_RX_COUNT;
        /// <summary>
        /// Threshold above which a version word counts as beta, set to 2^31 in FunctionMain. It is
        /// 0 until then.
        /// </summary>
        uint VER_WORD_LIMITE_BETA = 0;
        /// <summary>
        /// Decoded 32-bit version word and its 16-bit halves. The high half carries the first
        /// number in its upper byte and the second in its lower byte, and the low half is the third
        /// number. The FIRMWARE and CMD_SET fields below use the same layout.
        /// </summary>
        uint UPDATER_VER_WORD;
        ushort UPDATER_VER_HIGH;
        ushort UPDATER_VER_LOW;
        uint FIRMWARE_VER_WORD;
        ushort FIRMWARE_VER_HIGH;
        ushort FIRMWARE_VER_LOW;
        uint CMD_SET_VER_WORD;
        ushort CMD_SET_VER_HIGH;
        ushort CMD_SET_VER_LOW;
        /// <summary>
        /// Place value of the digit being added: 1, then 10, then 100, and so on. It is reset to 1
        /// before each number is decoded.
        /// </summary>
        uint PUISSANCE;

        ushort MEM_CONNECTION_STATUS_FB = 0;
        /// <summary>
        /// SplusNVRAM Class
        /// </summary>
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Created in LogosSplusInitialize and assigned to the base NVRAM property. The structure
        /// declares no fields of its own.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Thin wrapper that reports each boolean result of the base event as 1 or 0.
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
        /// Thin wrapper that reports the wait result of the base mutex as 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 for null and 0 for any other object.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        /// <summary>
        /// On a push of REFRESH_ALL, sends one fixed command line on TO_VERTIGE. Any reply is
        /// handled later by TRAITE_RX.
        /// </summary>
        object REFRESH_ALL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            // The same shape repeats in every handler. Exceptions go to ObjectCatchHandler, and
            // ObjectFinallyHandler runs with the event argument whether or not the body threw.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                    
                    __context__.SourceCodeLine = 212;
                    TO_VERTIGE  .UpdateValue ( "1SYdie" + Functions.Chr( 10 )  ) ; 
                    
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Cuts complete lines off the front of FROM_VERTIGE and updates outputs from each one. It is
    /// called only from FROM_VERTIGE_OnChange_3, and it sets the guard flag first so that
    /// overlapping change events do not start a second drain.
    /// </summary>
    private void TRAITE_RX (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 84;
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 86;
        // Keeps draining while a whole line is in the buffer. Data that arrives while a line is
        // being parsed is handled in this same pass rather than by a second call. A part line is
        // left for the serial change that brings its end.
        while ( Functions.TestForTrue  ( ( Functions.Find( "\r\n" , FROM_VERTIGE , 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 89;
            // Remove takes everything up to and including the first \r\n out of the buffer and
            // returns it. The line therefore keeps its ending, and the buffer keeps whatever
            // follows.
            STRING_TO_PARSE  .UpdateValue ( (Functions.Remove ( "\r\n" , FROM_VERTIGE , 1 ) + "")  ) ; 
            __context__.SourceCodeLine = 91;
            // Tags are tested in this order: SYdie, DEV, VEupd, VEfir, VEcmd. Find matches
            // anywhere in the line, so the first tag found wins, and a line containing none of
            // them is dropped without effect.
            if ( Functions.TestForTrue  ( ( Functions.Find( "SYdie" , STRING_TO_PARSE , 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 93;
                // Removes the tag and everything before it from STRING_TO_PARSE, leaving only the
                // value text for Atoi.
                TRASH  .UpdateValue ( (Functions.Remove ( "SYdie" , STRING_TO_PARSE , 1 ) + "")  ) ; 
                __context__.SourceCodeLine = 94;
                // Atoi reads the number from the remaining text. The result is cast to 16 bits,
                // and only whether it is above zero matters below.
                DATA1 = (ushort) ( Functions.Atoi( STRING_TO_PARSE ) ) ; 
                __context__.SourceCodeLine = 95;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DATA1 > 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 96;
                    REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 98;
                    REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 0 ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 100;
                // For a DEV line, the number after the tag selects a model name.
                if ( Functions.TestForTrue  ( ( Functions.Find( "DEV" , STRING_TO_PARSE , 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 102;
                    TRASH  .UpdateValue ( (Functions.Remove ( "DEV" , STRING_TO_PARSE , 1 ) + "")  ) ; 
                    __context__.SourceCodeLine = 103;
                    // Each listed code sets a fixed name. A code not in the list leaves
                    // DEVICE_TYPE__DOLLAR__ holding its previous value.
                    int __SPLS_TMPVAR__SWTCH_1__ = ((int)Functions.Atoi( STRING_TO_PARSE )); 
                    
                        { 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 513 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 105;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "VERTIGE"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 97 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 106;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT1604"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 98 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 107;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SMX12x4"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 99 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 108;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC3204"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 100 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 109;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 105 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 110;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT1604 4K"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 106 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 111;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "SMX12x4 4K"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 107 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 112;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC3204 4K"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 108 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 113;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806 4K"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 112 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 114;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC1602"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 113 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 115;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC1602 4K"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 114 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 116;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "ASC4806 PL"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 116 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 117;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT0802"  ) ; 
                            } 
                        
                        else 
                        if  ( Functions.TestForTrue ( Functions.BoolToInt (__SPLS_TMPVAR__SWTCH_1__ == 117 ) ) ) 
                            { 
                            __context__.SourceCodeLine = 118;
                            DEVICE_TYPE__DOLLAR__  .UpdateValue ( "NXT0802 4K"  ) ; 
                            } 
                        
                        } 
                        
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 121;
                    // The three version tags share one decoding scheme. This branch writes the
                    // UPDATER fields and UPDATER_VER__DOLLAR__.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "VEupd" , STRING_TO_PARSE , 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 123;
                        // Drops the tag and everything before it from STRING_TO_PARSE, leaving the
                        // digits plus the \r\n ending.
                        TRASH  .UpdateValue ( (Functions.Remove ( "VEupd" , STRING_TO_PARSE , 1 ) + "")  ) ; 
                        __context__.SourceCodeLine = 124;
                        // Moves all but the last two characters into TRASH, so the \r\n stays
                        // behind. For value text "16908291\r\n", TRASH gets "16908291".
                        TRASH  .UpdateValue ( (Functions.Remove ( Functions.Length( STRING_TO_PARSE ) - 2 , STRING_TO_PARSE ) + "")  ) ; 
                        __context__.SourceCodeLine = 126;
                        UPDATER_VER_WORD = (uint) ( 0 ) ; 
                        __context__.SourceCodeLine = 127;
                        PUISSANCE = (uint) ( 1 ) ; 
                        __context__.SourceCodeLine = 128;
                        // Walks TRASH from its last character backwards. Step 1 adds the last
                        // digit times 1, step 2 the one before it times 10, and so on. Each
                        // character minus 48, the code of '0', is its digit value. "16908291" sums
                        // to 16908291. An empty TRASH runs no steps and leaves the word at 0,
                        // which is reported as "Release 0.0.0".
                        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ; 
                        ushort __FN_FOREND_VAL__1 = (ushort) Functions.Length( TRASH ); 
                        int __FN_FORSTEP_VAL__1 = (int)1; 
                        TRAITE_RX_COUNT  = __FN_FORSTART_VAL__1 ; 
                        while ( ( __FN_FORSTEP_VAL__1 > 0 ) ? ( TRAITE_RX_COUNT  >= __FN_FORSTART_VAL__1 && TRAITE_RX_COUNT  <= __FN_FOREND_VAL__1 ) : ( TRAITE_RX_COUNT  <= __FN_FORSTART_VAL__1 && TRAITE_RX_COUNT  >= __FN_FOREND_VAL__1 ) ) 
                            { 
                            __context__.SourceCodeLine = 130;
                            UPDATER_VER_WORD = (uint) ( (uint)( UPDATER_VER_WORD ) + ((uint)( (byte) ( Byte( TRASH , (Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1 ) ) - 48 ) * (uint)( PUISSANCE )) ) ; 
                            __context__.SourceCodeLine = 131;
                            PUISSANCE = (uint) ( (uint)( PUISSANCE ) * (uint)( 10 ) ) ; 
                            __context__.SourceCodeLine = 128;
                            TRAITE_RX_COUNT = (ushort) ( TRAITE_RX_COUNT + (ushort) __FN_FORSTEP_VAL__1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 134;
                        // The top bit of the 32-bit word marks a beta build. Any value above
                        // VER_WORD_LIMITE_BETA (2^31) is reported as "Beta", and everything else,
                        // including exactly 2^31, as "Release".
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UPDATER_VER_WORD > VER_WORD_LIMITE_BETA))  ) ) 
                            { 
                            __context__.SourceCodeLine = 136;
                            // Subtracting the threshold clears the beta bit, so the halves below
                            // are split exactly as they are for a release.
                            UPDATER_VER_WORD = (uint) ( (uint)( UPDATER_VER_WORD ) - (uint)( VER_WORD_LIMITE_BETA ) ) ; 
                            __context__.SourceCodeLine = 137;
                            // The first number is bits 8 to 15 of the high half (mask 65280, then
                            // shift right 8), and the second is bits 0 to 7 (mask 255).
                            UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( UPDATER_VER_WORD ) ) ; 
                            __context__.SourceCodeLine = 138;
                            UPDATER_VER_LOW = (ushort) ( Functions.LowWord( UPDATER_VER_WORD ) ) ; 
                            __context__.SourceCodeLine = 139;
                            // Example: 2164391939 is 2^31 plus 16908291, and 16908291 is
                            // 0x01020003. After the subtraction, the high half 0x0102 gives 1 and
                            // 2 and the low half gives 3, so the text is "Beta 1.2.3".
                            UPDATER_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA( (ushort)( ((int)((int)(UPDATER_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(UPDATER_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( UPDATER_VER_LOW ) )  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 143;
                            // No subtraction is done here. A word of exactly 2^31 keeps its top
                            // bit, so its high half is 0x8000 and it prints as "Release 128.0.0".
                            UPDATER_VER_HIGH = (ushort) ( Functions.HighWord( UPDATER_VER_WORD ) ) ; 
                            __context__.SourceCodeLine = 144;
                            UPDATER_VER_LOW = (ushort) ( Functions.LowWord( UPDATER_VER_WORD ) ) ; 
                            __context__.SourceCodeLine = 145;
                            // 16908291 (0x01020003) prints as "Release 1.2.3".
                            UPDATER_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA( (ushort)( ((int)((int)(UPDATER_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(UPDATER_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( UPDATER_VER_LOW ) )  ) ; 
                            } 
                        
                        ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 148;
                        // Same steps as the VEupd branch, but writing the FIRMWARE fields and
                        // FIRMWARE_VER__DOLLAR__.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "VEfir" , STRING_TO_PARSE , 1 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 150;
                            TRASH  .UpdateValue ( (Functions.Remove ( "VEfir" , STRING_TO_PARSE , 1 ) + "")  ) ; 
                            __context__.SourceCodeLine = 151;
                            TRASH  .UpdateValue ( (Functions.Remove ( Functions.Length( STRING_TO_PARSE ) - 2 , STRING_TO_PARSE ) + "")  ) ; 
                            __context__.SourceCodeLine = 153;
                            FIRMWARE_VER_WORD = (uint) ( 0 ) ; 
                            __context__.SourceCodeLine = 154;
                            PUISSANCE = (uint) ( 1 ) ; 
                            __context__.SourceCodeLine = 155;
                            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ; 
                            ushort __FN_FOREND_VAL__2 = (ushort) Functions.Length( TRASH ); 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            TRAITE_RX_COUNT  = __FN_FORSTART_VAL__2 ; 
                            while ( ( __FN_FORSTEP_VAL__2 > 0 ) ? ( TRAITE_RX_COUNT  >= __FN_FORSTART_VAL__2 && TRAITE_RX_COUNT  <= __FN_FOREND_VAL__2 ) : ( TRAITE_RX_COUNT  <= __FN_FORSTART_VAL__2 && TRAITE_RX_COUNT  >= __FN_FOREND_VAL__2 ) ) 
                                { 
                                __context__.SourceCodeLine = 157;
                                // Digit accumulation identical to the updater loop: the last
                                // character is weighted 1, the one before 10, and so on.
                                FIRMWARE_VER_WORD = (uint) ( (uint)( FIRMWARE_VER_WORD ) + ((uint)( (byte) ( Byte( TRASH , (Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1 ) ) - 48 ) * (uint)( PUISSANCE )) ) ; 
                                __context__.SourceCodeLine = 158;
                                PUISSANCE = (uint) ( (uint)( PUISSANCE ) * (uint)( 10 ) ) ; 
                                __context__.SourceCodeLine = 155;
                                TRAITE_RX_COUNT = (ushort) ( TRAITE_RX_COUNT + (ushort) __FN_FORSTEP_VAL__2 ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 161;
                            // The same beta test against 2^31 as for the updater version.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FIRMWARE_VER_WORD > VER_WORD_LIMITE_BETA))  ) ) 
                                { 
                                __context__.SourceCodeLine = 163;
                                FIRMWARE_VER_WORD = (uint) ( (uint)( FIRMWARE_VER_WORD ) - (uint)( VER_WORD_LIMITE_BETA ) ) ; 
                                __context__.SourceCodeLine = 164;
                                FIRMWARE_VER_HIGH = (ushort) ( Functions.HighWord( FIRMWARE_VER_WORD ) ) ; 
                                __context__.SourceCodeLine = 165;
                                FIRMWARE_VER_LOW = (ushort) ( Functions.LowWord( FIRMWARE_VER_WORD ) ) ; 
                                __context__.SourceCodeLine = 166;
                                FIRMWARE_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA( (ushort)( ((int)((int)(FIRMWARE_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(FIRMWARE_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( FIRMWARE_VER_LOW ) )  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 170;
                                FIRMWARE_VER_HIGH = (ushort) ( Functions.HighWord( FIRMWARE_VER_WORD ) ) ; 
                                __context__.SourceCodeLine = 171;
                                FIRMWARE_VER_LOW = (ushort) ( Functions.LowWord( FIRMWARE_VER_WORD ) ) ; 
                                __context__.SourceCodeLine = 172;
                                FIRMWARE_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA( (ushort)( ((int)((int)(FIRMWARE_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(FIRMWARE_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( FIRMWARE_VER_LOW ) )  ) ; 
                                } 
                            
                            ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 175;
                            // Same steps again, writing the CMD_SET fields and
                            // CMD_SET_VER__DOLLAR__.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "VEcmd" , STRING_TO_PARSE , 1 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 177;
                                TRASH  .UpdateValue ( (Functions.Remove ( "VEcmd" , STRING_TO_PARSE , 1 ) + "")  ) ; 
                                __context__.SourceCodeLine = 178;
                                TRASH  .UpdateValue ( (Functions.Remove ( Functions.Length( STRING_TO_PARSE ) - 2 , STRING_TO_PARSE ) + "")  ) ; 
                                __context__.SourceCodeLine = 180;
                                CMD_SET_VER_WORD = (uint) ( 0 ) ; 
                                __context__.SourceCodeLine = 181;
                                PUISSANCE = (uint) ( 1 ) ; 
                                __context__.SourceCodeLine = 182;
                                ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ; 
                                ushort __FN_FOREND_VAL__3 = (ushort) Functions.Length( TRASH ); 
                                int __FN_FORSTEP_VAL__3 = (int)1; 
                                TRAITE_RX_COUNT  = __FN_FORSTART_VAL__3 ; 
                                while ( ( __FN_FORSTEP_VAL__3 > 0 ) ? ( TRAITE_RX_COUNT  >= __FN_FORSTART_VAL__3 && TRAITE_RX_COUNT  <= __FN_FOREND_VAL__3 ) : ( TRAITE_RX_COUNT  <= __FN_FORSTART_VAL__3 && TRAITE_RX_COUNT  >= __FN_FOREND_VAL__3 ) ) 
                                    { 
                                    __context__.SourceCodeLine = 184;
                                    // Digit accumulation identical to the other two version loops.
                                    CMD_SET_VER_WORD = (uint) ( (uint)( CMD_SET_VER_WORD ) + ((uint)( (byte) ( Byte( TRASH , (Functions.Length( TRASH ) - TRAITE_RX_COUNT) + 1 ) ) - 48 ) * (uint)( PUISSANCE )) ) ; 
                                    __context__.SourceCodeLine = 185;
                                    PUISSANCE = (uint) ( (uint)( PUISSANCE ) * (uint)( 10 ) ) ; 
                                    __context__.SourceCodeLine = 182;
                                    TRAITE_RX_COUNT = (ushort) ( TRAITE_RX_COUNT + (ushort) __FN_FORSTEP_VAL__3 ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 188;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CMD_SET_VER_WORD > VER_WORD_LIMITE_BETA))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 190;
                                    CMD_SET_VER_WORD = (uint) ( (uint)( CMD_SET_VER_WORD ) - (uint)( VER_WORD_LIMITE_BETA ) ) ; 
                                    __context__.SourceCodeLine = 191;
                                    CMD_SET_VER_HIGH = (ushort) ( Functions.HighWord( CMD_SET_VER_WORD ) ) ; 
                                    __context__.SourceCodeLine = 192;
                                    CMD_SET_VER_LOW = (ushort) ( Functions.LowWord( CMD_SET_VER_WORD ) ) ; 
                                    __context__.SourceCodeLine = 193;
                                    CMD_SET_VER__DOLLAR__  .UpdateValue ( "Beta " + Functions.ItoA( (ushort)( ((int)((int)(CMD_SET_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(CMD_SET_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( CMD_SET_VER_LOW ) )  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 197;
                                    CMD_SET_VER_HIGH = (ushort) ( Functions.HighWord( CMD_SET_VER_WORD ) ) ; 
                                    __context__.SourceCodeLine = 198;
                                    CMD_SET_VER_LOW = (ushort) ( Functions.LowWord( CMD_SET_VER_WORD ) ) ; 
                                    __context__.SourceCodeLine = 199;
                                    CMD_SET_VER__DOLLAR__  .UpdateValue ( "Release " + Functions.ItoA( (ushort)( ((int)((int)(CMD_SET_VER_HIGH) & (int)(65280)) ) >> ((int)((int)8) & 0x1F) ) ) + "." + Functions.ItoA( (ushort)( (int)((int)(CMD_SET_VER_HIGH) & (int)(255)) ) ) + "." + Functions.ItoA( (int)( CMD_SET_VER_LOW ) )  ) ; 
                                    } 
                                
                                ; 
                                } 
                            
                            } 
                        
                        } 
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 86;
            } 
        
        __context__.SourceCodeLine = 203;
        // Cleared only once no whole line is left. The next serial change can then start a new
        // drain.
        TRAITE_BUFFER_IN_PROGRESS = (ushort) ( 0 ) ; 
        
        }
        
    /// <summary>
    /// On a push of GENERAL_INFOS_RQ_PB, sends five request lines in sequence with a pause after
    /// each. The replies arrive on FROM_VERTIGE and are decoded by TRAITE_RX.
    /// </summary>
    object GENERAL_INFOS_RQ_PB_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
                
                __context__.SourceCodeLine = 217;
                // Raised here and lowered only when a later SYdie line parses to 0. Nothing in
                // this handler clears it.
                REFRESH_IN_PROGRESS_FB.Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 218;
                // Status text shown while the requests are being sent.
                MESSAGE_TXT  .UpdateValue ( "Module general initializing"  ) ; 
                __context__.SourceCodeLine = 220;
                // Every command ends in a line feed (Chr(10)) only, while incoming lines are split
                // on \r\n in TRAITE_RX.
                TO_VERTIGE  .UpdateValue ( "?" + Functions.Chr( 10 )  ) ; 
                __context__.SourceCodeLine = 221;
                // Delay holds this handler between sends, so the commands go out one at a time
                // with a gap between them.
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 222;
                TO_VERTIGE  .UpdateValue ( "SYclc" + Functions.Chr( 10 )  ) ; 
                __context__.SourceCodeLine = 223;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 224;
                // Requests the updater version, which TRAITE_RX decodes from a line tagged VEupd.
                TO_VERTIGE  .UpdateValue ( "VEupd" + Functions.Chr( 10 )  ) ; 
                __context__.SourceCodeLine = 225;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 226;
                // Requests the firmware version, decoded from a line tagged VEfir.
                TO_VERTIGE  .UpdateValue ( "VEfir" + Functions.Chr( 10 )  ) ; 
                __context__.SourceCodeLine = 227;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 228;
                // Requests the command set version, decoded from a line tagged VEcmd.
                TO_VERTIGE  .UpdateValue ( "VEcmd" + Functions.Chr( 10 )  ) ; 
                __context__.SourceCodeLine = 230;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 231;
                // Set after the last pause. It shows that the requests were sent, not that any
                // reply has arrived.
                MESSAGE_TXT  .UpdateValue ( "Module general initialized"  ) ; 
                
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// On a push of REBOOT_PB, sends one fixed command line on TO_VERTIGE and does nothing else.
/// </summary>
object REBOOT_PB_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
            
            __context__.SourceCodeLine = 234;
            TO_VERTIGE  .UpdateValue ( "1PCreb" + Functions.Chr( 10 )  ) ; 
            
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs on each change of the receive buffer and hands the work to TRAITE_RX.
/// </summary>
object FROM_VERTIGE_OnChange_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
            
            __context__.SourceCodeLine = 238;
            // While a drain is running, this event does no work. The running loop in TRAITE_RX
            // picks up the new bytes from the shared buffer.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TRAITE_BUFFER_IN_PROGRESS == 0))  ) ) 
                {
                __context__.SourceCodeLine = 239;
                TRAITE_RX (  __context__  ) ; 
                }
            
            
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs at start-up and sets the values that the parsing depends on.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 247;
        // 2^31, the top bit of a 32-bit word. Until this line runs the threshold is 0, and any
        // nonzero version word would then take the beta branch.
        VER_WORD_LIMITE_BETA = (uint) ( 2147483648 ) ; 
        
        __context__.SourceCodeLine = 248;
        // Starts the stored connection status at 0.
        MEM_CONNECTION_STATUS_FB = (ushort) ( 0 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
/// <summary>
/// Builds the working strings, creates every input and output with its index constant, registers
/// each in its list, and only then attaches the handlers.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // STRING_TO_PARSE holds one line of up to 50 characters, and TRASH holds up to 300 characters
    // of text cut from a line.
    STRING_TO_PARSE  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 50, this );
    TRASH  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 300, this );
    
    // Digital inputs use indexes 0 to 2, in the same order as the constants.
    REFRESH_ALL = new DigitalInput( REFRESH_ALL__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESH_ALL__DigitalInput__, REFRESH_ALL );
    
    GENERAL_INFOS_RQ_PB = new DigitalInput( GENERAL_INFOS_RQ_PB__DigitalInput__, this );
    m_DigitalInputList.Add( GENERAL_INFOS_RQ_PB__DigitalInput__, GENERAL_INFOS_RQ_PB );
    
    REBOOT_PB = new DigitalInput( REBOOT_PB__DigitalInput__, this );
    m_DigitalInputList.Add( REBOOT_PB__DigitalInput__, REBOOT_PB );
    
    REFRESH_IN_PROGRESS_FB = new DigitalOutput( REFRESH_IN_PROGRESS_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( REFRESH_IN_PROGRESS_FB__DigitalOutput__, REFRESH_IN_PROGRESS_FB );
    
    // CONNECTION_STATUS_FB takes analog index 0, and the string outputs that follow take indexes 1
    // to 6 of the same numbering.
    CONNECTION_STATUS_FB = new AnalogOutput( CONNECTION_STATUS_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CONNECTION_STATUS_FB__AnalogSerialOutput__, CONNECTION_STATUS_FB );
    
    DEVICE_TYPE__DOLLAR__ = new StringOutput( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_TYPE__DOLLAR____AnalogSerialOutput__, DEVICE_TYPE__DOLLAR__ );
    
    CMD_SET_VER__DOLLAR__ = new StringOutput( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( CMD_SET_VER__DOLLAR____AnalogSerialOutput__, CMD_SET_VER__DOLLAR__ );
    
    UPDATER_VER__DOLLAR__ = new StringOutput( UPDATER_VER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( UPDATER_VER__DOLLAR____AnalogSerialOutput__, UPDATER_VER__DOLLAR__ );
    
    FIRMWARE_VER__DOLLAR__ = new StringOutput( FIRMWARE_VER__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( FIRMWARE_VER__DOLLAR____AnalogSerialOutput__, FIRMWARE_VER__DOLLAR__ );
    
    MESSAGE_TXT = new StringOutput( MESSAGE_TXT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( MESSAGE_TXT__AnalogSerialOutput__, MESSAGE_TXT );
    
    TO_VERTIGE = new StringOutput( TO_VERTIGE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( TO_VERTIGE__AnalogSerialOutput__, TO_VERTIGE );
    
    // The receive buffer holds up to 5000 characters, and TRAITE_RX cuts complete lines from its
    // front.
    FROM_VERTIGE = new BufferInput( FROM_VERTIGE__AnalogSerialInput__, 5000, this );
    m_StringInputList.Add( FROM_VERTIGE__AnalogSerialInput__, FROM_VERTIGE );
    
    // Handlers are attached only after every signal exists, since the handlers write to the
    // outputs and read the receive buffer.
    REFRESH_ALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_ALL_OnPush_0, false ) );
    GENERAL_INFOS_RQ_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( GENERAL_INFOS_RQ_PB_OnPush_1, false ) );
    REBOOT_PB.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_PB_OnPush_2, false ) );
    FROM_VERTIGE.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_VERTIGE_OnChange_3, false ) );
    // Registers the NVRAM structure's attributes before it is assigned to the base NVRAM property.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// No set-up is needed here. All signal construction happens in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the base class. Signals
/// are created later, in LogosSplusInitialize.
/// </summary>
public UserModuleClass_VERTIGE_GENERAL_V1_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}



}

}
