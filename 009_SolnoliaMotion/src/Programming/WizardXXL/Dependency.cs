/*
 * Immutable record of one dependency rule: the constrained parameter, the parameter it depends on,
 * an operator string and an integer value. AbstractCommand.ReadDependencies creates these from
 * XML, and this class only stores and returns them.
 */
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class Dependency : IDependency
    {
        private readonly string _parameterId;
        private readonly string _dependsOnId;
        private readonly string _op;
        private readonly int _value;

        public Dependency(string parameterID, string dependsOnID, string op, int value)
        {
            _parameterId = parameterID;
            _dependsOnId = dependsOnID;
            _op = op;
            _value = value;
        }

        public string ParameterID { get { return _parameterId; } }
        public string DependsOnID { get { return _dependsOnId; } }
        public string Op { get { return _op; } }
        public int Value { get { return _value; } }
    }
}
