using System;
using System.Reflection;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands
{
    /// <summary>
    /// Creates the command object for a wizard string: the wizard's function name (WC:Func) picks
    /// the class, the axis type picks the family namespace (WizardCommand.ClassPrefix), e.g.
    /// "MotionMovePtp" on an "MC-Virtual" axis gives Commands43.MC.VirtualAxis.MotionMovePtp.
    /// </summary>
    public class MotionCommandFactory
    {
        /// <summary>
        /// The API generation with JM and MC commands side by side (Commands43).
        /// </summary>
        public static readonly Version v0_4_1_x = new Version(0, 4, 1);

        public static readonly Version DefaultVersion = v0_4_1_x;

        private const string CommandNamespace = "Solnolia.Motion.Programming.Commands43";

        private readonly Version _apiVersion;

        public MotionCommandFactory(Version apiVersion)
        {
            _apiVersion = apiVersion ?? DefaultVersion;
        }

        public Version ApiVersion
        {
            get { return _apiVersion; }
        }

        /// <summary>
        /// Throws when the wizard string names a command that has no class for the axis family.
        /// </summary>
        public IMotionCommand Create(IHardwareConfiguration hardwareConfig, string wizardString)
        {
            var wizardCommand = new WizardCommand(wizardString, hardwareConfig);
            var typeName = string.Format("{0}.{1}.{2}", CommandNamespace, wizardCommand.ClassPrefix, wizardCommand.CommandName);
            var type = typeof(MotionCommandFactory).Assembly.GetType(typeName);
            if (type == null || !typeof(IMotionCommand).IsAssignableFrom(type))
            {
                throw new NotSupportedException(string.Format("No motion command '{0}' for axis '{1}' ({2})",
                    wizardCommand.CommandName, wizardCommand.AxisName, wizardCommand.AxisType));
            }

            return (IMotionCommand)Activator.CreateInstance(type,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { hardwareConfig, wizardCommand }, null);
        }
    }
}
