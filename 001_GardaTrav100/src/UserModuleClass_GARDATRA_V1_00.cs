/*
 * Links a program's digital, analog and string signals to a MineolaBridge object held in G_BRIDGE.
 * Incoming pushes and analog changes land in per-signal handlers. Each handler reads the analog
 * values it needs, or the position of the pressed array element, and passes them as ushort
 * arguments to one bridge method. Feedback runs the other way: FunctionMain gives the bridge
 * eighteen delegates pointing at the ON... methods, which write what they receive onto matching
 * outputs, and then starts the bridge with the IPADDRESS text. LogosSplusInitialize must build the
 * signals and attach the handlers, and LogosSimplSharpInitialize must create G_BRIDGE, before any
 * handler or FunctionMain can reach the bridge.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.SimplSharp.GardaTra;

namespace UserModule_GARDATRA_V1_00
{
    /// <summary>
    /// Each instance owns its own signals and its own G_BRIDGE, so two copies of the module in one
    /// program drive two separate bridge objects. Signal handlers return this and run inside the
    /// event framework supplied by SplusObject.
    /// </summary>
    public class UserModuleClass_GARDATRA_V1_00 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Single digital inputs take indices 0 to 23, one each. LogosSplusInitialize registers
        /// every input under its constant, so each constant must stay unique within the digital
        /// input list.
        /// </summary>
        private const uint GETSTATE__DigitalInput__ = 0;
        private const uint DEBUG__DigitalInput__ = 1;
        private const uint POWERON__DigitalInput__ = 2;
        private const uint POWEROFF__DigitalInput__ = 3;
        private const uint INCREMENTMASTERVOLUME__DigitalInput__ = 4;
        private const uint DECREMENTMASTERVOLUME__DigitalInput__ = 5;
        private const uint MUTEMASTER__DigitalInput__ = 6;
        private const uint UNMUTEMASTER__DigitalInput__ = 7;
        private const uint SETOUTPUTDELAY__DigitalInput__ = 8;
        private const uint SETOUTPUTEQPRESET__DigitalInput__ = 9;
        private const uint SETOUTPUTEQ__DigitalInput__ = 10;
        private const uint SETINPUTEQSETTINGS__DigitalInput__ = 11;
        private const uint SETOUTPUTEQSETTINGS__DigitalInput__ = 12;
        private const uint SETINPUTEQPRESET__DigitalInput__ = 13;
        private const uint SETINPUTEQ__DigitalInput__ = 14;
        private const uint EQONOFF__DigitalInput__ = 15;
        private const uint SETALLINPUTEQSTEREOON__DigitalInput__ = 16;
        private const uint SETALLINPUTEQSTEREOOFF__DigitalInput__ = 17;
        private const uint SETXLRINPUTEQSTEREOON__DigitalInput__ = 18;
        private const uint SETXLRINPUTEQSTEREOOFF__DigitalInput__ = 19;
        private const uint SETALLOUTPUTEQSTEREOON__DigitalInput__ = 20;
        private const uint SETALLOUTPUTEQSTEREOOFF__DigitalInput__ = 21;
        private const uint SETALLXLROUTPUTEQSTEREOON__DigitalInput__ = 22;
        private const uint SETALLXLROUTPUTEQSTEREOOFF__DigitalInput__ = 23;
        /// <summary>
        /// Array inputs take a block of consecutive indices. PHANTOMPOWERON holds 16 elements at 24
        /// to 39, which is why PHANTOMPOWEROFF starts at 40. Each later 16-wide block begins 16
        /// past the one before, ending with CLEAROUTPUTEQ at 200 to 215.
        /// </summary>
        private const uint PHANTOMPOWERON__DigitalInput__ = 24;
        private const uint PHANTOMPOWEROFF__DigitalInput__ = 40;
        private const uint INCREMENTINPUTGAIN__DigitalInput__ = 56;
        private const uint DECREMENTINPUTGAIN__DigitalInput__ = 72;
        private const uint MUTEINPUT__DigitalInput__ = 88;
        private const uint UNMUTEINPUT__DigitalInput__ = 104;
        private const uint CLEARINPUTEQ__DigitalInput__ = 120;
        private const uint INCREMENTOUTPUTGAIN__DigitalInput__ = 136;
        private const uint DECREMENTOUTPUTGAIN__DigitalInput__ = 152;
        private const uint MUTEOUTPUT__DigitalInput__ = 168;
        private const uint UNMUTEOUTPUT__DigitalInput__ = 184;
        private const uint CLEAROUTPUTEQ__DigitalInput__ = 200;
        /// <summary>
        /// The three preset arrays are five wide: SAVEPRESET covers 216 to 220, RECALLPRESET 221 to
        /// 225 and CLEARPRESET 226 to 230. Widening any one of them means shifting every base after
        /// it.
        /// </summary>
        private const uint SAVEPRESET__DigitalInput__ = 216;
        private const uint RECALLPRESET__DigitalInput__ = 221;
        private const uint CLEARPRESET__DigitalInput__ = 226;
        /// <summary>
        /// Digital outputs have their own numbering: seven single feedback outputs at 0 to 6, then
        /// three 16-wide arrays.
        /// </summary>
        private const uint CONNECTEDFB__DigitalOutput__ = 0;
        private const uint LICENCEDFB__DigitalOutput__ = 1;
        private const uint INTRIALFB__DigitalOutput__ = 2;
        private const uint POWERFB__DigitalOutput__ = 3;
        private const uint MASTERMUTEFB__DigitalOutput__ = 4;
        private const uint OUTPUTEQSTEREOFB__DigitalOutput__ = 5;
        private const uint INPUTEQSTEREOFB__DigitalOutput__ = 6;
        /// <summary>
        /// INPUTPHANTOMPOWERFB spans 7 to 22, so INPUTMUTEFB begins at 23 and OUTPUTMUTEFB at 39,
        /// ending at 54.
        /// </summary>
        private const uint INPUTPHANTOMPOWERFB__DigitalOutput__ = 7;
        private const uint INPUTMUTEFB__DigitalOutput__ = 23;
        private const uint OUTPUTMUTEFB__DigitalOutput__ = 39;
        /// <summary>
        /// Analog inputs 0 to 17 are single values that handlers read on demand. Indices 6 to 11
        /// and 12 to 17 are the two groups of six that together describe one input EQ band and one
        /// output EQ band.
        /// </summary>
        private const uint INPUT__POUND____AnalogSerialInput__ = 0;
        private const uint OUTPUT__POUND____AnalogSerialInput__ = 1;
        private const uint INDEX__POUND____AnalogSerialInput__ = 2;
        private const uint PRESET__POUND____AnalogSerialInput__ = 3;
        private const uint DELAY__POUND____AnalogSerialInput__ = 4;
        private const uint MASTERVOLUME__POUND____AnalogSerialInput__ = 5;
        private const uint INPUTEQINPUT__POUND____AnalogSerialInput__ = 6;
        private const uint INPUTEQINDEX__POUND____AnalogSerialInput__ = 7;
        private const uint INPUTEQTYPE__POUND____AnalogSerialInput__ = 8;
        private const uint INPUTEQFREQ__POUND____AnalogSerialInput__ = 9;
        private const uint INPUTEQGAINX10__POUND____AnalogSerialInput__ = 10;
        private const uint INPUTEQQVALUEX100__POUND____AnalogSerialInput__ = 11;
        private const uint OUTPUTEQOUTPUT__POUND____AnalogSerialInput__ = 12;
        private const uint OUTPUTEQINDEX__POUND____AnalogSerialInput__ = 13;
        private const uint OUTPUTEQTYPE__POUND____AnalogSerialInput__ = 14;
        private const uint OUTPUTEQFREQ__POUND____AnalogSerialInput__ = 15;
        private const uint OUTPUTEQGAINX10__POUND____AnalogSerialInput__ = 16;
        private const uint OUTPUTEQQVALUEX100__POUND____AnalogSerialInput__ = 17;
        /// <summary>
        /// The 16-wide analog input arrays sit at 18 to 33, 34 to 49 and 50 to 65, with no gaps
        /// between them.
        /// </summary>
        private const uint INPUTGAINX10__POUND____AnalogSerialInput__ = 18;
        private const uint OUTPUTGAINX10__POUND____AnalogSerialInput__ = 34;
        private const uint OUTPUTLEVEL__POUND____AnalogSerialInput__ = 50;
        /// <summary>
        /// The constant names put analog and string outputs in one series. MASTERVOLUMEFB# is 1,
        /// and the 16-wide arrays follow at 2, 18, 34, 50, 66 and 82, so OUTPUTEQPRESETFB# ends at
        /// 97.
        /// </summary>
        private const uint MASTERVOLUMEFB__POUND____AnalogSerialOutput__ = 1;
        private const uint INPUTGAINX10FB__POUND____AnalogSerialOutput__ = 2;
        private const uint INPUTEQPRESETFB__POUND____AnalogSerialOutput__ = 18;
        private const uint OUTPUTGAINX10FB__POUND____AnalogSerialOutput__ = 34;
        private const uint OUTPUTLEVELFB__POUND____AnalogSerialOutput__ = 50;
        private const uint OUTPUTDELAYFB__POUND____AnalogSerialOutput__ = 66;
        private const uint OUTPUTEQPRESETFB__POUND____AnalogSerialOutput__ = 82;
        /// <summary>
        /// Zero is used only by ERRORFB$, which is registered in the string output list, not the
        /// analog one.
        /// </summary>
        private const uint ERRORFB__DOLLAR____AnalogSerialOutput__ = 0;
        /// <summary>
        /// Key of the single string parameter; FunctionMain reads it as text and passes it to the
        /// bridge's Initialise.
        /// </summary>
        private const uint IPADDRESS__Parameter__ = 10;
        
        /// <summary>
        /// Single digital inputs. Those with handlers react only to the rising edge, except DEBUG,
        /// which also reacts on release. EQONOFF, SETINPUTEQSETTINGS and SETOUTPUTEQSETTINGS are
        /// also read as levels by other handlers.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput GETSTATE;
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        Crestron.Logos.SplusObjects.DigitalInput POWERON;
        Crestron.Logos.SplusObjects.DigitalInput POWEROFF;
        Crestron.Logos.SplusObjects.DigitalInput INCREMENTMASTERVOLUME;
        Crestron.Logos.SplusObjects.DigitalInput DECREMENTMASTERVOLUME;
        Crestron.Logos.SplusObjects.DigitalInput MUTEMASTER;
        Crestron.Logos.SplusObjects.DigitalInput UNMUTEMASTER;
        Crestron.Logos.SplusObjects.DigitalInput SETOUTPUTDELAY;
        Crestron.Logos.SplusObjects.DigitalInput SETOUTPUTEQPRESET;
        Crestron.Logos.SplusObjects.DigitalInput SETOUTPUTEQ;
        Crestron.Logos.SplusObjects.DigitalInput SETINPUTEQSETTINGS;
        Crestron.Logos.SplusObjects.DigitalInput SETOUTPUTEQSETTINGS;
        Crestron.Logos.SplusObjects.DigitalInput SETINPUTEQPRESET;
        Crestron.Logos.SplusObjects.DigitalInput SETINPUTEQ;
        /// <summary>
        /// EQONOFF has no handler of its own. SETINPUTEQ and SETOUTPUTEQ read its current level, 0
        /// or 1, at the moment they are pushed, so it must be set before either of them is pulsed.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput EQONOFF;
        Crestron.Logos.SplusObjects.DigitalInput SETALLINPUTEQSTEREOON;
        Crestron.Logos.SplusObjects.DigitalInput SETALLINPUTEQSTEREOOFF;
        Crestron.Logos.SplusObjects.DigitalInput SETXLRINPUTEQSTEREOON;
        Crestron.Logos.SplusObjects.DigitalInput SETXLRINPUTEQSTEREOOFF;
        Crestron.Logos.SplusObjects.DigitalInput SETALLOUTPUTEQSTEREOON;
        Crestron.Logos.SplusObjects.DigitalInput SETALLOUTPUTEQSTEREOOFF;
        Crestron.Logos.SplusObjects.DigitalInput SETALLXLROUTPUTEQSTEREOON;
        Crestron.Logos.SplusObjects.DigitalInput SETALLXLROUTPUTEQSTEREOOFF;
        /// <summary>
        /// Arrays of 16 or 5 inputs whose elements are filled at positions 1 upward. All elements
        /// of one array share a single handler, which finds the pressed element through
        /// GetLastModifiedArrayIndex.
        /// </summary>
        InOutArray<DigitalInput> PHANTOMPOWERON;
        InOutArray<DigitalInput> PHANTOMPOWEROFF;
        InOutArray<DigitalInput> INCREMENTINPUTGAIN;
        InOutArray<DigitalInput> DECREMENTINPUTGAIN;
        InOutArray<DigitalInput> MUTEINPUT;
        InOutArray<DigitalInput> UNMUTEINPUT;
        InOutArray<DigitalInput> CLEARINPUTEQ;
        InOutArray<DigitalInput> INCREMENTOUTPUTGAIN;
        InOutArray<DigitalInput> DECREMENTOUTPUTGAIN;
        InOutArray<DigitalInput> MUTEOUTPUT;
        InOutArray<DigitalInput> UNMUTEOUTPUT;
        InOutArray<DigitalInput> CLEAROUTPUTEQ;
        InOutArray<DigitalInput> SAVEPRESET;
        InOutArray<DigitalInput> RECALLPRESET;
        InOutArray<DigitalInput> CLEARPRESET;
        /// <summary>
        /// INPUT# has no change handler and is only read by SETINPUTEQPRESET and SETINPUTEQ, so
        /// changing it alone sends nothing.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput INPUT__POUND__;
        /// <summary>
        /// OUTPUT# is likewise read only on demand, shared by SETOUTPUTDELAY, SETOUTPUTEQPRESET and
        /// SETOUTPUTEQ.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput OUTPUT__POUND__;
        /// <summary>
        /// INDEX# is shared by the input and output EQ on/off commands, and PRESET# below by both
        /// EQ preset commands. One value therefore serves two commands.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput INDEX__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput PRESET__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput DELAY__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput MASTERVOLUME__POUND__;
        /// <summary>
        /// The six INPUTEQ values are always sent together as one band description. A change to any
        /// of them resends all six, but only while SETINPUTEQSETTINGS is high.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQINPUT__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQINDEX__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQTYPE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQFREQ__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQGAINX10__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput INPUTEQQVALUEX100__POUND__;
        /// <summary>
        /// The six OUTPUTEQ values follow the same rule, gated by SETOUTPUTEQSETTINGS.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQOUTPUT__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQINDEX__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQTYPE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQFREQ__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQGAINX10__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput OUTPUTEQQVALUEX100__POUND__;
        /// <summary>
        /// Per-channel analog inputs. A change on any element sends that element's index and new
        /// value at once, with no enable input.
        /// </summary>
        InOutArray<AnalogInput> INPUTGAINX10__POUND__;
        InOutArray<AnalogInput> OUTPUTGAINX10__POUND__;
        InOutArray<AnalogInput> OUTPUTLEVEL__POUND__;
        /// <summary>
        /// Feedback outputs are written only by the ON... callbacks the bridge invokes; nothing in
        /// this class reads them back or sets them from a push.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput CONNECTEDFB;
        Crestron.Logos.SplusObjects.DigitalOutput LICENCEDFB;
        Crestron.Logos.SplusObjects.DigitalOutput INTRIALFB;
        Crestron.Logos.SplusObjects.DigitalOutput POWERFB;
        Crestron.Logos.SplusObjects.DigitalOutput MASTERMUTEFB;
        Crestron.Logos.SplusObjects.DigitalOutput OUTPUTEQSTEREOFB;
        Crestron.Logos.SplusObjects.DigitalOutput INPUTEQSTEREOFB;
        /// <summary>
        /// Receives the text of each error the bridge reports through ONERROR.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput ERRORFB__DOLLAR__;
        /// <summary>
        /// Per-channel feedback arrays, indexed 1 to 16 by the IDX the bridge passes to the
        /// matching callback.
        /// </summary>
        InOutArray<DigitalOutput> INPUTPHANTOMPOWERFB;
        InOutArray<DigitalOutput> INPUTMUTEFB;
        InOutArray<DigitalOutput> OUTPUTMUTEFB;
        Crestron.Logos.SplusObjects.AnalogOutput MASTERVOLUMEFB__POUND__;
        InOutArray<AnalogOutput> INPUTGAINX10FB__POUND__;
        InOutArray<AnalogOutput> INPUTEQPRESETFB__POUND__;
        InOutArray<AnalogOutput> OUTPUTGAINX10FB__POUND__;
        InOutArray<AnalogOutput> OUTPUTLEVELFB__POUND__;
        InOutArray<AnalogOutput> OUTPUTDELAYFB__POUND__;
        InOutArray<AnalogOutput> OUTPUTEQPRESETFB__POUND__;
        /// <summary>
        /// FunctionMain reads this parameter once, as text, when it starts the bridge.
        /// </summary>
        StringParameter IPADDRESS;
        
        /// <summary>
        /// Stays null until LogosSimplSharpInitialize creates it. Every handler and FunctionMain
        /// call through it, so a call made earlier throws, and their catch blocks pass that
        /// exception to ObjectCatchHandler.
        /// </summary>
        MineolaBridge G_BRIDGE = null;
        
        /// <summary>
        /// Created at the start of LogosSplusInitialize and handed to the base class's NVRAM member
        /// at its end.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Push handler for GETSTATE. It calls GetState with no arguments and does not use any
        /// return value, so any result can only arrive through the feedback delegates set in
        /// FunctionMain.
        /// </summary>
        object GETSTATE_OnPush_0 ( Object __EventInfo__ ) 
        { 
            
            // Every signal handler has this shape. The event info is cast, a context is started
            // from it, and one bridge call is made. Any exception goes to ObjectCatchHandler
            // instead of leaving the handler, and ObjectFinallyHandler runs on every path.
            try
            {
                // In the array handlers, GetLastModifiedArrayIndex reads this SignalEventArgs to
                // find which element changed; here it only seeds the context.
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                {
                    __context__.SourceCodeLine = 131;
                    G_BRIDGE . GetState ( ) ; 
                    
                }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally
            {   
                ObjectFinallyHandler( __EventInfo__ );
            }
            // Returns the same value whether the bridge call succeeded or was caught, so the
            // caller cannot tell the two apart from the result.
            return this;
        }
        
    /// <summary>
    /// Push sends UpdateDebug(1) and the paired release handler sends UpdateDebug(0). The bridge's
    /// debug setting therefore follows the DEBUG input level rather than toggling.
    /// </summary>
    object DEBUG_OnPush_1 ( Object __EventInfo__ )
    { 
        
        try
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            {
                __context__.SourceCodeLine = 136;
                G_BRIDGE . UpdateDebug ( (ushort)( 1 )) ; 
                
            }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally
        {    
            ObjectFinallyHandler( __EventInfo__ );
        }
        return this;
    }
    
/// <summary>
/// Release half of the DEBUG pair. Push always sends 1, so without this handler debugging would
/// stay on after the first push.
/// </summary>
object DEBUG_OnRelease_2 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 141;
            G_BRIDGE . UpdateDebug ( (ushort)( 0 )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// POWERON and POWEROFF are separate one-way commands, not a toggle. POWERFB is set only when the
/// bridge reports back through ONPOWER, never by these pushes.
/// </summary>
object POWERON_OnPush_3 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 146;
            G_BRIDGE . PowerOn ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends PowerOff whatever POWERFB currently shows.
/// </summary>
object POWEROFF_OnPush_4 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 151;
            G_BRIDGE . PowerOff ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// One step per push. Only the rising edge is registered, so holding the input sends a single
/// IncrementMasterVolume, and repeated steps need repeated pushes.
/// </summary>
object INCREMENTMASTERVOLUME_OnPush_5 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 156;
            G_BRIDGE . IncrementMasterVolume ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Mirror of the increment handler using DecrementMasterVolume. Nothing here computes a step size
/// or clamps the level.
/// </summary>
object DECREMENTMASTERVOLUME_OnPush_6 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 161;
            G_BRIDGE . DecrementMasterVolume ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Explicit mute, not a toggle. MASTERMUTEFB changes only through the ONMASTERMUTE callback.
/// </summary>
object MUTEMASTER_OnPush_7 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 166;
            G_BRIDGE . MuteMaster ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Explicit unmute, the counterpart of MUTEMASTER, with the same feedback path.
/// </summary>
object UNMUTEMASTER_OnPush_8 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 171;
            G_BRIDGE . UnmuteMaster ( ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Shared push handler for all five SAVEPRESET elements. The preset number sent is the position of
/// the element that was pushed.
/// </summary>
object SAVEPRESET_OnPush_9 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINDEX__1__ = 0;
        
        {
            __context__.SourceCodeLine = 177;
            // GetLastModifiedArrayIndex gives the 1-based position used when the array was filled.
            // Pushing the third element, at index 218, sends SavePreset(3), and the values sent
            // run from 1 to 5.
            __SPLS_TMPVAR__SENDINGINDEX__1__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 178;
            G_BRIDGE . SavePreset ( (ushort)( __SPLS_TMPVAR__SENDINGINDEX__1__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Same pattern as SAVEPRESET: element n of RECALLPRESET, at index 220 + n, sends RecallPreset(n).
/// </summary>
object RECALLPRESET_OnPush_10 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINDEX__2__ = 0;
        
        {
            __context__.SourceCodeLine = 184;
            __SPLS_TMPVAR__SENDINGINDEX__2__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 185;
            G_BRIDGE . RecallPreset ( (ushort)( __SPLS_TMPVAR__SENDINGINDEX__2__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of CLEARPRESET, at index 225 + n, sends ClearPreset(n) for n from 1 to 5.
/// </summary>
object CLEARPRESET_OnPush_11 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINDEX__3__ = 0;
        
        {
            __context__.SourceCodeLine = 191;
            __SPLS_TMPVAR__SENDINGINDEX__3__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 192;
            G_BRIDGE . ClearPreset ( (ushort)( __SPLS_TMPVAR__SENDINGINDEX__3__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Shared handler for the 16 PHANTOMPOWERON elements; the channel number sent is the pushed
/// element's position.
/// </summary>
object PHANTOMPOWERON_OnPush_12 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__4__ = 0;
        
        {
            __context__.SourceCodeLine = 198;
            // Pushing element 5, at index 28, yields 5 here and calls SetInputPhantomPowerOn(5).
            // INPUTPHANTOMPOWERFB[5] changes only when the bridge calls ONINPUTPHANTOMPOWER.
            __SPLS_TMPVAR__SENDINGINPUT__4__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 199;
            G_BRIDGE . SetInputPhantomPowerOn ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__4__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of PHANTOMPOWEROFF sits at index 39 + n and sends SetInputPhantomPowerOff(n).
/// </summary>
object PHANTOMPOWEROFF_OnPush_13 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__5__ = 0;
        
        {
            __context__.SourceCodeLine = 205;
            __SPLS_TMPVAR__SENDINGINPUT__5__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 206;
            G_BRIDGE . SetInputPhantomPowerOff ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__5__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends one whole input EQ band in a single call, using all six values as they stand at push time.
/// These are input, band index, type, frequency, INPUTEQGAINX10# and INPUTEQQVALUEX100#, each cast
/// to ushort with no scaling.
/// </summary>
object SETINPUTEQSETTINGS_OnPush_14 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 211;
            G_BRIDGE . SetInputEqIndexDetails ( (ushort)( INPUTEQINPUT__POUND__ .UshortValue ), (ushort)( INPUTEQINDEX__POUND__ .UshortValue ), (ushort)( INPUTEQTYPE__POUND__ .UshortValue ), (ushort)( INPUTEQFREQ__POUND__ .UshortValue ), (ushort)( INPUTEQGAINX10__POUND__ .UshortValue ), (ushort)( INPUTEQQVALUEX100__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Registered on all six input EQ analog inputs. Whichever one changes, this handler runs and
/// rereads the full set, not only the changed value.
/// </summary>
object INPUTEQINPUT__POUND___OnChange_15 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 216;
            // Live updates happen only while SETINPUTEQSETTINGS is held high; otherwise changes
            // wait in the inputs until the next push. Each change is a separate call, so changing
            // frequency and then gain while held sends two calls, the first still carrying the old
            // gain.
            if ( Functions.TestForTrue  ( ( SETINPUTEQSETTINGS.Value)  ) ) 
                {
                __context__.SourceCodeLine = 218;
                G_BRIDGE . SetInputEqIndexDetails ( (ushort)( INPUTEQINPUT__POUND__ .UshortValue ), (ushort)( INPUTEQINDEX__POUND__ .UshortValue ), (ushort)( INPUTEQTYPE__POUND__ .UshortValue ), (ushort)( INPUTEQFREQ__POUND__ .UshortValue ), (ushort)( INPUTEQGAINX10__POUND__ .UshortValue ), (ushort)( INPUTEQQVALUEX100__POUND__ .UshortValue )) ; 
                }
            
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Output counterpart of SETINPUTEQSETTINGS. It sends the six OUTPUTEQ values in one
/// SetOutputEqIndexDetails call, in the same argument order.
/// </summary>
object SETOUTPUTEQSETTINGS_OnPush_16 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 224;
            G_BRIDGE . SetOutputEqIndexDetails ( (ushort)( OUTPUTEQOUTPUT__POUND__ .UshortValue ), (ushort)( OUTPUTEQINDEX__POUND__ .UshortValue ), (ushort)( OUTPUTEQTYPE__POUND__ .UshortValue ), (ushort)( OUTPUTEQFREQ__POUND__ .UshortValue ), (ushort)( OUTPUTEQGAINX10__POUND__ .UshortValue ), (ushort)( OUTPUTEQQVALUEX100__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Shared by all six output EQ analog inputs; it reads every value again, whichever one changed.
/// </summary>
object OUTPUTEQOUTPUT__POUND___OnChange_17 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 229;
            // Gated by the SETOUTPUTEQSETTINGS level. Holding that input high turns edits into
            // immediate sends, and releasing it stops them.
            if ( Functions.TestForTrue  ( ( SETOUTPUTEQSETTINGS.Value)  ) ) 
                {
                __context__.SourceCodeLine = 231;
                G_BRIDGE . SetOutputEqIndexDetails ( (ushort)( OUTPUTEQOUTPUT__POUND__ .UshortValue ), (ushort)( OUTPUTEQINDEX__POUND__ .UshortValue ), (ushort)( OUTPUTEQTYPE__POUND__ .UshortValue ), (ushort)( OUTPUTEQFREQ__POUND__ .UshortValue ), (ushort)( OUTPUTEQGAINX10__POUND__ .UshortValue ), (ushort)( OUTPUTEQQVALUEX100__POUND__ .UshortValue )) ; 
                }
            
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of INCREMENTINPUTGAIN, at index 55 + n, sends IncrementInputGain(n). Only the push
/// edge is handled, so each push is one step.
/// </summary>
object INCREMENTINPUTGAIN_OnPush_18 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__15__ = 0;
        
        {
            __context__.SourceCodeLine = 238;
            __SPLS_TMPVAR__SENDINGINPUT__15__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 239;
            G_BRIDGE . IncrementInputGain ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__15__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of DECREMENTINPUTGAIN, at index 71 + n, sends DecrementInputGain(n).
/// </summary>
object DECREMENTINPUTGAIN_OnPush_19 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__16__ = 0;
        
        {
            __context__.SourceCodeLine = 245;
            __SPLS_TMPVAR__SENDINGINPUT__16__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 246;
            G_BRIDGE . DecrementInputGain ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__16__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of MUTEINPUT, at index 87 + n, sends MuteInput(n). INPUTMUTEFB[n] follows only through
/// ONINPUTMUTE.
/// </summary>
object MUTEINPUT_OnPush_20 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__17__ = 0;
        
        {
            __context__.SourceCodeLine = 252;
            __SPLS_TMPVAR__SENDINGINPUT__17__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 253;
            G_BRIDGE . MuteInput ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__17__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of UNMUTEINPUT, at index 103 + n, sends UnmuteInput(n).
/// </summary>
object UNMUTEINPUT_OnPush_21 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__18__ = 0;
        
        {
            __context__.SourceCodeLine = 259;
            __SPLS_TMPVAR__SENDINGINPUT__18__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 260;
            G_BRIDGE . UnmuteInput ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__18__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of CLEARINPUTEQ, at index 119 + n, sends ClearInputEq(n).
/// </summary>
object CLEARINPUTEQ_OnPush_22 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__20__ = 0;
        
        {
            __context__.SourceCodeLine = 266;
            __SPLS_TMPVAR__SENDINGINPUT__20__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 267;
            G_BRIDGE . ClearInputEq ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__20__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Reads INPUT# and PRESET# at push time and sends both. Those analog values must be set first,
/// since changing them alone sends nothing.
/// </summary>
object SETINPUTEQPRESET_OnPush_23 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 272;
            G_BRIDGE . SetInputEqPreset ( (ushort)( INPUT__POUND__ .UshortValue ), (ushort)( PRESET__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sets one EQ band on or off. INPUT# gives the channel, INDEX# the band and the EQONOFF level the
/// state.
/// </summary>
object SETINPUTEQ_OnPush_24 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 277;
            // EQONOFF.Value is 0 or 1 and is cast unchanged, so the state sent is 1 only if
            // EQONOFF is already high when SETINPUTEQ is pushed.
            G_BRIDGE . SetInputEq ( (ushort)( INPUT__POUND__ .UshortValue ), (ushort)( INDEX__POUND__ .UshortValue ), (ushort)( EQONOFF  .Value ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends TurnOnInputEqStereo with argument 0. SETXLRINPUTEQSTEREOON makes the same call with 1, and
/// the two handlers differ in nothing else.
/// </summary>
object SETALLINPUTEQSTEREOON_OnPush_25 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 282;
            G_BRIDGE . TurnOnInputEqStereo ( (ushort)( 0 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Argument 0 again, paired with SETALLINPUTEQSTEREOON. INPUTEQSTEREOFB changes only through
/// ONINPUTEQSTEREO.
/// </summary>
object SETALLINPUTEQSTEREOOFF_OnPush_26 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 287;
            G_BRIDGE . TurnOffInputEqStereo ( (ushort)( 0 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Same call as SETALLINPUTEQSTEREOON, but with argument 1.
/// </summary>
object SETXLRINPUTEQSTEREOON_OnPush_27 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 292;
            G_BRIDGE . TurnOnInputEqStereo ( (ushort)( 1 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Same call as SETALLINPUTEQSTEREOOFF, but with argument 1.
/// </summary>
object SETXLRINPUTEQSTEREOOFF_OnPush_28 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 297;
            G_BRIDGE . TurnOffInputEqStereo ( (ushort)( 1 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of INCREMENTOUTPUTGAIN, at index 135 + n, sends IncrementOutputGain(n), once per push.
/// </summary>
object INCREMENTOUTPUTGAIN_OnPush_29 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__30__ = 0;
        
        {
            __context__.SourceCodeLine = 303;
            __SPLS_TMPVAR__SENDINGOUTPUT__30__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 304;
            G_BRIDGE . IncrementOutputGain ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__30__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of DECREMENTOUTPUTGAIN, at index 151 + n, sends DecrementOutputGain(n).
/// </summary>
object DECREMENTOUTPUTGAIN_OnPush_30 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__31__ = 0;
        
        {
            __context__.SourceCodeLine = 310;
            __SPLS_TMPVAR__SENDINGOUTPUT__31__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 311;
            G_BRIDGE . DecrementOutputGain ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__31__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of MUTEOUTPUT, at index 167 + n, sends MuteOutput(n). OUTPUTMUTEFB[n] is set only
/// through ONOUTPUTMUTE.
/// </summary>
object MUTEOUTPUT_OnPush_31 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__32__ = 0;
        
        {
            __context__.SourceCodeLine = 317;
            __SPLS_TMPVAR__SENDINGOUTPUT__32__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 318;
            G_BRIDGE . MuteOutput ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__32__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of UNMUTEOUTPUT, at index 183 + n, sends UnmuteOutput(n).
/// </summary>
object UNMUTEOUTPUT_OnPush_32 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__33__ = 0;
        
        {
            __context__.SourceCodeLine = 324;
            __SPLS_TMPVAR__SENDINGOUTPUT__33__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 325;
            G_BRIDGE . UnmuteOutput ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__33__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends OUTPUT# and DELAY# as they stand at push time. DELAY# has no change handler, so editing it
/// alone sends nothing.
/// </summary>
object SETOUTPUTDELAY_OnPush_33 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 330;
            G_BRIDGE . SetOutputDelay ( (ushort)( OUTPUT__POUND__ .UshortValue ), (ushort)( DELAY__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Uses the same PRESET# as SETINPUTEQPRESET, so one analog value serves both commands and must be
/// reset between them if they need different presets.
/// </summary>
object SETOUTPUTEQPRESET_OnPush_34 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 335;
            G_BRIDGE . SetOutputEqPreset ( (ushort)( OUTPUT__POUND__ .UshortValue ), (ushort)( PRESET__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Output counterpart of SETINPUTEQ, sharing INDEX# and the EQONOFF level with it. Only the channel
/// differs, coming from OUTPUT# instead of INPUT#.
/// </summary>
object SETOUTPUTEQ_OnPush_35 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 340;
            G_BRIDGE . SetOutputEq ( (ushort)( OUTPUT__POUND__ .UshortValue ), (ushort)( INDEX__POUND__ .UshortValue ), (ushort)( EQONOFF  .Value ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends TurnOnOutputEqStereo(0); the XLR variant further down sends the same call with 1.
/// </summary>
object SETALLOUTPUTEQSTEREOON_OnPush_36 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 345;
            G_BRIDGE . TurnOnOutputEqStereo ( (ushort)( 0 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Sends TurnOffOutputEqStereo(0), paired with SETALLOUTPUTEQSTEREOON.
/// </summary>
object SETALLOUTPUTEQSTEREOOFF_OnPush_37 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 350;
            G_BRIDGE . TurnOffOutputEqStereo ( (ushort)( 0 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Same call as SETALLOUTPUTEQSTEREOON, but with argument 1. OUTPUTEQSTEREOFB follows only through
/// ONOUTPUTEQSTEREO.
/// </summary>
object SETALLXLROUTPUTEQSTEREOON_OnPush_38 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 355;
            G_BRIDGE . TurnOnOutputEqStereo ( (ushort)( 1 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Same call as SETALLOUTPUTEQSTEREOOFF, but with argument 1.
/// </summary>
object SETALLXLROUTPUTEQSTEREOOFF_OnPush_39 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 360;
            G_BRIDGE . TurnOffOutputEqStereo ( (ushort)( 1 ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of CLEAROUTPUTEQ, at index 199 + n, sends ClearOutputEq(n).
/// </summary>
object CLEAROUTPUTEQ_OnPush_40 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__61__ = 0;
        
        {
            __context__.SourceCodeLine = 366;
            __SPLS_TMPVAR__SENDINGOUTPUT__61__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 367;
            G_BRIDGE . ClearOutputEq ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__61__ )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Every change of MASTERVOLUME# is forwarded at once with its raw value, so a ramping source
/// produces one SetMasterVolume call per change.
/// </summary>
object MASTERVOLUME__POUND___OnChange_41 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        {
            __context__.SourceCodeLine = 372;
            G_BRIDGE . SetMasterVolume ( (ushort)( MASTERVOLUME__POUND__ .UshortValue )) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Shared change handler for the 16 INPUTGAINX10# elements. It reads the changed element's value
/// through the same index it sends.
/// </summary>
object INPUTGAINX10__POUND___OnChange_42 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGINPUT__65__ = 0;
        
        {
            __context__.SourceCodeLine = 378;
            __SPLS_TMPVAR__SENDINGINPUT__65__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 379;
            // If element 2, at index 19, changes to 35, the index is 2 and the call is
            // SetInputGain(2, 35). The value passes through unscaled.
            G_BRIDGE . SetInputGain ( (ushort)( __SPLS_TMPVAR__SENDINGINPUT__65__ ), (ushort)( INPUTGAINX10__POUND__ [ __SPLS_TMPVAR__SENDINGINPUT__65__ ] .UshortValue ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of OUTPUTGAINX10#, at index 33 + n, sends SetOutputGain(n, that element's value).
/// </summary>
object OUTPUTGAINX10__POUND___OnChange_43 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__66__ = 0;
        
        {
            __context__.SourceCodeLine = 385;
            __SPLS_TMPVAR__SENDINGOUTPUT__66__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 386;
            G_BRIDGE . SetOutputGain ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__66__ ), (ushort)( OUTPUTGAINX10__POUND__ [ __SPLS_TMPVAR__SENDINGOUTPUT__66__ ] .UshortValue ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Element n of OUTPUTLEVEL#, at index 49 + n, sends SetOutputLevel(n, that element's value). It
/// has its own bridge method and its own feedback array, separate from output gain.
/// </summary>
object OUTPUTLEVEL__POUND___OnChange_44 ( Object __EventInfo__ )
{ 
    
    try
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort __SPLS_TMPVAR__SENDINGOUTPUT__67__ = 0;
        
        {
            __context__.SourceCodeLine = 392;
            __SPLS_TMPVAR__SENDINGOUTPUT__67__ = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 393;
            G_BRIDGE . SetOutputLevel ( (ushort)( __SPLS_TMPVAR__SENDINGOUTPUT__67__ ), (ushort)( OUTPUTLEVEL__POUND__ [ __SPLS_TMPVAR__SENDINGOUTPUT__67__ ] .UshortValue ) ) ; 
            
        }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally
    {   
        ObjectFinallyHandler( __EventInfo__ );
    }
    return this;
}

/// <summary>
/// Bridge callback for connection state. Like every ON... method, it is reached through a delegate
/// set in FunctionMain and writes the value it receives straight to one output.
/// </summary>
public void ONCONNECTIONSTATE ( ushort STATE ) 
    { 
    try
    {
        // The callbacks start their context with SplusSimplSharpDelegateThreadStartCode because
        // they are entered from the bridge with no SignalEventArgs to pass.
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 398;
        CONNECTEDFB.Value = (ushort) ( STATE ) ; 
    }
    finally
    {
        // Unlike the signal handlers, this has no catch. ObjectFinallyHandler runs, and then any
        // exception from the write reaches the code that invoked the delegate.
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Copies the reported licence state into LICENCEDFB unchanged.
/// </summary>
public void ONLICENCESTATE ( ushort STATE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 403;
        LICENCEDFB.Value = (ushort) ( STATE ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Copies the reported trial state into INTRIALFB unchanged.
/// </summary>
public void ONTRIALSTATE ( ushort STATE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 408;
        INTRIALFB.Value = (ushort) ( STATE ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// POWERFB is driven only from here, so it shows what the bridge reports, not what POWERON or
/// POWEROFF last requested.
/// </summary>
public void ONPOWER ( ushort POWER ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 413;
        POWERFB.Value = (ushort) ( POWER ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes the reported volume to MASTERVOLUMEFB#, independent of the MASTERVOLUME# value that last
/// requested a change.
/// </summary>
public void ONMASTERVOLUME ( ushort VOLUME ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 418;
        MASTERVOLUMEFB__POUND__  .Value = (ushort) ( VOLUME ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// MASTERMUTEFB follows the bridge's report, not the MUTEMASTER or UNMUTEMASTER pushes.
/// </summary>
public void ONMASTERMUTE ( ushort MUTED ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 423;
        MASTERMUTEFB.Value = (ushort) ( MUTED ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Array callback: IDX picks the element. The arrays were filled only at 1 to 16, so the bridge has
/// to pass channel numbers in that range. POWER is written unchanged.
/// </summary>
public void ONINPUTPHANTOMPOWER ( ushort IDX , ushort POWER ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 428;
        INPUTPHANTOMPOWERFB[ IDX ] .Value = (ushort) ( POWER ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes GAIN to INPUTGAINX10FB#[IDX] in the same raw form that SetInputGain sends.
/// </summary>
public void ONINPUTGAIN ( ushort IDX , ushort GAIN ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 433;
        INPUTGAINX10FB__POUND__ [ IDX ]  .Value = (ushort) ( GAIN ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Sets INPUTMUTEFB[IDX] from the bridge's report for input IDX.
/// </summary>
public void ONINPUTMUTE ( ushort IDX , ushort MUTED ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 438;
        INPUTMUTEFB[ IDX ] .Value = (ushort) ( MUTED ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// One input EQ stereo state, not one per channel. It is the only feedback for both the ALL and XLR
/// input stereo commands.
/// </summary>
public void ONINPUTEQSTEREO ( ushort STATE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 444;
        INPUTEQSTEREOFB.Value = (ushort) ( STATE ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes the reported preset into INPUTEQPRESETFB#[IDX]; SETINPUTEQPRESET never sets this output
/// itself.
/// </summary>
public void ONINPUTEQPRESET ( ushort IDX , ushort PRESET ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 449;
        INPUTEQPRESETFB__POUND__ [ IDX ]  .Value = (ushort) ( PRESET ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes LEVEL into OUTPUTLEVELFB#[IDX], separate from the output gain feedback.
/// </summary>
public void ONOUTPUTLEVEL ( ushort IDX , ushort LEVEL ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 454;
        OUTPUTLEVELFB__POUND__ [ IDX ]  .Value = (ushort) ( LEVEL ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Sets OUTPUTMUTEFB[IDX] for output IDX from the bridge's report.
/// </summary>
public void ONOUTPUTMUTE ( ushort IDX , ushort MUTED ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 459;
        OUTPUTMUTEFB[ IDX ] .Value = (ushort) ( MUTED ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes GAIN into OUTPUTGAINX10FB#[IDX] in raw form.
/// </summary>
public void ONOUTPUTGAIN ( ushort IDX , ushort GAIN ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 464;
        OUTPUTGAINX10FB__POUND__ [ IDX ]  .Value = (ushort) ( GAIN ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// One output EQ stereo state, shared as feedback by the ALL and XLR output commands.
/// </summary>
public void ONOUTPUTEQSTEREO ( ushort STATE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 470;
        OUTPUTEQSTEREOFB.Value = (ushort) ( STATE ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes AMOUNT into OUTPUTDELAYFB#[IDX]; this is the only feedback for SETOUTPUTDELAY.
/// </summary>
public void ONOUTPUTDELAY ( ushort IDX , ushort AMOUNT ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 475;
        OUTPUTDELAYFB__POUND__ [ IDX ]  .Value = (ushort) ( AMOUNT ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Writes PRESET into OUTPUTEQPRESETFB#[IDX], the only feedback for SETOUTPUTEQPRESET.
/// </summary>
public void ONOUTPUTEQPRESET ( ushort IDX , ushort PRESET ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 480;
        OUTPUTEQPRESETFB__POUND__ [ IDX ]  .Value = (ushort) ( PRESET ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
/// <summary>
/// Converts the bridge's SimplSharpString to a string and updates ERRORFB$ with it. Each report
/// replaces the previous text.
/// </summary>
public void ONERROR ( SimplSharpString ERROR ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 485;
        ((CrestronString)ERRORFB__DOLLAR__) .UpdateValue ( ERROR.ToString() ) ; 
    }
    finally
    {
        ObjectFinallyHandler();
    }
    }
    
    /// <summary>
    /// Wires all eighteen feedback delegates to this instance's ON... methods, then calls
    /// Initialise with the IPADDRESS text.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 496;
            // The delegates are assigned before Initialise so that every one is in place before
            // the bridge is started.
            G_BRIDGE.ConnectionState = new NumberDisplayDelegate(ONCONNECTIONSTATE);
            __context__.SourceCodeLine = 497;
            G_BRIDGE.LicenceState = new NumberDisplayDelegate(ONLICENCESTATE);
            __context__.SourceCodeLine = 498;
            G_BRIDGE.TrialState = new NumberDisplayDelegate(ONTRIALSTATE);
            __context__.SourceCodeLine = 499;
            G_BRIDGE.PowerStatus = new NumberDisplayDelegate(ONPOWER);
            __context__.SourceCodeLine = 500;
            G_BRIDGE.MasterVolume = new NumberDisplayDelegate(ONMASTERVOLUME);
            __context__.SourceCodeLine = 501;
            G_BRIDGE.MasterMuted = new NumberDisplayDelegate(ONMASTERMUTE);
            __context__.SourceCodeLine = 502;
            // Array delegates pass an index with each value, and the matching ON... method uses it
            // to choose the array element.
            G_BRIDGE.InputPhantomPowerDisplay = new ArrayDisplayDelegate(ONINPUTPHANTOMPOWER);
            __context__.SourceCodeLine = 503;
            G_BRIDGE.InputGainDisplay = new ArrayDisplayDelegate(ONINPUTGAIN);
            __context__.SourceCodeLine = 504;
            G_BRIDGE.InputMutedDisplay = new ArrayDisplayDelegate(ONINPUTMUTE);
            __context__.SourceCodeLine = 505;
            G_BRIDGE.InputEqStereoDisplay = new NumberDisplayDelegate(ONINPUTEQSTEREO);
            __context__.SourceCodeLine = 506;
            G_BRIDGE.InputEqPresetDisplay = new ArrayDisplayDelegate(ONINPUTEQPRESET);
            __context__.SourceCodeLine = 507;
            G_BRIDGE.OutputLevelDisplay = new ArrayDisplayDelegate(ONOUTPUTLEVEL);
            __context__.SourceCodeLine = 508;
            G_BRIDGE.OutputMuteDisplay = new ArrayDisplayDelegate(ONOUTPUTMUTE);
            __context__.SourceCodeLine = 509;
            G_BRIDGE.OutputGainDisplay = new ArrayDisplayDelegate(ONOUTPUTGAIN);
            __context__.SourceCodeLine = 510;
            G_BRIDGE.OutputEqStereoDisplay = new NumberDisplayDelegate(ONOUTPUTEQSTEREO);
            __context__.SourceCodeLine = 511;
            G_BRIDGE.OutputDelayDisplay = new ArrayDisplayDelegate(ONOUTPUTDELAY);
            __context__.SourceCodeLine = 512;
            G_BRIDGE.OutputEqPresetDisplay = new ArrayDisplayDelegate(ONOUTPUTEQPRESET);
            __context__.SourceCodeLine = 513;
            // ErrorFeedbackDisplay is the only string delegate and feeds ERRORFB$.
            G_BRIDGE.ErrorFeedbackDisplay = new StringDisplayDelegate(ONERROR);
            __context__.SourceCodeLine = 515;
            // IPADDRESS.ToString() gives the parameter text. An exception here or above goes to
            // ObjectCatchHandler, and FunctionMain still returns __obj__.
            G_BRIDGE.Initialise( IPADDRESS.ToString()) ; 
            
        }
        
        
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    
/// <summary>
/// Builds every signal, registers each in the base class list under its index constant, and then
/// attaches the handlers. A signal must exist before a handler can be added to it, so the creation
/// blocks come first.
/// </summary>
public override void LogosSplusInitialize()
{
    // The NVRAM object is created before anything else but only finished and published at the end
    // of this method.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // SocketInfo is built with 1 and this, and only its ResolveHostName is kept, stored in
    // InitialParametersClass.
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    
    // Each single signal is created with its index, and the same index is its list key, so the
    // constants above define both.
    GETSTATE = new Crestron.Logos.SplusObjects.DigitalInput( GETSTATE__DigitalInput__, this );
    m_DigitalInputList.Add( GETSTATE__DigitalInput__, GETSTATE );
    
    DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
    m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
    
    POWERON = new Crestron.Logos.SplusObjects.DigitalInput( POWERON__DigitalInput__, this );
    m_DigitalInputList.Add( POWERON__DigitalInput__, POWERON );
    
    POWEROFF = new Crestron.Logos.SplusObjects.DigitalInput( POWEROFF__DigitalInput__, this );
    m_DigitalInputList.Add( POWEROFF__DigitalInput__, POWEROFF );
    
    INCREMENTMASTERVOLUME = new Crestron.Logos.SplusObjects.DigitalInput( INCREMENTMASTERVOLUME__DigitalInput__, this );
    m_DigitalInputList.Add( INCREMENTMASTERVOLUME__DigitalInput__, INCREMENTMASTERVOLUME );
    
    DECREMENTMASTERVOLUME = new Crestron.Logos.SplusObjects.DigitalInput( DECREMENTMASTERVOLUME__DigitalInput__, this );
    m_DigitalInputList.Add( DECREMENTMASTERVOLUME__DigitalInput__, DECREMENTMASTERVOLUME );
    
    MUTEMASTER = new Crestron.Logos.SplusObjects.DigitalInput( MUTEMASTER__DigitalInput__, this );
    m_DigitalInputList.Add( MUTEMASTER__DigitalInput__, MUTEMASTER );
    
    UNMUTEMASTER = new Crestron.Logos.SplusObjects.DigitalInput( UNMUTEMASTER__DigitalInput__, this );
    m_DigitalInputList.Add( UNMUTEMASTER__DigitalInput__, UNMUTEMASTER );
    
    SETOUTPUTDELAY = new Crestron.Logos.SplusObjects.DigitalInput( SETOUTPUTDELAY__DigitalInput__, this );
    m_DigitalInputList.Add( SETOUTPUTDELAY__DigitalInput__, SETOUTPUTDELAY );
    
    SETOUTPUTEQPRESET = new Crestron.Logos.SplusObjects.DigitalInput( SETOUTPUTEQPRESET__DigitalInput__, this );
    m_DigitalInputList.Add( SETOUTPUTEQPRESET__DigitalInput__, SETOUTPUTEQPRESET );
    
    SETOUTPUTEQ = new Crestron.Logos.SplusObjects.DigitalInput( SETOUTPUTEQ__DigitalInput__, this );
    m_DigitalInputList.Add( SETOUTPUTEQ__DigitalInput__, SETOUTPUTEQ );
    
    SETINPUTEQSETTINGS = new Crestron.Logos.SplusObjects.DigitalInput( SETINPUTEQSETTINGS__DigitalInput__, this );
    m_DigitalInputList.Add( SETINPUTEQSETTINGS__DigitalInput__, SETINPUTEQSETTINGS );
    
    SETOUTPUTEQSETTINGS = new Crestron.Logos.SplusObjects.DigitalInput( SETOUTPUTEQSETTINGS__DigitalInput__, this );
    m_DigitalInputList.Add( SETOUTPUTEQSETTINGS__DigitalInput__, SETOUTPUTEQSETTINGS );
    
    SETINPUTEQPRESET = new Crestron.Logos.SplusObjects.DigitalInput( SETINPUTEQPRESET__DigitalInput__, this );
    m_DigitalInputList.Add( SETINPUTEQPRESET__DigitalInput__, SETINPUTEQPRESET );
    
    SETINPUTEQ = new Crestron.Logos.SplusObjects.DigitalInput( SETINPUTEQ__DigitalInput__, this );
    m_DigitalInputList.Add( SETINPUTEQ__DigitalInput__, SETINPUTEQ );
    
    EQONOFF = new Crestron.Logos.SplusObjects.DigitalInput( EQONOFF__DigitalInput__, this );
    m_DigitalInputList.Add( EQONOFF__DigitalInput__, EQONOFF );
    
    SETALLINPUTEQSTEREOON = new Crestron.Logos.SplusObjects.DigitalInput( SETALLINPUTEQSTEREOON__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLINPUTEQSTEREOON__DigitalInput__, SETALLINPUTEQSTEREOON );
    
    SETALLINPUTEQSTEREOOFF = new Crestron.Logos.SplusObjects.DigitalInput( SETALLINPUTEQSTEREOOFF__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLINPUTEQSTEREOOFF__DigitalInput__, SETALLINPUTEQSTEREOOFF );
    
    SETXLRINPUTEQSTEREOON = new Crestron.Logos.SplusObjects.DigitalInput( SETXLRINPUTEQSTEREOON__DigitalInput__, this );
    m_DigitalInputList.Add( SETXLRINPUTEQSTEREOON__DigitalInput__, SETXLRINPUTEQSTEREOON );
    
    SETXLRINPUTEQSTEREOOFF = new Crestron.Logos.SplusObjects.DigitalInput( SETXLRINPUTEQSTEREOOFF__DigitalInput__, this );
    m_DigitalInputList.Add( SETXLRINPUTEQSTEREOOFF__DigitalInput__, SETXLRINPUTEQSTEREOOFF );
    
    SETALLOUTPUTEQSTEREOON = new Crestron.Logos.SplusObjects.DigitalInput( SETALLOUTPUTEQSTEREOON__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLOUTPUTEQSTEREOON__DigitalInput__, SETALLOUTPUTEQSTEREOON );
    
    SETALLOUTPUTEQSTEREOOFF = new Crestron.Logos.SplusObjects.DigitalInput( SETALLOUTPUTEQSTEREOOFF__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLOUTPUTEQSTEREOOFF__DigitalInput__, SETALLOUTPUTEQSTEREOOFF );
    
    SETALLXLROUTPUTEQSTEREOON = new Crestron.Logos.SplusObjects.DigitalInput( SETALLXLROUTPUTEQSTEREOON__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLXLROUTPUTEQSTEREOON__DigitalInput__, SETALLXLROUTPUTEQSTEREOON );
    
    SETALLXLROUTPUTEQSTEREOOFF = new Crestron.Logos.SplusObjects.DigitalInput( SETALLXLROUTPUTEQSTEREOOFF__DigitalInput__, this );
    m_DigitalInputList.Add( SETALLXLROUTPUTEQSTEREOOFF__DigitalInput__, SETALLXLROUTPUTEQSTEREOOFF );
    
    // Arrays are created with their size and filled at i + 1, so element n sits at base + n - 1.
    // For PHANTOMPOWERON, element 1 is index 24 and element 16 is index 39.
    PHANTOMPOWERON = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        // The first argument gives each element its own index; the second repeats the array's base
        // index for every element.
        PHANTOMPOWERON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOMPOWERON__DigitalInput__ + i, PHANTOMPOWERON__DigitalInput__, this );
        m_DigitalInputList.Add( PHANTOMPOWERON__DigitalInput__ + i, PHANTOMPOWERON[i+1] );
    }
    
    PHANTOMPOWEROFF = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        PHANTOMPOWEROFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOMPOWEROFF__DigitalInput__ + i, PHANTOMPOWEROFF__DigitalInput__, this );
        m_DigitalInputList.Add( PHANTOMPOWEROFF__DigitalInput__ + i, PHANTOMPOWEROFF[i+1] );
    }
    
    INCREMENTINPUTGAIN = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INCREMENTINPUTGAIN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INCREMENTINPUTGAIN__DigitalInput__ + i, INCREMENTINPUTGAIN__DigitalInput__, this );
        m_DigitalInputList.Add( INCREMENTINPUTGAIN__DigitalInput__ + i, INCREMENTINPUTGAIN[i+1] );
    }
    
    DECREMENTINPUTGAIN = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DECREMENTINPUTGAIN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DECREMENTINPUTGAIN__DigitalInput__ + i, DECREMENTINPUTGAIN__DigitalInput__, this );
        m_DigitalInputList.Add( DECREMENTINPUTGAIN__DigitalInput__ + i, DECREMENTINPUTGAIN[i+1] );
    }
    
    MUTEINPUT = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        MUTEINPUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTEINPUT__DigitalInput__ + i, MUTEINPUT__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEINPUT__DigitalInput__ + i, MUTEINPUT[i+1] );
    }
    
    UNMUTEINPUT = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        UNMUTEINPUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( UNMUTEINPUT__DigitalInput__ + i, UNMUTEINPUT__DigitalInput__, this );
        m_DigitalInputList.Add( UNMUTEINPUT__DigitalInput__ + i, UNMUTEINPUT[i+1] );
    }
    
    CLEARINPUTEQ = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        CLEARINPUTEQ[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( CLEARINPUTEQ__DigitalInput__ + i, CLEARINPUTEQ__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARINPUTEQ__DigitalInput__ + i, CLEARINPUTEQ[i+1] );
    }
    
    INCREMENTOUTPUTGAIN = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INCREMENTOUTPUTGAIN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INCREMENTOUTPUTGAIN__DigitalInput__ + i, INCREMENTOUTPUTGAIN__DigitalInput__, this );
        m_DigitalInputList.Add( INCREMENTOUTPUTGAIN__DigitalInput__ + i, INCREMENTOUTPUTGAIN[i+1] );
    }
    
    DECREMENTOUTPUTGAIN = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        DECREMENTOUTPUTGAIN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DECREMENTOUTPUTGAIN__DigitalInput__ + i, DECREMENTOUTPUTGAIN__DigitalInput__, this );
        m_DigitalInputList.Add( DECREMENTOUTPUTGAIN__DigitalInput__ + i, DECREMENTOUTPUTGAIN[i+1] );
    }
    
    MUTEOUTPUT = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        MUTEOUTPUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTEOUTPUT__DigitalInput__ + i, MUTEOUTPUT__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEOUTPUT__DigitalInput__ + i, MUTEOUTPUT[i+1] );
    }
    
    UNMUTEOUTPUT = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        UNMUTEOUTPUT[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( UNMUTEOUTPUT__DigitalInput__ + i, UNMUTEOUTPUT__DigitalInput__, this );
        m_DigitalInputList.Add( UNMUTEOUTPUT__DigitalInput__ + i, UNMUTEOUTPUT[i+1] );
    }
    
    CLEAROUTPUTEQ = new InOutArray<DigitalInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        CLEAROUTPUTEQ[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( CLEAROUTPUTEQ__DigitalInput__ + i, CLEAROUTPUTEQ__DigitalInput__, this );
        m_DigitalInputList.Add( CLEAROUTPUTEQ__DigitalInput__ + i, CLEAROUTPUTEQ[i+1] );
    }
    
    // The preset arrays hold five elements, so their loops stop at 5 and their handlers receive
    // positions 1 to 5.
    SAVEPRESET = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        SAVEPRESET[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SAVEPRESET__DigitalInput__ + i, SAVEPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEPRESET__DigitalInput__ + i, SAVEPRESET[i+1] );
    }
    
    RECALLPRESET = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        RECALLPRESET[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( RECALLPRESET__DigitalInput__ + i, RECALLPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( RECALLPRESET__DigitalInput__ + i, RECALLPRESET[i+1] );
    }
    
    CLEARPRESET = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        CLEARPRESET[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( CLEARPRESET__DigitalInput__ + i, CLEARPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARPRESET__DigitalInput__ + i, CLEARPRESET[i+1] );
    }
    
    CONNECTEDFB = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTEDFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTEDFB__DigitalOutput__, CONNECTEDFB );
    
    LICENCEDFB = new Crestron.Logos.SplusObjects.DigitalOutput( LICENCEDFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( LICENCEDFB__DigitalOutput__, LICENCEDFB );
    
    INTRIALFB = new Crestron.Logos.SplusObjects.DigitalOutput( INTRIALFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( INTRIALFB__DigitalOutput__, INTRIALFB );
    
    POWERFB = new Crestron.Logos.SplusObjects.DigitalOutput( POWERFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( POWERFB__DigitalOutput__, POWERFB );
    
    MASTERMUTEFB = new Crestron.Logos.SplusObjects.DigitalOutput( MASTERMUTEFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( MASTERMUTEFB__DigitalOutput__, MASTERMUTEFB );
    
    OUTPUTEQSTEREOFB = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUTEQSTEREOFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( OUTPUTEQSTEREOFB__DigitalOutput__, OUTPUTEQSTEREOFB );
    
    INPUTEQSTEREOFB = new Crestron.Logos.SplusObjects.DigitalOutput( INPUTEQSTEREOFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( INPUTEQSTEREOFB__DigitalOutput__, INPUTEQSTEREOFB );
    
    // Digital output array elements are created with only their own index, without the base
    // argument the input arrays pass.
    INPUTPHANTOMPOWERFB = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INPUTPHANTOMPOWERFB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INPUTPHANTOMPOWERFB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( INPUTPHANTOMPOWERFB__DigitalOutput__ + i, INPUTPHANTOMPOWERFB[i+1] );
    }
    
    INPUTMUTEFB = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INPUTMUTEFB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( INPUTMUTEFB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( INPUTMUTEFB__DigitalOutput__ + i, INPUTMUTEFB[i+1] );
    }
    
    OUTPUTMUTEFB = new InOutArray<DigitalOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTMUTEFB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUTMUTEFB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( OUTPUTMUTEFB__DigitalOutput__ + i, OUTPUTMUTEFB[i+1] );
    }
    
    // None of INPUT#, OUTPUT#, INDEX#, PRESET# or DELAY# gets a change handler below, so they only
    // hold values that push handlers read.
    INPUT__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUT__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUT__POUND____AnalogSerialInput__, INPUT__POUND__ );
    
    OUTPUT__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUT__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUT__POUND____AnalogSerialInput__, OUTPUT__POUND__ );
    
    INDEX__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INDEX__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INDEX__POUND____AnalogSerialInput__, INDEX__POUND__ );
    
    PRESET__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( PRESET__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( PRESET__POUND____AnalogSerialInput__, PRESET__POUND__ );
    
    DELAY__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( DELAY__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( DELAY__POUND____AnalogSerialInput__, DELAY__POUND__ );
    
    MASTERVOLUME__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( MASTERVOLUME__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( MASTERVOLUME__POUND____AnalogSerialInput__, MASTERVOLUME__POUND__ );
    
    INPUTEQINPUT__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQINPUT__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQINPUT__POUND____AnalogSerialInput__, INPUTEQINPUT__POUND__ );
    
    INPUTEQINDEX__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQINDEX__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQINDEX__POUND____AnalogSerialInput__, INPUTEQINDEX__POUND__ );
    
    INPUTEQTYPE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQTYPE__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQTYPE__POUND____AnalogSerialInput__, INPUTEQTYPE__POUND__ );
    
    INPUTEQFREQ__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQFREQ__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQFREQ__POUND____AnalogSerialInput__, INPUTEQFREQ__POUND__ );
    
    INPUTEQGAINX10__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQGAINX10__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQGAINX10__POUND____AnalogSerialInput__, INPUTEQGAINX10__POUND__ );
    
    INPUTEQQVALUEX100__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( INPUTEQQVALUEX100__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( INPUTEQQVALUEX100__POUND____AnalogSerialInput__, INPUTEQQVALUEX100__POUND__ );
    
    OUTPUTEQOUTPUT__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQOUTPUT__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQOUTPUT__POUND____AnalogSerialInput__, OUTPUTEQOUTPUT__POUND__ );
    
    OUTPUTEQINDEX__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQINDEX__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQINDEX__POUND____AnalogSerialInput__, OUTPUTEQINDEX__POUND__ );
    
    OUTPUTEQTYPE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQTYPE__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQTYPE__POUND____AnalogSerialInput__, OUTPUTEQTYPE__POUND__ );
    
    OUTPUTEQFREQ__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQFREQ__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQFREQ__POUND____AnalogSerialInput__, OUTPUTEQFREQ__POUND__ );
    
    OUTPUTEQGAINX10__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQGAINX10__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQGAINX10__POUND____AnalogSerialInput__, OUTPUTEQGAINX10__POUND__ );
    
    OUTPUTEQQVALUEX100__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTEQQVALUEX100__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTPUTEQQVALUEX100__POUND____AnalogSerialInput__, OUTPUTEQQVALUEX100__POUND__ );
    
    // Element n of INPUTGAINX10# is index 17 + n; the two arrays after it continue at 34 and 50.
    INPUTGAINX10__POUND__ = new InOutArray<AnalogInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INPUTGAINX10__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( INPUTGAINX10__POUND____AnalogSerialInput__ + i, INPUTGAINX10__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUTGAINX10__POUND____AnalogSerialInput__ + i, INPUTGAINX10__POUND__[i+1] );
    }
    
    OUTPUTGAINX10__POUND__ = new InOutArray<AnalogInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTGAINX10__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTGAINX10__POUND____AnalogSerialInput__ + i, OUTPUTGAINX10__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( OUTPUTGAINX10__POUND____AnalogSerialInput__ + i, OUTPUTGAINX10__POUND__[i+1] );
    }
    
    OUTPUTLEVEL__POUND__ = new InOutArray<AnalogInput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTLEVEL__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUTLEVEL__POUND____AnalogSerialInput__ + i, OUTPUTLEVEL__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( OUTPUTLEVEL__POUND____AnalogSerialInput__ + i, OUTPUTLEVEL__POUND__[i+1] );
    }
    
    // MASTERVOLUMEFB# is key 1. No analog output uses 0, the key ERRORFB$ holds in the string
    // output list.
    MASTERVOLUMEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( MASTERVOLUMEFB__POUND____AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( MASTERVOLUMEFB__POUND____AnalogSerialOutput__, MASTERVOLUMEFB__POUND__ );
    
    // The analog output arrays follow in 16-wide steps: element n of INPUTGAINX10FB# is 1 + n, and
    // OUTPUTEQPRESETFB# ends at 97.
    INPUTGAINX10FB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INPUTGAINX10FB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( INPUTGAINX10FB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( INPUTGAINX10FB__POUND____AnalogSerialOutput__ + i, INPUTGAINX10FB__POUND__[i+1] );
    }
    
    INPUTEQPRESETFB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        INPUTEQPRESETFB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( INPUTEQPRESETFB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( INPUTEQPRESETFB__POUND____AnalogSerialOutput__ + i, INPUTEQPRESETFB__POUND__[i+1] );
    }
    
    OUTPUTGAINX10FB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTGAINX10FB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUTGAINX10FB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTPUTGAINX10FB__POUND____AnalogSerialOutput__ + i, OUTPUTGAINX10FB__POUND__[i+1] );
    }
    
    OUTPUTLEVELFB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTLEVELFB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUTLEVELFB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTPUTLEVELFB__POUND____AnalogSerialOutput__ + i, OUTPUTLEVELFB__POUND__[i+1] );
    }
    
    OUTPUTDELAYFB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTDELAYFB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUTDELAYFB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTPUTDELAYFB__POUND____AnalogSerialOutput__ + i, OUTPUTDELAYFB__POUND__[i+1] );
    }
    
    OUTPUTEQPRESETFB__POUND__ = new InOutArray<AnalogOutput>( 16, this );
    for( uint i = 0; i < 16; i++ )
    {
        OUTPUTEQPRESETFB__POUND__[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUTEQPRESETFB__POUND____AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTPUTEQPRESETFB__POUND____AnalogSerialOutput__ + i, OUTPUTEQPRESETFB__POUND__[i+1] );
    }
    
    // ERRORFB$ is the only string output and goes into m_StringOutputList.
    ERRORFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ERRORFB__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( ERRORFB__DOLLAR____AnalogSerialOutput__, ERRORFB__DOLLAR__ );
    
    // IPADDRESS is the only parameter, stored under key 10 in m_ParameterList.
    IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
    m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
    
    
    // Handlers are attached only after all signals exist. Most fire on push only, so releases are
    // ignored everywhere except DEBUG.
    GETSTATE.OnDigitalPush.Add( new InputChangeHandlerWrapper( GETSTATE_OnPush_0, false ) );
    DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_1, false ) );
    // DEBUG is the only input with a release handler.
    DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_2, false ) );
    POWERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWERON_OnPush_3, false ) );
    POWEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWEROFF_OnPush_4, false ) );
    INCREMENTMASTERVOLUME.OnDigitalPush.Add( new InputChangeHandlerWrapper( INCREMENTMASTERVOLUME_OnPush_5, false ) );
    DECREMENTMASTERVOLUME.OnDigitalPush.Add( new InputChangeHandlerWrapper( DECREMENTMASTERVOLUME_OnPush_6, false ) );
    MUTEMASTER.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEMASTER_OnPush_7, false ) );
    UNMUTEMASTER.OnDigitalPush.Add( new InputChangeHandlerWrapper( UNMUTEMASTER_OnPush_8, false ) );
    // Every element of an array gets the same handler. The handler tells the elements apart at run
    // time, so no per-element method is needed.
    for( uint i = 0; i < 5; i++ )
        SAVEPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPRESET_OnPush_9, false ) );
    for( uint i = 0; i < 5; i++ )
        RECALLPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALLPRESET_OnPush_10, false ) );
    for( uint i = 0; i < 5; i++ )
        CLEARPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARPRESET_OnPush_11, false ) );
    for( uint i = 0; i < 16; i++ )
        PHANTOMPOWERON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOMPOWERON_OnPush_12, false ) );
    for( uint i = 0; i < 16; i++ )
        PHANTOMPOWEROFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOMPOWEROFF_OnPush_13, false ) );
    SETINPUTEQSETTINGS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETINPUTEQSETTINGS_OnPush_14, false ) );
    // The same OnChange_15 handler is attached to all six input EQ values, so the band is resent
    // as a whole whichever field changes.
    INPUTEQINPUT__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    INPUTEQINDEX__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    INPUTEQTYPE__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    INPUTEQFREQ__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    INPUTEQGAINX10__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    INPUTEQQVALUEX100__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTEQINPUT__POUND___OnChange_15, false ) );
    SETOUTPUTEQSETTINGS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETOUTPUTEQSETTINGS_OnPush_16, false ) );
    // OnChange_17 likewise covers all six output EQ values.
    OUTPUTEQOUTPUT__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    OUTPUTEQINDEX__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    OUTPUTEQTYPE__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    OUTPUTEQFREQ__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    OUTPUTEQGAINX10__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    OUTPUTEQQVALUEX100__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTEQOUTPUT__POUND___OnChange_17, false ) );
    // Each input-channel array shares one push handler across its 16 elements.
    for( uint i = 0; i < 16; i++ )
        INCREMENTINPUTGAIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INCREMENTINPUTGAIN_OnPush_18, false ) );
    for( uint i = 0; i < 16; i++ )
        DECREMENTINPUTGAIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DECREMENTINPUTGAIN_OnPush_19, false ) );
    for( uint i = 0; i < 16; i++ )
        MUTEINPUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEINPUT_OnPush_20, false ) );
    for( uint i = 0; i < 16; i++ )
        UNMUTEINPUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( UNMUTEINPUT_OnPush_21, false ) );
    for( uint i = 0; i < 16; i++ )
        CLEARINPUTEQ[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARINPUTEQ_OnPush_22, false ) );
    SETINPUTEQPRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETINPUTEQPRESET_OnPush_23, false ) );
    SETINPUTEQ.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETINPUTEQ_OnPush_24, false ) );
    SETALLINPUTEQSTEREOON.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLINPUTEQSTEREOON_OnPush_25, false ) );
    SETALLINPUTEQSTEREOOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLINPUTEQSTEREOOFF_OnPush_26, false ) );
    SETXLRINPUTEQSTEREOON.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETXLRINPUTEQSTEREOON_OnPush_27, false ) );
    SETXLRINPUTEQSTEREOOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETXLRINPUTEQSTEREOOFF_OnPush_28, false ) );
    // Each output-channel array shares one push handler across its 16 elements in the same way.
    for( uint i = 0; i < 16; i++ )
        INCREMENTOUTPUTGAIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INCREMENTOUTPUTGAIN_OnPush_29, false ) );
    for( uint i = 0; i < 16; i++ )
        DECREMENTOUTPUTGAIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DECREMENTOUTPUTGAIN_OnPush_30, false ) );
    for( uint i = 0; i < 16; i++ )
        MUTEOUTPUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEOUTPUT_OnPush_31, false ) );
    for( uint i = 0; i < 16; i++ )
        UNMUTEOUTPUT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( UNMUTEOUTPUT_OnPush_32, false ) );
    SETOUTPUTDELAY.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETOUTPUTDELAY_OnPush_33, false ) );
    SETOUTPUTEQPRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETOUTPUTEQPRESET_OnPush_34, false ) );
    SETOUTPUTEQ.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETOUTPUTEQ_OnPush_35, false ) );
    SETALLOUTPUTEQSTEREOON.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLOUTPUTEQSTEREOON_OnPush_36, false ) );
    SETALLOUTPUTEQSTEREOOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLOUTPUTEQSTEREOOFF_OnPush_37, false ) );
    SETALLXLROUTPUTEQSTEREOON.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLXLROUTPUTEQSTEREOON_OnPush_38, false ) );
    SETALLXLROUTPUTEQSTEREOOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETALLXLROUTPUTEQSTEREOOFF_OnPush_39, false ) );
    for( uint i = 0; i < 16; i++ )
        CLEAROUTPUTEQ[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEAROUTPUTEQ_OnPush_40, false ) );
    // MASTERVOLUME# is the only single analog input with a change handler.
    MASTERVOLUME__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( MASTERVOLUME__POUND___OnChange_41, false ) );
    // The three analog arrays forward each change immediately, unlike the EQ groups, which need
    // their enable input held.
    for( uint i = 0; i < 16; i++ )
        INPUTGAINX10__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUTGAINX10__POUND___OnChange_42, false ) );
    for( uint i = 0; i < 16; i++ )
        OUTPUTGAINX10__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTGAINX10__POUND___OnChange_43, false ) );
    for( uint i = 0; i < 16; i++ )
        OUTPUTLEVEL__POUND__[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUTLEVEL__POUND___OnChange_44, false ) );
    
    // Finishes the NVRAM object and then publishes it through the base class's NVRAM member.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Creates the bridge for this instance. This is the only place G_BRIDGE is assigned, and
/// FunctionMain and every handler rely on it having run.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    G_BRIDGE  = new Zenvatix.SimplSharp.GardaTra.MineolaBridge();
    
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding to the base class and does nothing
/// else; signals are created later in LogosSplusInitialize.
/// </summary>
public UserModuleClass_GARDATRA_V1_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns an int rather than a bool: 1 when obj is null, 0 otherwise.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }

/// <summary>
/// NVRAM structure for this module; it declares no members beyond its constructor.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. Wait passes its timeout
/// in milliseconds straight to the base call.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__ () {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps CMutex the same way, turning the bool from WaitForMutex into 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__ () {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}

}
}
