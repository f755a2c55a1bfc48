/*
 * An immutable triple of target, interface and function numbers; Scope builds one per call, taking
 * the function number from its command.
 */
namespace Solnolia.Common.Jet32.Rpc
{
    public class RpcTarget
    {
        public RpcTarget(int rpcTarget, int rpcInterface, int rpcFunction)
        {
            Target = rpcTarget;
            Interface = rpcInterface;
            Function = rpcFunction;
        }

        public int Target { get; private set; }

        public int Interface { get; private set; }

        public int Function { get; private set; }
    }
}
