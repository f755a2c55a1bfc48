/*
 * Runs commands against bus nodes in parallel and reports each node's progress through
 * StatusChanged events that carry the node, a message, a status and a percent mark. SendCommand
 * raises Ready for the nodes in ID order and starts one task per node that pings it, executes the
 * command and raises OK or Failed. It then waits for all tasks and returns the nodes that
 * succeeded. StopPubSub and RestartPubSub chain SendCommand calls, passing each step only the
 * nodes that passed the step before.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Solnolia.Common.Hardware;
using System.ComponentModel;
using System.Windows.Threading;
using Solnolia.Common.Properties;

namespace Solnolia.Common.Jet32
{
    using Resources = Solnolia.Common.Properties.Resources;
    public class StatusChangedEvent : EventArgs
    {
        public StatusChangedEvent(IBusNode busNode, string message, Status status, int percent)
        {
            BusNode = busNode;
            Message = message;
            Status = status;
            Percent = percent;
        }
        public IBusNode BusNode { get; private set; }
        public string Message { get; private set; }
        public Status Status { get; private set; }
        public int Percent { get; private set; }
    }

    public abstract class SystemCommand
    {
        public abstract string DisplayName { get; }
        public abstract void Execute(IEnumerable<IBusNode> busNodes);

        private static readonly string StateOK = Resources.State_OK;

        /// <summary>
        /// StopPubSub and RestartPubSub are shared static instances, so every handler attached to
        /// them receives the events of every run until it is removed.
        /// </summary>
        public event StatusChangedEventHandler StatusChanged;

        protected IEnumerable<IBusNode> SendCommand(BusNodeCommand cmd, IEnumerable<IBusNode> busNodes, int percent)
        {
            var successList = new ConcurrentBag<IBusNode>();
            var errMsg = new StringBuilder();
            try
            {
                busNodes = busNodes.OrderBy(bn => bn.BusNodeID).ToList();

                List<Task> workers = new List<Task>();

                foreach (var item in busNodes)
                {
                    var busnode = item;

                    // Ready is raised on the calling thread before any work starts. Running, OK
                    // and Failed are raised from the worker tasks, so handlers can run at the same
                    // time on pool threads.
                    RaiseStatusStateChangedEvent(busnode, String.Empty, Status.Ready, percent);

                    // Every exception from the ping or the command is caught, so a failing node
                    // only produces a Failed event with the exception message and is left out of
                    // the returned list.
                    Action action = () =>
                                        {
                                            RaiseStatusStateChangedEvent(busnode, cmd.DisplayName, Status.Running, percent);
                                            try
                                            {
                                                Jet32Utilities.Ping(Jet32Utilities.GetIP(busnode), 2, 100);
                                                cmd.Execute(busnode);
                                                successList.Add(busnode);
                                                RaiseStatusStateChangedEvent(busnode, $"{cmd.DisplayName} ... {StateOK}", Status.OK, percent);
                                            }
                                            catch (Exception ex)
                                            {
                                                RaiseStatusStateChangedEvent(busnode, $"{cmd.DisplayName} ... {ex.Message}", Status.Failed, percent);
                                            }
                                        };
                    var worker = Task.Factory.StartNew(action);
                    workers.Add(worker);
                }

                // Blocks until every node has finished; an exception here is caught below, and
                // whatever succeeded so far is still returned, sorted by ID.
                Task.WaitAll(workers.ToArray()); // wait

            }
            catch (Exception ex)
            {
                errMsg.Append(" " + ex.Message);
            }
            return successList.OrderBy(bn => bn.BusNodeID).ToList();
        }

        private void RaiseStatusStateChangedEvent(IBusNode busNode, string message, Status status, int percent)
        {
            RaiseStatusStateChangedEvent(this, new StatusChangedEvent(busNode, message, status, percent));
        }

        private void RaiseStatusStateChangedEvent(object sender, StatusChangedEvent args)
        {
            // The delegate is copied first, so a handler removed on another thread between the
            // check and the call cannot lead to a null call.
            StatusChangedEventHandler handler = StatusChanged;
            if (handler != null)
            {
                // A throwing handler is only traced, so it cannot turn a node's success into a
                // failure.
                try
                {
                    handler(this, args);
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("SystemCommand: RaiseStatusStateChangedEvent caused exception: " + ex);
                }
            }
        }

        public static readonly SystemCommand StopPubSub = new StopPubSubCommand();
        public static readonly SystemCommand RestartPubSub = new RestartPubSubCommand();

        private class StopPubSubCommand : SystemCommand
        {
            public override string DisplayName => Resources.Command_StopPubSub;
            public override void Execute(IEnumerable<IBusNode> busNodes)
            {
                var bNodes = busNodes;
                bNodes = SendCommand(BusNodeCommand.StopSubscriber, bNodes, 50);
                bNodes = SendCommand(BusNodeCommand.StopPublisher, bNodes, 100);
            }
        }

        private class RestartPubSubCommand : SystemCommand
        {
            public override string DisplayName => Resources.Command_RestartPubSub;
            public override void Execute(IEnumerable<IBusNode> busNodes)
            {
                var bNodes = busNodes;
                // Example: with nodes 1, 2 and 3, if node 2 fails to stop its subscriber, the
                // publisher stop and both starts reach only nodes 1 and 3; the marks 25 to 100
                // follow the four steps.
                bNodes = SendCommand(BusNodeCommand.StopSubscriber, bNodes, 25);
                bNodes = SendCommand(BusNodeCommand.StopPublisher, bNodes, 50);
                bNodes = SendCommand(BusNodeCommand.StartPublisher, bNodes, 75);
                bNodes = SendCommand(BusNodeCommand.StartSubscriber, bNodes, 100);
            }
        }
    }
}
