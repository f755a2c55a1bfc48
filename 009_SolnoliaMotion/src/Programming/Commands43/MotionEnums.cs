/*
 * Provides the enum catalog used for code generation. It is created lazily on first request from
 * an XML resource in the executing assembly together with MotionResources.Strings. The volatile
 * field and the second check inside the lock let concurrent first callers build it only once.
 */
using System.Reflection;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Programming.Commands43
{
    internal class MotionEnums : ZenriLixEnums
    {
        private static volatile IJetEnums _motionEnums;

        public static IJetEnums Get()
        {
            if (_motionEnums == null)
            {
                lock (typeof(MotionEnums))
                {
                    if (_motionEnums == null)
                    {
                        var assembly = Assembly.GetExecutingAssembly();
                        // Both names derive from the type: MotionEnums.xml and
                        // Solnolia.Motion.Programming.Commands43.MotionEnums.xml.
                        _motionEnums = new MotionEnums(typeof(MotionEnums).Name + ".xml",
                            assembly, typeof(MotionEnums).FullName + ".xml", MotionResources.Strings);
                    }
                }
            }
            return _motionEnums;
        }

        protected MotionEnums(string xmlFileName, Assembly assembly,
            string xmlManifestResource, IJetResourceManager resourceManager)
            : base(xmlFileName, assembly, xmlManifestResource, resourceManager)
        {
        }
    }
}
