using System.Windows;
using Solnolia.Common;

namespace Solnolia.JetLiveView.Model;

/// <summary>
/// Shows a text as a question the user answers with Yes or No.
/// </summary>
public static class MessageBoxExtensions
{
    public static MessageBoxResult IsQuestionAsMessageBox(this string question)
    {
        return MessageBox.Show(question, ApplicationInfo.ApplicationName, MessageBoxButton.YesNo, MessageBoxImage.Question);
    }
}
