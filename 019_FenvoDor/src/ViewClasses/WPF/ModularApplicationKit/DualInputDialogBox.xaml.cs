/*
 * Collects a name, a type chosen from a fixed list, a value and a location flag in one dialog.
 * Callers read the answer properties after DialogResult becomes true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Editors;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

/// <summary>
/// Interaction logic for InputDialogBox.xaml
/// </summary>
public partial class DualInputDialogBox : Window
{
    internal DualInputDialogBox(string title, string text, string defaultAnswerOne = "", string defaultAnswerTwo = "")
    {
        InitializeComponent();
        InputDialog.Title = title;
        input.Content = text;
        inputOne.Content = "Name";
        inputTwo.Content = "Type";
        inputThree.Content = "Value";
        answerOne.Text = defaultAnswerOne;
        answerOne.SelectAll();
        answerTwo.Text = defaultAnswerTwo;
    }

    public string AnswerOne
    {
        get { return answerOne.Text; }
        set { answerOne.Text = value; }
    }

    public string AnswerTwo
    {
        // Reads the selected list entry rather than typed text, so it yields null when nothing is
        // selected, while the setter writes Text.
        get { return (string)answerTwo.SelectedItem; }
        set { answerTwo.Text = value; }
    }

    public string AnswerThree
    {
        get { return answerThree.Text; }
        set { answerThree.Text = value; }
    }

    public string Location
    {
        get
        {
            // Only an explicit true gives "%vl"; unchecked or indeterminate gives "%rl".
            if (Switch.IsChecked == true)
                return "%vl";
            else
                return "%rl";
        }
    }

    void OKButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    /// <summary>
    /// Selecting again after the first render and taking focus lets the user type over the default
    /// name straight away.
    /// </summary>
    private void Window_ContentRendered(object sender, EventArgs e)
    {
        answerOne.SelectAll();
        answerOne.Focus();
    }

    private List<string> items = new List<string>(new[] { "bit", "bool", "char", "byte", "word", "int8", "int16", "int32", "float", "double", "string" });

    public List<string> Items
    {
        get { return items; }
    }
}
