// Does the control processor's part for the GardaTra v1.00 module and no more: creates the module class, sets its
// IPADDRESS parameter, starts it, and joins its signals by their SIMPL+ names to standard input and output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;
using UserModule_GARDATRA_V1_00;

namespace GardaTra.Example
{
    /// <summary>
    /// The module as the control processor runs it, with its signals found by their SIMPL+ names.
    /// </summary>
    public sealed class Processor
    {
        private static readonly Regex InputLine = new Regex(@"^([A-Z0-9_#$]+)(?:\[(\d+)\])?(?:=(\d+))?$");

        private readonly UserModuleClass_GARDATRA_V1_00 module;

        /// <summary>
        /// Creates and starts the module; <paramref name="output"/> gets each output change as NAME=value.
        /// </summary>
        public Processor(string ipAddress, Action<string> output)
        {
            this.module = new UserModuleClass_GARDATRA_V1_00("GardaTra", "1", CrestronStringEncoding.eEncodingASCII);
            this.module.LogosSplusInitialize();
            this.module.LogosSimplSharpInitialize();
            ((StringParameter)this.Signal("IPADDRESS")).SetValue(ipAddress);
            foreach (var field in typeof(UserModuleClass_GARDATRA_V1_00).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                var name = field.Name.Replace("__POUND__", "#").Replace("__DOLLAR__", "$");
                var signal = field.GetValue(this.module);
                if (signal is IOutputSignal single)
                {
                    single.Changed += value => output(name + "=" + value);
                }
                else if (signal is IEnumerable<IOutputSignal> array)
                {
                    var index = 1;
                    foreach (var element in array)
                    {
                        var elementName = name + "[" + index++ + "]";
                        element.Changed += value => output(elementName + "=" + value);
                    }
                }
            }

            this.module.FunctionMain(null);
        }

        /// <summary>
        /// Applies one input line: NAME pushes and releases a digital input, NAME=1 and NAME=0 hold it high or low,
        /// NAME=v sets an analog input; [n] picks an array element.
        /// </summary>
        /// <returns>Null when applied, else why the line was skipped.</returns>
        public string Apply(string line)
        {
            var match = InputLine.Match(line.Trim());
            ushort value = 0;
            if (!match.Success || (match.Groups[3].Success && !ushort.TryParse(match.Groups[3].Value, out value)))
            {
                return "skipped, cannot read: " + line;
            }

            var signal = this.Signal(match.Groups[1].Value);
            if (match.Groups[2].Success)
            {
                signal = (signal as IEnumerable<object>)?.ElementAtOrDefault(int.Parse(match.Groups[2].Value) - 1);
            }

            if (signal is DigitalInput digital)
            {
                digital.SetValue(match.Groups[3].Success ? value : (ushort)1);
                if (!match.Groups[3].Success)
                {
                    digital.SetValue(0);
                }

                return null;
            }

            if (signal is AnalogInput analog && match.Groups[3].Success)
            {
                analog.SetValue(value);
                return null;
            }

            return "skipped, the module has no such input: " + line;
        }

        private object Signal(string name)
        {
            var field = typeof(UserModuleClass_GARDATRA_V1_00).GetField(name.Replace("#", "__POUND__").Replace("$", "__DOLLAR__"), BindingFlags.Instance | BindingFlags.NonPublic);
            return field?.GetValue(this.module);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var processor = new Processor(args.Length > 0 ? args[0] : string.Empty, Console.WriteLine);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var skipped = processor.Apply(line);
                if (skipped != null)
                {
                    Console.WriteLine(skipped);
                }
            }
        }
    }
}
