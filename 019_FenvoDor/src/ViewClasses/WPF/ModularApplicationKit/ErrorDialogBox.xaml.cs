/*
 * Shows a titled error message whose OK button sets DialogResult to true, which closes the window
 * when it is shown with ShowDialog.
 */
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

/// <summary>
/// Interaction logic for ErrorDialogBox.xaml
/// </summary>
public partial class ErrorDialogBox
{
    public ErrorDialogBox(string title, string text)
    {
        InitializeComponent();
        ErrorDialog.Title = title;
        error.Content = text;
    }

    void OKButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }
}
