/*
 * Turns a wizard string into Motion API text: a version-specific command factory builds a command,
 * which then renders itself. Each converted command is also counted by kind. The counts last until
 * Reset and decide whether RequiredLibrary names a Motion API library or returns null, so Convert
 * calls should come before reading it.
 */
using System;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Conversion
{
    public class MotionCommandConverter : IMotionCommandConverter
    {
        public static readonly Version LatestMotionApiVersion = LibraryManager.LAST_KNOWN_VERSION_MOTIONAPI_v1;

        private readonly MotionCommandFactory _cmdFactory;

        /// <summary>
        /// Commands converted since construction or the last Reset; RequiredLibrary only checks
        /// whether either count is above zero.
        /// </summary>
        private int _jmCounter;
        private int _mcCounter;


        public MotionCommandConverter() : this(MotionCommandFactory.DefaultVersion) { }
        public MotionCommandConverter(Version apiVersion)
        {
            _cmdFactory = new MotionCommandFactory(apiVersion);
        }

        public void Reset()
        {
            _jmCounter = 0;
            _mcCounter = 0;
        }
        public string Convert(IHardwareConfiguration hardwareConfig, string wizardString)
        {
            if(hardwareConfig == null)               throw new ArgumentNullException("hardwareConfig");
            if (string.IsNullOrEmpty(wizardString))  throw new ArgumentException("wizardString must not be null or empty");

            var command = _cmdFactory.Create(hardwareConfig, wizardString);

            // Only under this API version are commands split by the namespace of their type, and a
            // type in neither namespace is not counted. Every other version counts each command as
            // JM.
            if (_cmdFactory.ApiVersion.Equals(MotionCommandFactory.v0_4_1_x))   // mixed mode JM / MC commands
            {
                if (command.GetType().Namespace.StartsWith("Solnolia.Motion.Programming.Commands43.JM")) 	_jmCounter++;
                else if (command.GetType().Namespace.StartsWith("Solnolia.Motion.Programming.Commands43.MC"))  _mcCounter++;
            }
            else
            {
                _jmCounter++;
            }

            var stx = command.ToMotionAPI();
            // An empty rendering counts as failure, even though a counter has already been raised
            // for this command.
            if (string.IsNullOrEmpty(stx)) throw new ApplicationException("MotionCommand conversion failed for " + wizardString);

            return stx;
        }

        public string RequiredLibrary
        {
            get
            {
                if ((_mcCounter > 0) || (_jmCounter > 0))
                {
                    // Uses the ID of the latest package found; when none is found, it builds an ID
                    // from LatestMotionApiVersion instead.
                    var package = LibPackage.GetLatestVersion("Motion API", (ControllerID)0x000 /* _000_HarmonyOS: JetCommon has no name for it */, false);
                    return (package == null)
                                ? new LibraryID("Motion API", LatestMotionApiVersion).ToString()
                                : package.Descriptor.ID.ToString();
                }
                else
                    return null;
            }
        }
    }
}
