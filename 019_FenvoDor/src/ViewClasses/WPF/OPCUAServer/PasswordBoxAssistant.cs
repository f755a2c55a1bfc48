using System.Windows;
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer;
/// <summary>
/// Lets a PasswordBox take part in data binding: set BindPassword to true on the box and bind
/// BoundPassword, which is kept equal to the box's Password in both directions.
/// </summary>
public static class PasswordBoxAssistant
{
    public static readonly DependencyProperty BoundPassword =
        DependencyProperty.RegisterAttached(
            "BoundPassword",
            typeof(string),
            typeof(PasswordBoxAssistant),
        new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

    public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached(
        "BindPassword", typeof(bool), typeof(PasswordBoxAssistant),
        new PropertyMetadata(false, OnBindPasswordChanged));

    /// <summary>
    /// Private flag set only while HandlePasswordChanged pushes the box's text outward, so the
    /// change callback does not write the same value back into the box.
    /// </summary>
    private static readonly DependencyProperty UpdatingPassword =
        DependencyProperty.RegisterAttached(
            "UpdatingPassword",
            typeof(bool),
            typeof(PasswordBoxAssistant),
        new PropertyMetadata(false));

    private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // BoundPassword changes are ignored until BindPassword is true, so a binding set before
        // the opt-in never writes into the box.
        if (d == null || !GetBindPassword(d))
            return;

        PasswordBox box = d as PasswordBox;

        if (box == null)
            return;

        // this funny little dance here ensures that we don't get into an infinite loop
        // between the two-way binding for BoundPassword and the handling of the PasswordChanged event
        box.PasswordChanged -= HandlePasswordChanged;
        var newPassword = (string)e.NewValue;
        // While the change came from the box itself, writing Password again would reset the caret
        // and raise PasswordChanged once more.
        if (!GetUpdatingPassword(box))
        {
            box.Password = newPassword;
        }
        box.PasswordChanged += HandlePasswordChanged;
    }

    private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
    {
        // when the BindPassword attached property is set on a PasswordBox,
        // start listening to its PasswordChanged event

        if (dp is not PasswordBox box)
            return;

        // Unsubscribing on the old value before subscribing on the new one keeps exactly one
        // handler attached, even when the property is toggled repeatedly.
        var wasBound = (bool)(e.OldValue);
        var needToBind = (bool)(e.NewValue);

        if (wasBound)
            box.PasswordChanged -= HandlePasswordChanged;

        if (needToBind)
            box.PasswordChanged += HandlePasswordChanged;
    }

    private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
    {
        var box = sender as PasswordBox;

        // set a flag to indicate that we're updating the password
        SetUpdatingPassword(box, true);
        // push the new password into the BoundPassword property
        SetBoundPassword(box, box.Password);
        SetUpdatingPassword(box, false);
    }

    public static void SetBindPassword(DependencyObject dp, bool value)
    {
        dp.SetValue(BindPassword, value);
    }

    public static bool GetBindPassword(DependencyObject dp)
    {
        return (bool)dp.GetValue(BindPassword);
    }

    public static string GetBoundPassword(DependencyObject dp)
    {
        return (string)dp.GetValue(BoundPassword);
    }

    public static void SetBoundPassword(DependencyObject dp, string value)
    {
        dp.SetValue(BoundPassword, value);
    }

    private static bool GetUpdatingPassword(DependencyObject dp)
    {
        return (bool)dp.GetValue(UpdatingPassword);
    }

    private static void SetUpdatingPassword(DependencyObject dp, bool value)
    {
        dp.SetValue(UpdatingPassword, value);
    }
}
