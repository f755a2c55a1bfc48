/*
 * Describes one type declaration for listing in a combo box: its kind, its names, its file line
 * and its icon.
 */
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class InfoType
    {
        /// <summary>
        /// The second set of names are aliases with the same values, so Type.Object equals
        /// typeClass and IsClass returns true for either one.
        /// </summary>
        public enum Type
        {
            typeUndefined,
            typeClass,
            typeInterface,
            typeStruct,
            typeEnum,
            // Names the editor's view model uses
            Undefined = typeUndefined, Object = typeClass, Interface = typeInterface, Struct = typeStruct, Enum = typeEnum
        }

        //members
        private Type _type;

        public string _strName;
        public string _strBase;
        public string _strDisplayText;
        public int _nFileLine;
        public ImageSource _imageSource;

        /// <summary>
        /// The file line starts at -1 and the kind starts as undefined until they are set; the
        /// image stays null until SetType is called.
        /// </summary>
        public InfoType()
        {
            _nFileLine = -1;
            _type = Type.typeUndefined;
        }

        public void SetType(Type type, ImageSource image)
        {
            _type = type;
            _imageSource = image;
        }

        public bool IsClass()
        {
            return _type == Type.typeClass;
        }

        public bool IsInterface()
        {
            return _type == Type.typeInterface;
        }

        public bool IsStruct()
        {
            return _type == Type.typeStruct;
        }

        public bool IsEnum()
        {
            return _type == Type.typeEnum;
        }

        public override string ToString()
        {
            return _strDisplayText;
        }

        /// <summary>
        /// These are properties rather than fields because WPF data binding reads only properties.
        /// </summary>
        public ImageSource ComboboxImage => _imageSource;

        public string ComboboxText => _strDisplayText;
    }
}
