// Contracts of the JX4 EtherCAT pages that the view models and factories of 019 implement and use, in the
// namespaces their callers name (Solnolia.Common.Hardware.EtherCAT.JX4.*, next to the contracts 021 holds).
using System.Collections.Generic;
using DevExpress.Mvvm;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware.EtherCAT.JX4
{
    /// <summary>All factories of the JX4 master and slave pages (implemented by FenvoDor.EtherCatJX4.JX4Factories).</summary>
    public interface IJX4Factories : IJX4MasterFactories, IJX4SlaveFactories
    {
    }
}

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel
{
    /// <summary>Kind of a grid column: plain text or a hexadecimal value.</summary>
    public enum ColumnType
    {
        Default,
        Hexadecimal,
    }

    /// <summary>A column of a JX4 SDO/PDO grid: header, bound field, width.</summary>
    public interface IGridControlColumn
    {
        ColumnType Type { get; set; }
        string Header { get; }
        string FieldName { get; }
        DevExpress.Xpf.Grid.GridColumnWidth Width { get; set; }
        double MinWidth { get; set; }
    }

    /// <summary>One SDO object of a JX4 module as a grid category; its items are read cyclically as an update group.</summary>
    public interface ISdoEntityViewModel : IJetUpdateGroup
    {
        string Category { get; set; }
        List<IGridControlColumn> Columns { get; set; }
        List<ISdoItemViewModel> ViewModelItems { get; set; }
    }

    /// <summary>One PDO of a JX4 module as a grid category; its items are read cyclically as an update group.</summary>
    public interface IPdoEntityViewModel : IJetUpdateGroup
    {
        string Category { get; set; }
        List<IGridControlColumn> Columns { get; set; }
        List<IPdoItemViewModel> ViewModelItems { get; set; }
    }

    /// <summary>The grid view of a JX4 module page (the search bar is shown for it).</summary>
    public interface IJX4ModuleGridView
    {
    }

    /// <summary>Creates the SDO/PDO entity view models, named after their update group.</summary>
    public interface IEntityViewModelFactory
    {
        ISdoEntityViewModel CreateSdo(string updateName);
        IPdoEntityViewModel CreatePdo(string updateName);
    }

    /// <summary>The process data grid of a JX4 slave: PDO values with the STX symbols mapped onto them.</summary>
    public interface IJX4SlaveProcessDataViewModel
    {
        void Init();
        void UpdateIsVisible(bool isVisible);
        void UpdateSymbols(string symbolDevicePrefix, System.Collections.Generic.Dictionary<string, string> symbols);
        IDelegateCommand EditValueChangedCommand { get; }
    }
}

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel
{
    /// <summary>Tabs of the JX4 master page.</summary>
    public enum JX4MasterPageTab
    {
        Unknown,
        Overview,
        Topology,
        Parameter,
    }
}

namespace Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel
{
    /// <summary>Tabs of the JX4 slave page.</summary>
    public enum JX4SlavePageTab
    {
        Unknown,
        Overview,
        Parameter,
        ProcessData,
    }
}
