using Solnolia.Common.Hardware;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Common.Workspace;

namespace Solnolia.Motion.Setup.View.WinForms
{
    /// <summary>
    /// WinForms host of the setup topics for one module.
    /// </summary>
    public interface ISetupContainer
    {
        /// <summary>
        /// Notif,cation on user changing topic.
        /// </summary>
        event EventHandler SetupTopicChanged;

        /// <summary>
        /// Gets a list of topics.
        /// </summary>
        ICollection<SetupTopic> Topics { get; }

        /// <summary>
        /// Shows the topic with the given id.
        /// </summary>
        /// <param name="topicId">The topic id.</param>
        /// <returns>True if successful</returns>
        bool ShowTopicById(string topicId);

        /// <summary>
        /// Returns the current setup topic. (Null if not yet setup).
        /// </summary>
        SetupTopic CurrentTopic { get; }

        /// <summary>
        /// Sets the setup object. Only specific types of parameter are accepted.
        /// Used by SetupForm
        /// </summary>
        /// <param name="setupObject"></param>
        /// <param name="projectContext">ProjectContext to access the file system.</param>
        void SetHardware(IJetModule setupObject, IProjectContext projectContext);

        /// <summary>
        /// Set to false if setup should only be visible (setup mode off).
        /// </summary>
        /// <param name="setupMode"></param>
        void SetSetupMode(bool setupMode);

        /// <summary>
        /// Gets the setup form object.
        /// </summary>
        Form SetupForm { get; }

        /// <summary>
        /// Invoked when the view is disposed.
        /// </summary>
        event EventHandler Disposed;

        /// <summary>
        /// Necessary for <see cref="BeginInvoke(Delegate)"/>.
        /// </summary>
        bool IsHandleCreated { get; }

        /// <summary>
        /// Marshals the call to the UI thread. Check IsHandleCreated first, because WinForms cannot
        /// invoke on a control without a handle.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method);

        /// <summary>
        /// Causes the editor to check visibility of controls and show/hide the action flyout depending on current state.
        /// </summary>
        void PerformVisibilityCheck();
    }
}
