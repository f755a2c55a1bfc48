/*
 * Serves as the base for setup commands that expose bindable state (name, description, tooltip,
 * CanExecute, IsAvailable) and raise PropertyChanged when a value really changes. Execute runs the
 * subclass's ExecuteCommand either inline on the caller's thread or, for async commands, through a
 * per-context queue. Each context object gets one queue and at most one background worker thread,
 * which runs the queued commands one at a time in enqueue order. A queue entry is removed from the
 * static map once it is drained and no worker is left running. Tracing of execution is switched on
 * or off once for the whole process.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Solnolia.Common.Setup {
    public abstract class SetupCommandBase : ISetupCommand, INotifyPropertyChanged
    {
        public const string PROPERTY_NAME = "Name";
        public const string PROPERTY_DESCRIPTION = "Description";
        public const string PROPERTY_TOOLTIPTEXT = "ToolTipText";
        public const string PROPERTY_CANEXECUTE = "CanExecute";
        public const string PROPERTY_ISAVAILABLE = "IsAvailable";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all commands and the nested queue; its level is read from the option once in
        /// the static constructor, so later changes to the option have no effect.
        /// </summary>
        private static readonly TraceSwitch tsCmdExec;
        /// <summary>
        /// Key that groups async commands: commands whose contexts are equal as dictionary keys
        /// share one queue and never run at the same time.
        /// </summary>
        private readonly object _context;
        private readonly bool _execAsync;

        private string _name;
        private string _description;
        private string _toolTipText;
        private bool _canExecute;
        private bool _isAvailable;

        protected abstract void ExecuteCommand();

        static SetupCommandBase() {
            tsCmdExec = new TraceSwitch("TraceSetupCommandExecution", "Setup Command Execution");
            tsCmdExec.Level = SpecialOptions.Motion.Eval.TraceSetupCommandExecution
                ? TraceLevel.Info
                : TraceLevel.Off;
        }

        /// <summary>
        /// Text properties start as empty rather than null, so the setters can call Equals on the
        /// current value without a null check; new commands start disabled and unavailable.
        /// </summary>
        protected SetupCommandBase(object context, bool execAsync) {
            this._context = context;
            this._execAsync = execAsync;
            _name = string.Empty;
            _description = string.Empty;
            _toolTipText = string.Empty;
            _canExecute = false;
            _isAvailable = false;
        }

        protected void NotifyPropertyChanged(string propertyName) {
            // Copying the handler to a local means a subscriber removed between the test and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual string Name {
            get { return _name; }
            protected set {
                // Null is stored as empty, so setting null while the value is already empty raises
                // no event.
                string v = value ?? string.Empty;

                if (!_name.Equals(v)) {
                    _name = v;
                    NotifyPropertyChanged(PROPERTY_NAME);
                }
            }
        }

        public virtual string Description {
            get { return _description; }
            protected set {
                string v = value ?? string.Empty;

                if (!_description.Equals(v)) {
                    _description = v;
                    NotifyPropertyChanged(PROPERTY_DESCRIPTION);
                }
            }
        }

        public virtual string ToolTipText {
            get { return _toolTipText; }
            protected set {
                string v = value ?? string.Empty;

                if (!_toolTipText.Equals(v)) {
                    _toolTipText = v;
                    NotifyPropertyChanged(PROPERTY_TOOLTIPTEXT);
                }
            }
        }

        public virtual bool CanExecute {
            get { return _canExecute; }
            protected set {
                if (_canExecute != value) {
                    _canExecute = value;
                    NotifyPropertyChanged(PROPERTY_CANEXECUTE);
                }
            }
        }

        public virtual bool IsAvailable {
            get { return _isAvailable; }
            protected set {
                if (_isAvailable != value) {
                    _isAvailable = value;
                    NotifyPropertyChanged(PROPERTY_ISAVAILABLE);
                }
            }
        }

        /// <summary>
        /// The caller's CanExecute is checked here, and for async commands it is checked again by
        /// the worker just before running, so a command disabled while waiting is skipped.
        /// </summary>
        public void Execute() {
            if (!CanExecute)
                return;
            if (_execAsync) {
                // Returns at once, and the command runs later on the context's worker thread,
                // where an exception is traced rather than thrown back to this caller.
                CommandQueue.Enqueue(_context, this);
            }
            else {
                Trace.WriteLineIf(tsCmdExec.TraceInfo, string.Format("Executing {0}", ToString()));
                ExecuteCommand();
            }
        }

        public override string ToString() {
            return string.Format("SetupCommand '{0}': CanExecute={1}, IsAvailable={2}, Async={3}",
                Name, CanExecute, IsAvailable, _execAsync);
        }

        private class CommandQueue {
            /// <summary>
            /// Static map from context to its queue, guarded by locking on the map itself.
            /// </summary>
            private static readonly Dictionary<object, CommandQueue> map = new Dictionary<object, CommandQueue>();

            public static void Enqueue(object context, SetupCommandBase command) {
                lock (map) {
                    if (!map.ContainsKey(context)) {
                        Trace.WriteLineIf(tsCmdExec.TraceInfo, "New CommandQueue " + context);
                        map.Add(context, new CommandQueue(context));
                    }

                    map[context].Enqueue(command);
                }
            }

            private static void DeleteQueue(object context) {
                lock (map) {
                    // Removes the entry only if it is still empty, so a command added in the
                    // meantime keeps its queue alive.
                    if (map[context].Count == 0) {
                        map.Remove(context);
                        Trace.WriteLineIf(tsCmdExec.TraceInfo, "Delete CommandQueue " + context +
                            " - Remaining Command Queues: " + map.Count);
                    }
                }
            }

            private readonly object _context;
            private readonly Queue<SetupCommandBase> _queue;
            /// <summary>
            /// Is non-null while a worker runs, and it is read and set under lock(this) so that
            /// each queue has at most one worker.
            /// </summary>
            private Thread _executionThread;

            private CommandQueue(object context) {
                _context = context;
                _queue = new Queue<SetupCommandBase>();
            }

            private int Count {
                get { return _queue.Count; }
            }

            private void Enqueue(SetupCommandBase cmd) {
                lock (_queue) {
                    _queue.Enqueue(cmd);
                }
                // If a worker already runs, nothing new starts and that worker's loop picks up the
                // command.
                StartExecution();
            }

            private void StartExecution() {
                lock (this) {
                    if (_queue.Any()) {
                        if (_executionThread == null) {
                            _executionThread = new Thread(this.ExecuteCommand);
                            _executionThread.Name = string.Format("{0} - CommandQueue", _context);
                            _executionThread.IsBackground = true;
                            _executionThread.Start();
                        }
                    }
                    else if (_executionThread == null) {
                        // The queue is empty and no worker runs, so the context entry is dropped
                        // and the next Enqueue creates a new one.
                        DeleteQueue(_context);
                    }
                }
            }

            private void ExecuteCommand() {
                try {
                    // Each command runs outside the _queue lock, so Enqueue from other threads is
                    // not blocked while a command executes.
                    while (_queue.Any()) {
                        SetupCommandBase cmd = null;

                        lock (_queue) {
                            cmd = _queue.Dequeue();
                            Trace.WriteLineIf(tsCmdExec.TraceInfo, string.Format(
                                "Executing async {0} - Remaining in Queue: {1}", cmd._name, _queue.Count));
                        }

                        if (cmd.CanExecute)
                            cmd.ExecuteCommand();
                    }
                }
                catch (Exception ex) {
                    Trace.TraceWarning("Command execution failed. " + ex);
                }
                finally {
                    // Takes map before this, the same order Enqueue uses (map, then this via
                    // StartExecution), so clearing the worker and then either starting a new one
                    // or deleting the entry happens as one step with respect to new enqueues.
                    lock (map) {
                        lock (this)
                            _executionThread = null;
                        StartExecution();
                    }
                }
            }
        }
    }
}
