/*
 * Holds one function-like entry for display in a combo box: its names, its kind flags, its file
 * line and its icon.
 */
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using Solnolia.Common.Options;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.AvalonEdit.Models.STXLanguage;
using Solnolia.Controls.AvalonEdit.ViewModels;
using Solnolia.Controls.AvalonEdit.Views;
using MessageBox = System.Windows.MessageBox;
using System.Windows;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class InfoFunction
    {
        public string _strName;
        public string _strShortCut;
        public string _strNameWithParams;  
        public bool _bIsAbstract;
        public bool _bIsFunction;
        public bool _bIsProperty;

        public bool _bIsTask;
        public bool _bIsReadonly;

        public bool _bIsMark;
        public int _nFileLine;
        public ImageSource _imageSource;

        /// <summary>
        /// Arguments are stored by position, and the order of the bools here (function, task,
        /// abstract, property, readonly, mark) differs from the order of the fields, so swapping
        /// two adjacent bools still compiles but sets the wrong flags.
        /// </summary>
        public InfoFunction(string strName, string strShortCut, string strNameWithParams,
            bool bIsFunction, bool bIsTask, bool bIsAbstract, bool bIsProperty, bool bIsReadonly, bool bIsMark, int nFileLine, ImageSource image)
        {
            _strName = strName;
            _strShortCut = strShortCut;
            _strNameWithParams = strNameWithParams;
            
            _bIsFunction = bIsFunction;
            _bIsTask = bIsTask;
            _bIsReadonly = bIsReadonly;
            _bIsAbstract = bIsAbstract;
            _bIsProperty = bIsProperty;

            _nFileLine = nFileLine;
            _bIsMark = bIsMark;
            _imageSource = image;
        }

        /// <summary>
        /// Returns the name with parameters, which a combo box shows when no template or display
        /// path is set; it is null if null was passed in.
        /// </summary>
        public override string ToString()
        {
            return _strNameWithParams;
        }

        public ImageSource ComboboxImage => _imageSource;

        public string ComboboxText => _strNameWithParams;

    }
}
