/*
 * Register access on the main controller whose ToString adds a GNN prefix; display and clipboard
 * text stay unchanged.
 */
namespace Solnolia.Common.Jet32
{
    public class Jet32RemoteAccessRegisterGnn : Jet32RemoteAccessRegister
    {
        public Jet32RemoteAccessRegisterGnn(IJet32Connection jet32, uint registerNo, IParameterInfo paramInfo, bool isDefault = false)
            : base(jet32, true, registerNo, paramInfo, isDefault)
        { }

        public override string ToString() => $"GNN {base.ToString()}";
    }
}
