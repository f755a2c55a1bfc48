/*
 * Stores a module's name, type, family and UID; all four are fixed at construction and exposed
 * through read-only properties.
 */
using Solnolia.Common.DataTypes;

namespace Solnolia.Common.Hardware
{
    public class JetModule : IJetModule
    {
        private readonly string _name;
        private readonly string _moduleType;
        private readonly string _moduleFamily;
        private readonly int _uid;

        /// <summary>
        /// Private, so all code outside this class, derived classes included, must use the
        /// four-argument constructor; fields left by this one stay null or 0.
        /// </summary>
        private JetModule()
        {
        }

        public JetModule(string name, string moduleType, string moduleFamily, int uid)
        {
            _name = name;
            _moduleType = moduleType;
            _moduleFamily = moduleFamily;
            _uid = uid;
        }

        public string Name
        {
            get { return _name; }
        }

        public string ModuleType
        {
            get { return _moduleType; }
        }

        public string ModuleFamily
        {
            get { return _moduleFamily; }
        }

        public int Uid
        {
            get { return _uid; }
        }
    }
}
