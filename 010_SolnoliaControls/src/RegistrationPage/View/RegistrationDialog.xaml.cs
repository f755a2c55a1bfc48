/*
 * Hosts a WebView2 registration page inside a dialog. WebViewAsyncHelper prepares a WebView2
 * environment and then navigates to a language-dependent page. The OK and cancel buttons both
 * close the form, and OK also records ClickedOk. The data context is a RegistrationViewModel
 * created in the constructor.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Solnolia.Common;
using Solnolia.Controls.RegistrationPage.ViewModel;
using Microsoft.Web.WebView2.Core;

namespace Solnolia.Controls.RegistrationPage.View
{
    /// <summary>
    /// Interaktionslogik für RegistrationDialog.xaml
    /// </summary>
    public partial class RegistrationDialog : WpfUserControl
    {
        private CoreWebView2Environment _coreWebView2Environment;

        /// <summary>
        /// This is async void, so callers cannot await it. The environment uses a WebView2 folder
        /// under the temp path as its user data folder, and both awaits run before Source is set so
        /// that navigation starts on an initialized control.
        /// </summary>
        public async void WebViewAsyncHelper()
        {
            string userPath = System.IO.Path.GetTempPath() + "\\WebView2";
            try
            {
                _coreWebView2Environment = await CoreWebView2Environment.CreateAsync(null, userPath);
                await WebView_1.EnsureCoreWebView2Async(_coreWebView2Environment);
            }
            catch (Exception)
            {
            }
            WebView_1.Source = new Uri(ApplicationInfo.IsLanguageGerman() ? " https://registration.example/info/s/" : "https://registration.example/newsletter/s/");
        }

        public Thread TheThread { get; set; }

        public RegistrationDialog()
        {
            InitializeComponent();
            DataContext = new RegistrationViewModel();

            // Keeps the thread that owns this control's dispatcher, captured once at construction.
            TheThread = Dispatcher.Thread;
        }

        public override bool CanCloseForm
        {
            get
            {
                // Each read disposes WebView_1 and then allows the close unconditionally.
                WebView_1.Dispose();
                return true;
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }
        /// <summary>
        /// true, if the ok button has been pressed.
        /// </summary>
        public bool ClickedOk {get; private set;}

        private void WebView_1_OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
        }

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            // ClickedOk is set before CloseForm, so it is already true while the close proceeds.
            ClickedOk = true;
            CloseForm();
        }
    }
}
