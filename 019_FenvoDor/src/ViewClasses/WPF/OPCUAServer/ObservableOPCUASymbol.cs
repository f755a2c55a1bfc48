/*
 * Wraps a symbol model object so that WPF bindings can edit its name, data type, publish flag and
 * read-only flag. Setters write through to the wrapped object and raise PropertyChanged. Publish
 * and ReadOnly also run the project-modified command, and Publish then also runs the force-compile
 * command, so both commands must be assigned first. The validation message feeds SymbolComment.
 * The tooltip decides whether MultipleErrorIcon returns a warning bitmap, which is loaded through
 * a pack URI into the running assembly.
 */
using System;
using Solnolia.Controls.WPF;
using System.Windows.Media;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    public class ObservableOPCUASymbol : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Getters read from this object directly. Setters skip both the write and the notification
        /// while it is null.
        /// </summary>
        public FenvoDor.OPCUASymbol OPCUASymbol { get; set; }
        public ActionCommand SetProjectModifiedCommand {get; set;}

        /// <summary>
        /// Renaming a symbol or changing its data type only raises a notification and does not run
        /// SetProjectModifiedCommand.
        /// </summary>
        public string SymbolName 
        {
            get
            {
                return OPCUASymbol.SymbolName;
            }
            set
            {
                if (OPCUASymbol != null)
                {
                    OPCUASymbol.SymbolName = value;
                    this.OnPropertyChanged("SymbolName");
                }
            }
        }
        public string DataType
        {
            get
            {
                return OPCUASymbol.DataType;
            }
            set
            {
                if (OPCUASymbol != null)
                {
                    OPCUASymbol.DataType = value;
                    this.OnPropertyChanged("DataType");
                }
            }
        }
        public bool Publish
        {
            get
            {
                return OPCUASymbol.Publish;
            }
            // The order is notify, mark the project modified, then force a compile, because the
            // publish state changes the build output.
            set
            {
                if (OPCUASymbol != null)
                {
                    OPCUASymbol.Publish = value;
                    this.OnPropertyChanged("Publish");
                    SetProjectModifiedCommand.Execute(null);
                    ForceCompileCommand.Execute(null);
                }
            }
        }


        public bool ReadOnly
        {
            get
            {
                return OPCUASymbol.ReadOnly;
            }
            set
            {
                // Only marks the project modified; a change to the read-only flag does not force a
                // compile.
                if (OPCUASymbol != null)
                {
                    OPCUASymbol.ReadOnly = value;
                    this.OnPropertyChanged("ReadOnly");
                    SetProjectModifiedCommand.Execute(null);
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Neither error property raises PropertyChanged when set, so bound views pick up new text
        /// only when they read it again.
        /// </summary>
        public string ErrorMessageIfSymbolNotValid { get; set; }

        public string ErrorTooltipIfSymbolNotValid { get; set; }

        public ActionCommand ForceCompileCommand {get; set;}

        public String SymbolComment { get { return ErrorMessageIfSymbolNotValid; } }

        /// <summary>
        /// A warning bitmap is returned only when the tooltip is non-empty. A new image is built on
        /// every read.
        /// </summary>
        public ImageSource MultipleErrorIcon
        {
            get
            {
                if (String.IsNullOrEmpty(ErrorTooltipIfSymbolNotValid))
                    return null;
                else
                    return ObservableOPCUASymbol.Get("Resources/WarningPng.png");
            }
        }

        // Resolve paths regardless of assembly assignment
        internal static Uri GetResourceUri(string relativePath)
        {
            return new Uri("pack://application:,,,/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ";component/" + relativePath, UriKind.Absolute);
        }

        internal static ImageSource Get(string relativePath)
        {
            return new System.Windows.Media.Imaging.BitmapImage(ObservableOPCUASymbol.GetResourceUri(relativePath));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


    }
}
