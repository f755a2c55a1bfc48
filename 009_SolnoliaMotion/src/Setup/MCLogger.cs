/*
 * Keeps a WPF-bindable list of motion messages, which starts with one placeholder entry, and
 * raises StateChanged whenever Configure is called.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Interface;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Solnolia.Motion.Setup {
    public class MCLogger {

        private readonly ObservableCollection<MotionMessage> _msgList;
        private readonly object _msgListLock = new object();

        public MCLogger() {
            _msgList = new ObservableCollection<MotionMessage>();
            // WPF bindings take this lock when they access the collection, so code that changes it
            // from another thread must hold the same lock.
            BindingOperations.EnableCollectionSynchronization(_msgList, _msgListLock);
            // The list is never empty on first display.
            _msgList.Add(new MotionMessage(MotionMessage.MessageType.MCLogInfo, "*** Dummy Log-Message ***"));
        }

        public event EventHandler StateChanged;

        public void Configure(IHardwareConfiguration hwConfig, IJet32Connection jet32) {
            StateChanged?.Invoke(this, new EventArgs());
        }

        public ObservableCollection<MotionMessage> Messages { get { return _msgList; } }

    }

}
