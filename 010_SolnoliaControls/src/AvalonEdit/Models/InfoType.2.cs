/*
 * Describes a class, interface, struct or enum entry for a combobox. Callers fill in the name,
 * base, display text and line fields; SetType sets the kind and icon.
 */
using System;
using System.Windows.Media; // ImageSource

namespace Solnolia.Controls.AvalonEdit.Models
{
    public class InfoType {
    public enum Type
    {
        typeUndefined,
        typeClass,
        typeInterface,
        typeStruct,
        typeEnum
    };
    private Type _type;

    public string? _strName;
    public string? _strBase;
    public string? _strDisplayText;
    public int _nFileLine;

    public ImageSource? _imageSource;

    /// <summary>
    /// Until SetType is called, the kind is typeUndefined, so all four Is methods return false, and
    /// the line stays -1.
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

        public bool IsClass() { return _type == Type.typeClass; }
        public bool IsInterface() { return _type == Type.typeInterface; }
        public bool IsStruct() { return _type == Type.typeStruct; }
        public bool IsEnum() { return _type == Type.typeEnum; }

        // for use in combobox list
        public override string? ToString()
        {
            // The display text serves both as the list item and as the header. It stays null until
            // a caller assigns _strDisplayText.
            return _strDisplayText;
        }

        // for use as header in combobox
        public ImageSource? ComboboxImage { get { return _imageSource; } }
        public string? ComboboxText { get { return _strDisplayText; } }
    }
}
