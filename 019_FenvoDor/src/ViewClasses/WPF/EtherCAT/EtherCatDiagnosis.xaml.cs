namespace FenvoDor.ViewClasses.WPF.EtherCAT
{
  using Solnolia.Controls;
  using System.Windows;

  /// <summary>
  /// Interaction logic for EtherCatDiagnosis.xaml
  /// </summary>
  public partial class EtherCatDiagnosis : WpfUserControl
  {
    public EtherCatDiagnosis()
    {
      InitializeComponent();
    }
  }
}
