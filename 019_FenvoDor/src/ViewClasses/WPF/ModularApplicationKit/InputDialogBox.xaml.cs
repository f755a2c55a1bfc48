/*
 * Asks for one line of text with a preselected default. The caller reads Answer after OK sets
 * DialogResult to true.
 */
using System;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

/// <summary>
/// Interaction logic for InputDialogBox.xaml
/// </summary>
public partial class InputDialogBox
{
    internal InputDialogBox(string title, string text, string defaultAnswer="", bool visibility = false)
    {
        InitializeComponent();
        InputDialog.Title = title;
        input.Content = text;
        answer.Text = defaultAnswer;
        answer.SelectAll();
        // The check box is hidden unless the caller passes visibility as true.
        if (!visibility)
            checkBox.Visibility = Visibility.Hidden;
    }
    public string Answer
    {
        get { return answer.Text; }
        set { answer.Text = value; }
    }

    void OKButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    /// <summary>
    /// Focusing after rendering lets typing replace the default at once.
    /// </summary>
    private void Window_ContentRendered(object sender, EventArgs e)
    {
        answer.SelectAll();
        answer.Focus();
    }
}
