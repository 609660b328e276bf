// Stands in for the SIMPL+ runtime of a Crestron control processor (Crestron.Logos.SplusObjects and
// Crestron.Logos.SplusLibrary): the module base class and its signals. The host drives an input with SetValue,
// which calls the handlers that the module registered on the caller's thread, and sees each output through Changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    /// <summary>
    /// An output signal whose changes the host sees.
    /// </summary>
    public interface IOutputSignal
    {
        event Action<string> Changed;
    }

    /// <summary>
    /// A compiled SIMPL+ module, as the processor runs it.
    /// </summary>
    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();
        private readonly string instanceName;
        private SplusExecutionContext context = new SplusExecutionContext();

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            this.instanceName = InstanceName;
        }

        protected SplusStructureBase NVRAM { get; set; }

        public abstract object FunctionMain(object obj);

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return this.context = new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return this.context = new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return this.context = new SplusExecutionContext();
        }

        /// <summary>
        /// Logs what a module's event or FUNCTION MAIN threw, with the SIMPL+ line that it was on.
        /// </summary>
        protected void ObjectCatchHandler(Exception e)
        {
            ErrorLog.Error(string.Format("Module {0} at line {1}: {2}", this.instanceName, this.context.SourceCodeLine, e));
        }

        protected void ObjectFinallyHandler(object eventInfo)
        {
            // Every handler here runs on the caller's thread, so there is no thread to hand back.
        }

        protected void ObjectFinallyHandler()
        {
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        public void PopulateCustomAttributeList(bool value)
        {
            // The stand-in keeps no non-volatile memory, so there is no attribute to list.
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isStatic)
        {
        }
    }

    public delegate string ResolveHostNameHandler(string hostName);

    public static class InitialParametersClass
    {
        public static ResolveHostNameHandler ResolveHostName { get; set; }
    }

    public class SocketInfo
    {
        public SocketInfo(int socketCount, SplusObject owner)
        {
        }

        public string ResolveHostName(string hostName)
        {
            return System.Net.Dns.GetHostAddresses(hostName).First().ToString();
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public SignalEventArgs(int arrayIndex)
        {
            this.ArrayIndex = arrayIndex;
        }

        internal int ArrayIndex { get; }
    }

    /// <summary>
    /// A handler that the module registers on an input.
    /// </summary>
    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> handler;

        /// <summary>
        /// runsInOwnThread is ignored. Every handler runs on the thread that called SetValue,
        /// whereas the SIMPL+ runtime can run a handler on a thread of its own.
        /// </summary>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool runsInOwnThread)
        {
            this.handler = handler;
        }

        internal static void CallAll(List<InputChangeHandlerWrapper> handlers, int arrayIndex)
        {
            foreach (var wrapper in handlers.ToArray())
            {
                wrapper.handler(new SignalEventArgs(arrayIndex));
            }
        }
    }

    /// <summary>
    /// A 1-based array of signals.
    /// </summary>
    public class InOutArray<T> : IEnumerable<T>
    {
        private readonly T[] items;

        public InOutArray(int count, SplusObject owner)
        {
            this.items = new T[count];
        }

        public T this[uint index]
        {
            get { return this.items[index - 1]; }
            set { this.items[index - 1] = value; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)this.items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// An input signal, alone or at its 1-based index in an array.
    /// </summary>
    public abstract class InputSignal
    {
        protected InputSignal()
        {
        }

        protected InputSignal(uint number, uint arrayBase)
        {
            this.ArrayIndex = (int)(number - arrayBase + 1);
        }

        protected int ArrayIndex { get; }
    }

    public class DigitalInput : InputSignal
    {
        public DigitalInput(uint number, SplusObject owner)
        {
        }

        public DigitalInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase)
        {
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        public ushort Value { get; private set; }

        /// <summary>
        /// Drives the input high (any value but 0) or low: a rise calls the push handlers, a fall the release handlers.
        /// </summary>
        public void SetValue(ushort value)
        {
            var high = (ushort)(value == 0 ? 0 : 1);
            if (high != this.Value)
            {
                this.Value = high;
                InputChangeHandlerWrapper.CallAll(high == 1 ? this.OnDigitalPush : this.OnDigitalRelease, this.ArrayIndex);
            }
        }
    }

    public class AnalogInput : InputSignal
    {
        public AnalogInput(uint number, SplusObject owner)
        {
        }

        public AnalogInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase)
        {
        }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        /// <summary>
        /// Sets the input and calls its change handlers.
        /// </summary>
        public void SetValue(ushort value)
        {
            this.UshortValue = value;
            InputChangeHandlerWrapper.CallAll(this.OnAnalogChange, this.ArrayIndex);
        }
    }

    /// <summary>
    /// An output that holds a number: a change of it reaches the host, as a digital or analog signal's does.
    /// </summary>
    public abstract class NumberOutput : IOutputSignal
    {
        private ushort value;

        public event Action<string> Changed;

        public ushort Value
        {
            get
            {
                return this.value;
            }

            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    this.Changed?.Invoke(value.ToString());
                }
            }
        }
    }

    public class DigitalOutput : NumberOutput
    {
        public DigitalOutput(uint number, SplusObject owner)
        {
        }
    }

    public class AnalogOutput : NumberOutput
    {
        public AnalogOutput(uint number, SplusObject owner)
        {
        }
    }

    public class CrestronString
    {
        private string value = string.Empty;

        public virtual void UpdateValue(string value)
        {
            this.value = value;
        }
    }

    /// <summary>
    /// A serial output: every update reaches the host, as a serial signal's does.
    /// </summary>
    public class StringOutput : CrestronString, IOutputSignal
    {
        public StringOutput(uint number, SplusObject owner)
        {
        }

        public event Action<string> Changed;

        public override void UpdateValue(string value)
        {
            base.UpdateValue(value);
            this.Changed?.Invoke(value);
        }
    }

    public class StringParameter
    {
        private string value = string.Empty;

        public StringParameter(uint number, SplusObject owner)
        {
        }

        /// <summary>
        /// Sets the parameter, as the SIMPL program does before the module starts.
        /// </summary>
        public void SetValue(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return this.value;
        }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    using Crestron.Logos.SplusObjects;

    public static class Functions
    {
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return args.ArrayIndex;
        }

        public static bool TestForTrue(int value)
        {
            return value != 0;
        }
    }
}
