/*
 * Reboots a set of bus nodes in a fixed order. First it sends stop-subscriber and stop-publisher
 * commands to all nodes. Next it reboots every node with a nonzero bus node ID. Only after those
 * finish or time out does it reboot the nodes with ID 0, treated as main controllers. Each node
 * runs on its own task, but a shared lock lets only one node at a time do its ping-and-reboot
 * step. Progress goes to the caller's callback before and after each reboot, or with the exception
 * on failure, and the Abort flag stops nodes that are still retrying.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// This is a shared cancellation flag. It is read only before each reboot attempt, so setting
    /// it does not undo a reboot already sent.
    /// </summary>
    public class Abort
    {
        public bool Aborted { get; set; }

        public Abort()
        {
            Aborted = false;
        }
    }

    public class Reboot
    {
        public static void RebootAll(IList<IBusNode> busNodes, Action<IBusNode, string, Exception> pProgressAction, Abort abort)
        {
            //  first stop sub servers
            SendBusNodeCommand(busNodes, BusNodeCommand.StopSubscriber);
            SendBusNodeCommand(busNodes, BusNodeCommand.StopPublisher);

            Predicate<IBusNode> isMainController = (busNode) => busNode.BusNodeID == 0;

            // Sorting by descending ID sets only the order in which tasks are started; the tasks
            // then run in parallel.
            var sortedBusNodes = busNodes.OrderByDescending(bn => bn.BusNodeID).ToList();
            var syncReboot = new[] { new object() };

            string msgReboot = BusNodeCommand.Reboot.DisplayName;

            // The retry window grows with the number of nodes: 2000 ms per node with a floor of
            // 4000 ms, so 1 node gets 4000 ms and 5 nodes get 10000 ms. Each node measures it from
            // its own start, so time spent waiting for the lock counts against it.
            var maxTimeout = Math.Max(4000, sortedBusNodes.Count * 2000);

            Action<IBusNode, Action<IBusNode, string, Exception>> actionReboot = (busNode, updateProgressAction) =>
            {
                try
                {
                    if (updateProgressAction != null)
                    {
                        updateProgressAction(busNode, msgReboot, null);
                    }

                    var ethernetConnectionParam = busNode.ConnectionParam as JetConnectionParam.Ethernet;
                    // The ping timeout is the connection timeout clamped to 250..1000 ms. A
                    // non-Ethernet node gets 250 ms, and a 3000 ms timeout gives 1000 ms.
                    var timeout = Math.Max(250, Math.Min(1000, ethernetConnectionParam == null ? 0 : ethernetConnectionParam.Timeout));
                    bool isDone = false;
                    var start = DateTime.Now;

                    // In the loop below, attempts repeat while the node is not done and its window
                    // is open. Once the window expires, the short-circuited second clause allows
                    // two more attempts, because i is incremented only on that path.
                    Func<bool> funcTimeOut = () => DateTime.Now.Subtract(start).TotalMilliseconds > maxTimeout;

                    //  Network code is running in a different thread, so it might take some time until the controller establishes a connection
                    //  first wait until the IP of the module can be reached.
                    for (int i = 0; !isDone && !funcTimeOut() || !isDone && (i++ < 2); )
                    {
                        // Returning here skips the fallback reboot and the final progress callback
                        // for this node.
                        if (abort != null && abort.Aborted)
                        {
                            return;
                        }

                        try
                        {
                            // The lock serializes pinging and rebooting across all tasks, so nodes
                            // reboot one at a time even though each has its own task.
                            lock (syncReboot[0])
                            {
                                Trace.WriteLine($"+++ Lock by '{busNode.Name}': {busNode.ConnectionParam}");
                                // Only Ethernet nodes are pinged. Any exception from the ping or
                                // the reboot command is logged by the catch below, and the loop
                                // then tries again.
                                if (ethernetConnectionParam != null)
                                {
                                    // check if module can be reached within specified timeout
                                    Jet32Utilities.Ping(ethernetConnectionParam.IP, timeout);
                                }

                                BusNodeCommand.Reboot.Execute(busNode);
                                isDone = true;
                                Trace.WriteLine($"--- Unlock by '{busNode.Name}': {busNode.ConnectionParam}");
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Ping failed: " + ex);
                        }
                        finally
                        {
                            // The 50 ms pause follows every attempt, the successful one included.
                            Thread.Sleep(50);
                        }
                    }

                    // isDone is still false here only when every attempt failed. An aborted node
                    // has already returned and never reaches this point.
                    if (!isDone)
                    {
                        //  if the IP could not be pinged, then try anyway to reboot via ModuleConnect mechanisms
                        BusNodeCommand.Reboot.Execute(busNode);
                    }

                    if (updateProgressAction != null)
                    {
                        updateProgressAction(busNode, msgReboot, null);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"*** ERROR during '{msgReboot}': {busNode.ConnectionParam} - {busNode.BusNodeID}. {ex}");
                    if (updateProgressAction != null)
                    {
                        updateProgressAction(busNode, msgReboot, ex);
                    }
                }
            };

            // Nodes with ID 0 are split out so they reboot after all the others.
            var reducedBusNodes = sortedBusNodes.Where(bn => !isMainController(bn)).ToList();
            var controllers = sortedBusNodes.Where(bn => isMainController(bn)).ToList();

            // first do reboot on all modules
            // second do reboot on all controllers (to avoid bus errors)
            foreach (var modules in new[] { reducedBusNodes, controllers })
            {
                var tasksReboot = new List<Task>();
                foreach (var busNode in modules)
                {
                    var busNodeToReboot = busNode;
                    // The loop variable is copied so each task reboots its own node.
                    var taskStart = Task.Factory.StartNew(() => actionReboot(busNodeToReboot, pProgressAction));
                    tasksReboot.Add(taskStart);
                }

                // The wait is capped at the window plus 2000 ms. Tasks still running after that
                // keep running while the next group starts or the method ends.
                Task.WaitAll(tasksReboot.ToArray(), maxTimeout + 2000);
            }

            Thread.Sleep(1000);   // wait until all controllers are back up
        }

        /// <summary>
        /// Sends one command to every node in parallel and ignores any failures. The wait is 500 ms
        /// per node with a floor of 4000 ms, so 10 nodes give 5000 ms. Tasks not finished by then
        /// are left running.
        /// </summary>
        private static void SendBusNodeCommand(IEnumerable<IBusNode> busNodes, BusNodeCommand command)
        {
            var tasks = new List<Task>();

            var sortedBusNodes = busNodes.OrderByDescending(bn => bn.BusNodeID).ToList();

            foreach (var busNode in sortedBusNodes)
            {
                var busNodeToCmd = busNode;
                Action actionCommand = () =>
                {
                    try
                    {
                        command.Execute(busNodeToCmd);
                    }
                    catch (Exception)
                    {
                        //  don't due anything.. just avoid unpleasant crashes
                    }
                };
                var taskStartCmd = Task.Factory.StartNew(actionCommand);
                tasks.Add(taskStartCmd);
            }

            Task.WaitAll(tasks.ToArray(), Math.Max(4000, sortedBusNodes.Count * 500));
        }
    }
}
