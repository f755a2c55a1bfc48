/*
 * Builds setup commands for the BNEC command set by name. Each command ID is "BNEC" plus the name
 * of a nested class, and CommandList lists the valid IDs. CreateCommand strips the prefix, finds
 * the nested type by reflection, constructs it with the command context and a callback, and calls
 * Init before returning it. ApplyConfiguration reads a count and that many numbered mapping values
 * from the data source and hands the collected IDs to the callback.
 */
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Solnolia.Motion.Setup.ViewModel
{
    internal class BnecCommands
    {
        public static readonly string CmdApplyConfiguration;

        private static readonly IEnumerable<string> cmdList;

        static BnecCommands()
        {
            // Gives "BNECApplyConfiguration", kept in step with the class name via typeof.
            CmdApplyConfiguration = "BNEC" + typeof(ApplyConfiguration).Name;

            var cmds = new[] { CmdApplyConfiguration};
            // Wrapped read-only so callers cannot alter the list even by casting it back to List.
            cmdList = new List<string>(cmds).AsReadOnly();
        }

        public static IEnumerable<string> CommandList
        {
            get
            {
                return cmdList;
            }
        }

        public static ISetupCommand CreateCommand(string cmdID, ICommandContext cmdContext, Action<List<int>> applyJx3Config)
        {
            var cmdName = cmdID.Substring(4); // "BNEC" prefix isn't part of the class' name
            // Nested types are named with '+' in reflection, giving
            // "Solnolia.Motion.Setup.ViewModel.BnecCommands+ApplyConfiguration".
            var cmdCtxType = string.Format("{0}+{1}", typeof(BnecCommands).FullName, cmdName);
            // Any registered nested class must have a constructor taking exactly (ICommandContext,
            // Action<List<int>>) and derive from MotionCommandBase; an unknown name makes GetType
            // return null and construction throw.
            var motionCommand = (MotionCommandBase)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(cmdCtxType), new object[] {cmdContext, applyJx3Config});
            motionCommand.Init();

            return motionCommand;
        }

        protected abstract class BNECCommandBase : MotionCommandBase
        {
            protected readonly ICommandContext bnecCmdContext;

            protected BNECCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo,  bool execAsync = true)
                : base(cmdContext, labelNo, tooltipLabelNo, execAsync)
            {                
                bnecCmdContext = cmdContext;
            }

            /// <summary>
            /// Every BNEC command reports the operating state as acceptable, without checking it.
            /// </summary>
            protected override bool IsOpStateOK
            {
                get { return true; }
            }
        }

        protected class ApplyConfiguration : BNECCommandBase
        {
            private const int NameLabelNo = 99010;
            private const int TooltipLabelNo = -1;

            private readonly Action<List<int>> _applyJx3Config;

            public ApplyConfiguration(ICommandContext cmdContext, Action<List<int>> applyJx3Config)
                : base(cmdContext, NameLabelNo, TooltipLabelNo)
            {
                _applyJx3Config = applyJx3Config;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // read mapping count
                List<int> jx3IDs = new List<int>();

                // Throws InvalidCastException if the context does not implement ICommandContextX.
                var cmdContextX = (ICommandContextX)cmdContext;

                int configCount = cmdContextX.DataSource.GetValue<int>("COF05000");

                // A count of zero or less skips the loop, and the callback gets an empty list.
                for (int i = 1; i <= configCount; i++)
                {
                    // The suffix is the index in at least two uppercase hex digits: 1 gives
                    // "COF05001", 10 gives "COF0500A", 256 gives "COF050100".
                    string mapIDJIDName = "COF050" + string.Format("{0:X2}", i);

                    try
                    {                        
                        // A failed read is skipped silently, so the list can hold fewer IDs than
                        // the count, and the positions of later values shift down.
                        int val = cmdContextX.DataSource.GetValue<int>(mapIDJIDName);

                        jx3IDs.Add(val);
                    }
                    catch (Exception)
                    {
                    }
                }

                _applyJx3Config(jx3IDs);
            }
        }
    }
}
