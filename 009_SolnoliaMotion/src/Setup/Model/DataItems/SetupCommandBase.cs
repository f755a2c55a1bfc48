/*
 * Base class for setup commands that expose Name, Description, ToolTipText, CanExecute and
 * IsAvailable and raise PropertyChanged when one of them actually changes. Execute either runs the
 * subclass's ExecuteCommand at once on the caller's thread, or puts the command in a queue shared
 * by all commands with the same context object. Each queue has at most one background worker,
 * which runs its commands in FIFO order. A queue is created on the first enqueue for its context
 * and is removed from the static map once it is drained and has no worker. Subclasses set state
 * through the protected setters and supply ExecuteCommand.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;

#endregion

namespace Solnolia.Motion.Setup.Model.DataItems;

public abstract class SetupCommandBase : ISetupCommand, INotifyPropertyChanged
{
    #region Static Fields and Constants

    /// <summary>
    /// The level is fixed once, when the type is initialized: Info if the option is on, otherwise
    /// Off, in which case every Trace.WriteLineIf below writes nothing.
    /// </summary>
    private static readonly TraceSwitch tsCmdExec = new("TraceSetupCommandExecution", "Setup Command Execution")
    {
        Level = Common.SpecialOptions.Motion.Eval.TraceSetupCommandExecution ? TraceLevel.Info : TraceLevel.Off
    };

    #endregion

    #region Nested Classes

    /// <summary>
    /// Commands that share a context run one after another on one thread, while queues for
    /// different contexts can run at the same time.
    /// </summary>
    private class CommandQueue
    {
        #region Constructor

        private CommandQueue(object context)
        {
            this._context = context;
            this._queue = [];
        } 
        #endregion

        #region Static Methods

        /// <summary>
        /// Keyed by the context object's Equals and GetHashCode. Every access locks the dictionary
        /// itself.
        /// </summary>
        private static readonly Dictionary<object, CommandQueue> map = [];

        /// <summary>
        /// The lookup, the creation and the enqueue all happen under the map lock, so two callers
        /// with the same context never create two queues, and DeleteQueue, which takes the same
        /// lock, cannot remove a queue between lookup and enqueue.
        /// </summary>
        public static void Enqueue(object context, SetupCommandBase command)
        {
            lock (map)
            {
                if (!map.ContainsKey(context))
                {
                    Trace.WriteLineIf(tsCmdExec.TraceInfo, "New CommandQueue " + context);
                    map.Add(context, new CommandQueue(context));
                }
                map[context].Enqueue(command);
            }
        }

        /// <summary>
        /// Removes the entry only if the queue is still empty when checked.
        /// </summary>
        private static void DeleteQueue(object context)
        {
            lock (map)
            {
                if (map[context].Count == 0)
                {
                    map.Remove(context);
                    Trace.WriteLineIf(tsCmdExec.TraceInfo, "Delete CommandQueue " + context + " - Remaining Command Queues: " + map.Count);
                }
            }
        } 
        #endregion

        #region Fields

        private readonly object _context;
        private readonly Queue<SetupCommandBase> _queue;
        private Thread? _executionThread;

        #endregion

        #region Properties

        private int Count { get { return this._queue.Count; } }

        #endregion

        #region Methods

        /// <summary>
        /// If a worker is already running, its loop picks up the new command. Otherwise
        /// StartExecution starts one.
        /// </summary>
        private void Enqueue(SetupCommandBase cmd)
        {
            lock (this._queue) this._queue.Enqueue(cmd);

            this.StartExecution();
        }

        /// <summary>
        /// At most one worker thread per queue; an empty queue with no worker is dropped from the map instead.
        /// </summary>
        private void StartExecution()
        {
            lock (this)
            {
                if (this._queue.Any())
                {
                    if (this._executionThread == null)
                    {
                        // A background thread does not keep the process alive. The name includes
                        // the context's ToString for tracing.
                        this._executionThread = new Thread(this.ExecuteCommand)
                        {
                            Name = $"{this._context} - CommandQueue",
                            IsBackground = true
                        };
                        this._executionThread.Start();
                    }
                }
                else if (this._executionThread == null) { DeleteQueue(this._context); }
            }
        }

        /// <summary>
        /// Dequeues under the queue lock but runs each command outside it, so callers can enqueue
        /// while a command runs. A command whose CanExecute became false after it was queued is
        /// dequeued and skipped.
        /// </summary>
        private void ExecuteCommand()
        {
            try
            {
                while (this._queue.Any())
                {
                    SetupCommandBase? tcmd = null;
                    lock (this._queue)
                    {
                        tcmd = this._queue.Dequeue();

                        Trace.WriteLineIf(tsCmdExec.TraceInfo, $"Executing async {tcmd._name} - Remaining in Queue: {this._queue.Count}");
                    }
                    if (tcmd.CanExecute) 
                        tcmd.ExecuteCommand();
                }
            }
            catch (Exception ex)
            {
                // An exception from any command ends this loop and is only logged as a warning. It
                // does not reach the caller of Execute.
                Trace.TraceWarning("Command execution failed. " + ex.ToString());
            }
            finally 
            { 
                // Locks are taken map first, then this, the same order as the Enqueue path.
                // Clearing the thread and then calling StartExecution either starts a new worker
                // for commands still waiting or removes the drained queue. Example: with queue [A,
                // B], A throws, the warning is logged, and StartExecution sees B and runs it on a
                // new thread.
                lock (map)
                {
                    lock (this) 
                        this._executionThread = null;
                    this.StartExecution();
                }
            }
        } 
        #endregion
    } 
    #endregion

    #region Constructor

    /// <summary>
    /// Both flags start false, so Execute does nothing until a subclass sets CanExecute to true.
    /// </summary>
    protected SetupCommandBase(object context, bool execAsync)
    {
        this._context = context;
        this._execAsync = execAsync;
        this._name = string.Empty;
        this._description = string.Empty;
        this._toolTipText = string.Empty;
        this._canExecute = false;
        this._isAvailable = false;
    } 
    #endregion

    #region Constants

    /// <summary>
    /// Property names passed in PropertyChanged; each matches the name of its property.
    /// </summary>
    public const string PROPERTY_NAME = "Name";
    public const string PROPERTY_DESCRIPTION = "Description";
    public const string PROPERTY_TOOLTIPTEXT = "ToolTipText";
    public const string PROPERTY_CANEXECUTE = "CanExecute";
    public const string PROPERTY_ISAVAILABLE = "IsAvailable";

    #endregion

    #region Fields

    private readonly object _context;
    private readonly bool _execAsync;
    private string _name;
    private string _description;
    private string _toolTipText;
    private bool _canExecute;
    private bool _isAvailable;

    #endregion

    #region Events

    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion

    #region Methods

    protected void NotifyPropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    } 
    #endregion

    #region ISetupCommand Members Implementation

    public virtual string Name
    {
        get { return this._name; }
        protected set
        {
            // Null is stored as an empty string. The event is raised only when the ordinal
            // comparison finds a real change.
            var newValue = value ?? string.Empty;
            if (!this._name.Equals(newValue))
            {
                this._name = newValue;
                this.NotifyPropertyChanged(PROPERTY_NAME);
            }
        }
    }

    public virtual string Description
    {
        get { return this._description; }
        protected set
        {
            var newValue = value ?? string.Empty;
            if (!this._description.Equals(newValue))
            {
                this._description = newValue;
                this.NotifyPropertyChanged(PROPERTY_DESCRIPTION);
            }
        }
    }

    public virtual string ToolTipText
    {
        get { return this._toolTipText; }
        protected set
        {
            var newValue = value ?? string.Empty;
            if (!this._toolTipText.Equals(newValue))
            {
                this._toolTipText = newValue;
                this.NotifyPropertyChanged(PROPERTY_TOOLTIPTEXT);
            }
        }
    }

    /// <summary>
    /// The event is raised only when the flag actually flips.
    /// </summary>
    public virtual bool CanExecute
    {
        get { return this._canExecute; }
        protected set
        {
            if (this._canExecute != value)
            {
                this._canExecute = value;
                this.NotifyPropertyChanged(PROPERTY_CANEXECUTE);
            }
        }
    }

    public virtual bool IsAvailable
    {
        get { return this._isAvailable; }
        protected set
        {
            if (this._isAvailable != value)
            {
                this._isAvailable = value;
                this.NotifyPropertyChanged(PROPERTY_ISAVAILABLE);
            }
        }
    }

    /// <summary>
    /// Does nothing while CanExecute is false. On the synchronous path, exceptions from
    /// ExecuteCommand reach the caller. On the async path, Execute returns at once and CanExecute
    /// is checked again when the command is dequeued.
    /// </summary>
    public void Execute()
    {
        if (this.CanExecute)
        {
            if (this._execAsync)
                CommandQueue.Enqueue(this._context, this);
            else
            {
                Trace.WriteLineIf(tsCmdExec.TraceInfo, $"Executing {this.ToString()}");
                this.ExecuteCommand();
            }
        }
    }

    #endregion

    public override string ToString()
    {
        return $"SetupCommand '{this.Name}': CanExecute={this.CanExecute}, IsAvailable={this.IsAvailable}, Async={this._execAsync}";
    }

    /// <summary>
    /// When the command was built with execAsync true, this runs on the queue's background thread,
    /// not the caller's.
    /// </summary>
    protected abstract void ExecuteCommand();
}
