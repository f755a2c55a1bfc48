using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.Model
{
    /// <summary>
    /// Simple minimal stub implementation of MCLogger.
    /// </summary>
    public class MCLogger
    {
        /// <summary>
        /// Event to notify changes of logger state and sent messages
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// Observable so bound views refresh on add; every access from other threads must lock
        /// _msgListLock.
        /// </summary>
        private readonly ObservableCollection<MotionMessage> _msgList;
        private readonly object _msgListLock = new object();

        public MCLogger()
        {
            _msgList = new ObservableCollection<MotionMessage>();
            // Lets WPF bindings read the collection from the UI thread while other threads change
            // it under the same lock.
            BindingOperations.EnableCollectionSynchronization(_msgList, _msgListLock);

            // Adding a dummy message, so that control (filter UI) can be seen even if no message arrived yet
            _msgList.Add(new MotionMessage(MotionMessage.MessageType.MCLogInfo, "*** Dummy Log-Message ***"));
        }

        /// <summary>
        /// Arguments are not used; only notifies listeners. Raised synchronously, possibly with no
        /// subscribers.
        /// </summary>
        public void Configure(IHardwareConfiguration hwConfig, IJet32Connection jet32)
        {
            if (StateChanged != null)
                StateChanged(this, new EventArgs());
        }

        public ObservableCollection<MotionMessage> Messages { get { return _msgList; } }
    }
}
