/*
 * Presentation logic for the OS update dialog. OnSelectOs asks the model for a file, fills OsTable
 * with the compatible modules and their online OS versions, and sets the message and the enabled
 * state. OnPerformUpdate hands the Uids of the ticked rows to the model, which runs the whole
 * update and restart. Each model call it makes returns only once its work, including any modal
 * dialog, is done.
 */
using System;
using System.Linq;

using Solnolia.Controls.OsUpdate.Model;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.OsUpdate.ViewModel
{
    public class OsUpdateViewModel : ViewModelBase
    {
        //---------------------------------------------------------
        private readonly OsUpdateModel _osUpdateModel;

        private string _selectedOsFile;
        private string _selectionMessage;
        private bool _selectAll;

        //---------------------------------------------------------
        public string SelectedOsFile
        {
            get { return _selectedOsFile; }
            set
            {
                _selectedOsFile = value;
                NotifyPropertyChanged("SelectedOsFile");
            }
        }

        //---------------------------------------------------------
        public string SelectionMessage
        {
            get { return _selectionMessage; }
            set 
            { 
                _selectionMessage = value;
                NotifyPropertyChanged("SelectionMessage");
            }
        }

        //---------------------------------------------------------
        public bool SelectAll
        {
            get 
            {
                return _selectAll; 
            }

            set
            {
                _selectAll = value;

                // Applies the header checkbox to every current row; rows added later by OnSelectOs
                // start ticked regardless of this flag.
                foreach (var osRecord in OsTable)
                {
                    osRecord.Update = _selectAll;
                }

                NotifyPropertyChanged("SelectAll");
            }
        }

        //---------------------------------------------------------
        public OsTable OsTable { get; set; }

        //---------------------------------------------------------
        public OsUpdateViewModel(OsUpdateModel osUpdateModel)
        {
            _osUpdateModel = osUpdateModel;
            // The dash is shown until a file is chosen; it is not empty, so IsOsSelected then
            // depends on the table alone.
            _selectedOsFile = "-";
            _selectionMessage = Solnolia.Controls.Properties.Resources.NoOsFileSelected;
            OsTable = new OsTable();
            _selectAll = true;
        }

        //---------------------------------------------------------
        public bool IsOsSelected
        {
            // Computed from the file name and the row count; the setter ignores its value and only
            // raises the notification, so assigning it makes bindings re-read this getter.
            get { return !String.IsNullOrEmpty(_selectedOsFile) && OsTable.Any(); }
            set { NotifyPropertyChanged("IsOsSelected"); }
        }

        //---------------------------------------------------------
        public void OnSelectOs()
        {
            var selectedOsFile = _osUpdateModel.SelectOs();

            // A cancelled file dialog returns an empty string and leaves the previous file and
            // table unchanged.
            if (!String.IsNullOrEmpty(selectedOsFile))
            {
                SelectedOsFile = selectedOsFile;
                var moduleInfos = _osUpdateModel.GetCompatibleModules(SelectedOsFile);
                // Blocks until every module's online OS version has been written into moduleInfos,
                // before the rows are built.
                _osUpdateModel.DetermineOses(moduleInfos);

                // Rows from a previous file are replaced, and every new row starts ticked for
                // update.
                OsTable.Clear();

                foreach (var moduleInfo in moduleInfos)
                {
                    OsTable.Add(
                        new OsRecord 
                        { 
                            ModuleDescription = moduleInfo.ModuleDescription,
                            CurrentOs         = moduleInfo.CurrentOs, 
                            Update            = true,
                            Uid               = moduleInfo.Uid,
                        });
                }

                // The assignment only triggers the notification; the value itself comes from the
                // getter.
                IsOsSelected = OsTable.Any();

                if (!IsOsSelected)
                {
                    SelectionMessage = Solnolia.Controls.Properties.Resources.NoCompatibleModulesFound;
                }
                else
                {
                    SelectionMessage = "";
                }
            }
        }

        //---------------------------------------------------------
        public void OnPerformUpdate()
        {
            var uids = new System.Collections.Generic.List<int>();

            // Only ticked rows are sent; an empty list makes the model show a warning instead of
            // updating.
            uids.AddRange(OsTable.Where(or => or.Update).Select(or => or.Uid));

            _osUpdateModel.PerformUpdate(_selectedOsFile, uids);
        }
    }
}
