/*
 * One row of the module table: description and current OS for display, an Update flag the user
 * ticks, and the Uid that selects the module for the update; Uid raises no notification, since it
 * is set once at creation.
 */
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.OsUpdate.ViewModel
{
    public class OsRecord : Solnolia.Controls.WPF.ObservablePropertyBase
    {
        //---------------------------------------------------------
        private string _moduleDescription;
        private string _currentOs;
        private bool   _update;

        //---------------------------------------------------------
        public string ModuleDescription
        {
            get { return _moduleDescription; }
            // SetValueNotified raises the change notification so bound cells refresh, including
            // when SelectAll sets every row.
            set { this.SetValueNotified(ref _moduleDescription, value); }
        }

        //---------------------------------------------------------
        public string CurrentOs
        {
            get { return _currentOs;  }
            set { this.SetValueNotified(ref _currentOs, value); }
        }

        //---------------------------------------------------------
        public bool Update
        {
            get { return _update; }
            set { this.SetValueNotified(ref _update, value); }
        }

        //---------------------------------------------------------
        public int Uid { get; set; }
    }
}
