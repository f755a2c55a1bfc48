/*
 * Lets the user pick one string from a list shown as radio buttons. The caller reads
 * CheckedRadioButton after OK sets DialogResult.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

/// <summary>
/// Interaction logic for SelectionDialogBox.xaml
/// </summary>
public partial class SelectionDialogBox
{
    RadioButton checkedRadioButton;

    public SelectionDialogBox(string title, string text, List<string> list)
    {
        InitializeComponent();
        SelectionDialog.Title = title;
        input.Content = text;

        foreach (var item in list)
        {
            // The shared group name makes the buttons mutually exclusive; a duplicate string still
            // gets its own button.
            var radioButton = new RadioButton()
            {
                Content = item,
                GroupName = "list"
            };

            // listen for radio button selection changes
           radioButton.Checked += R_Checked;

            // add it to the panel that will contain them
            radioButtonPanel.Children.Add(radioButton);
        }
    }

    void OKButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    /// <summary>
    /// Keeps the most recently checked button; it stays null until the user checks one, since none
    /// starts checked.
    /// </summary>
    private void R_Checked(object sender, RoutedEventArgs e)
    {
        if (sender is RadioButton radioButton)
        {
            checkedRadioButton = radioButton;
        }
    }

    public RadioButton CheckedRadioButton
    {
        get { return checkedRadioButton; }
    }
}
