/*
 * Wraps a function model object so that WPF bindings can edit it. Each editable property reads
 * from and writes to the wrapped object and raises PropertyChanged. Some setters also run the
 * project-modified and force-compile commands, so both commands must be assigned before those
 * properties are set. The validation message and tooltip are plain properties that feed Comment
 * and the warning icon. The static helpers build a pack URI into the running assembly and load a
 * bitmap from it.
 */
using System;
using Solnolia.Controls.WPF;
using System.Windows.Media;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    public class ObservableOPCUAFunction : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Every property getter reads straight from this object. Every setter does nothing, and
        /// raises no notification, while it is null.
        /// </summary>
        public FenvoDor.OPCUAFunction OPCUAFunction { get; set; }
        public ActionCommand SetProjectModifiedCommand { get; set; }
        public ActionCommand ForceCompileCommand { get; set; }

        /// <summary>
        /// Name and Parameters only raise a notification; unlike ReturnValue and Publish, they do
        /// not run SetProjectModifiedCommand.
        /// </summary>
        public string Name
        {
            get
            {
                return OPCUAFunction.Name;
            }
            set
            {
                if (OPCUAFunction != null)
                {
                    OPCUAFunction.Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        public string Parameters
        {
            get
            {
                return OPCUAFunction.Parameters;
            }
            set
            {
                if (OPCUAFunction != null)
                {
                    OPCUAFunction.Parameters = value;
                    this.OnPropertyChanged("Parameters");
                }
            }
        }

        public string ReturnValue
        {
            get
            {
                return OPCUAFunction.ReturnValue;
            }
            set
            {
                if (OPCUAFunction != null)
                {
                    OPCUAFunction.ReturnValue = value;
                    this.OnPropertyChanged("ReturnValue");
                    SetProjectModifiedCommand.Execute(null);
                }
            }
        }
        public System.Boolean Publish
        {
            get
            {
                return OPCUAFunction.Publish;
            }
            // Marks the project modified first, then forces a compile, because publishing a
            // function changes what gets built.
            set
            {
                if (OPCUAFunction != null)
                {
                    OPCUAFunction.Publish = value;
                    this.OnPropertyChanged("Publish");
                    SetProjectModifiedCommand.Execute(null);
                    ForceCompileCommand.Execute(null);
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setting either error property raises no PropertyChanged, so Comment and
        /// MultipleErrorIcon only update in a view when they are read again.
        /// </summary>
        public string ErrorMessageIfFunctionNotValid { get; set; }

        public string ErrorTooltipIfFunctionNotValid { get; set; }

        public String Comment { get { return ErrorMessageIfFunctionNotValid; } }

        /// <summary>
        /// The icon depends on the tooltip, not the message, so a message with an empty tooltip
        /// shows no icon. Each read creates a new BitmapImage.
        /// </summary>
        public ImageSource MultipleErrorIcon
        {
            get
            {
                if (String.IsNullOrEmpty(ErrorTooltipIfFunctionNotValid))
                    return null;
                else
                    return ObservableOPCUAFunction.Get("Resources/WarningPng.png");
            }
        }

        // Resolve paths regardless of assembly assignment
        internal static Uri GetResourceUri(string relativePath)
        {
            return new Uri("pack://application:,,,/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ";component/" + relativePath, UriKind.Absolute);
        }

        internal static ImageSource Get(string relativePath)
        {
            return new System.Windows.Media.Imaging.BitmapImage(ObservableOPCUAFunction.GetResourceUri(relativePath));
        }


        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

    }
}
