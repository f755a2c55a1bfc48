/*
 * Carries one function or property entry for a combobox list: its names, kind flags, source line
 * and icon. All of these are set once by the constructor and exposed as public fields.
 */
using System.Windows.Media; // ImageSource



namespace Solnolia.Controls.AvalonEdit.Models
{
    public class InfoFunction
    {
        public string? _strName;
        public string? _strShortCut;
        public string? _strNameWithParams;

        public bool _bIsAbstract;
        public bool _bIsFunction;
        public bool _bIsProperty;
        public bool _bIsTask;
        public bool _bIsReadonly;
        public bool _bIsMark;

        public int _nFileLine;

        public ImageSource? _imageSource;

        /// <summary>
        /// Stores each argument unchanged. The flags are independent of one another, so several
        /// kinds may be true at once.
        /// </summary>
        public InfoFunction(string strName, string strShortCut, string strNameWithParams, bool bIsFunction, bool bIsTask, bool bIsAbstract, bool bIsProperty, bool bIsReadonly, bool bIsMark, int nFileLine, ImageSource image)
        {

            _strName = strName;
            _strShortCut = strShortCut;
            _strNameWithParams = strNameWithParams;
            _bIsFunction = bIsFunction;
            _bIsTask = bIsTask; ;
            _bIsReadonly = bIsReadonly;
            _bIsAbstract = bIsAbstract;
            _bIsProperty = bIsProperty;
            _nFileLine = nFileLine;
            _bIsMark = bIsMark;
            _imageSource = image;
        }

        // for use in combobox list
        public override string? ToString()
        {
            // A ComboBox shows ToString() for items without a template, so the list text is the
            // name with parameters, the same string ComboboxText returns.
            return _strNameWithParams;
        }

        // for use as header in combobox
        public ImageSource? ComboboxImage { get { return _imageSource; } }
        public string? ComboboxText { get { return _strNameWithParams; } }
    }
}
