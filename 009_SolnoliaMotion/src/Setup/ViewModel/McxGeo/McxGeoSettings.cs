/*
 * Keeps the display format strings and geometric motion parameters (a positioning mode, three
 * poses and a reversal-point waiting time) for one motion object, and persists them to an XML file
 * in a temp directory. The constructor builds the file path from the object name, then loads any
 * existing values over the field defaults. Each public property setter goes through SetProperty,
 * which raises PropertyChanged and rewrites the whole file whenever the value changes. Loading
 * assigns the fields directly, so it raises no change events and does not write the file back.
 */
namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    using Solnolia.Common.DataTypes.Serialization;
    using Solnolia.Motion.McxProxy;

    public class McxGeoSettings : INotifyPropertyChanged
    {
        public const string TEMP_INI_FILE_TPL = "Temp_{0}.ini_";
        /// <summary>
        /// {0} is replaced by the motion object name, so the name "X" gives "Settings_X.xml" inside
        /// the temp directory.
        /// </summary>
        public const string SETTINGS_FILE_TPL = "Settings_{0}.xml";

        private readonly string _motionObjectName;
        private readonly string _filename;

        /// <summary>
        /// These defaults, like the other initial field values below, stay in effect when no
        /// settings file exists or when the file lacks the matching element, because LoadFromFile
        /// passes the current field value as the default.
        /// </summary>
        private string _formatPosition = "#.##";
        private string _formatSpeed = "#.#";
        private string _formatAcceleration = "#";
        private string _formatJerk = "#";
        private string _formatOrientation = "#";

        private int _positioningMode = 1;
        private Pose3D _poseA = new Pose3D
        {
            position = { x = 0, y = 0, z = 0 },
            orientation = { u = 0, v = 0, w = 0 },
        };
        private Pose3D _poseB = new Pose3D
        {
            position = { x = 0, y = 0, z = 0 },
            orientation = { u = 0, v = 0, w = 0 },
        };
        private Pose3D _poseDelta = new Pose3D
        {
            position = { x = 0, y = 0, z = 0 },
            orientation = { u = 0, v = 0, w = 0 },
        };
        /// <summary>
        /// Read from and written to the Parameter/WaitingTimeReversalPoint element; 2000 is kept
        /// when that element is absent.
        /// </summary>
        private int _waitingTimeReversalPoint = 2000;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Loading runs inside the constructor, before any handler can subscribe, so the loaded
        /// values never produce PropertyChanged events.
        /// </summary>
        public McxGeoSettings(string motionObjectName, DirectoryInfo tempDir)
        {
            _motionObjectName = motionObjectName;
            // With a temp directory D and the name "X", the path becomes D combined with
            // "Settings_X.xml". The name is inserted into the file name as given.
            _filename = Path.Combine(tempDir.FullName, string.Format(SETTINGS_FILE_TPL, motionObjectName));

            LoadFromFile();
        }

        public string FormatPosition
        {
            get => _formatPosition;
            set => SetProperty(ref _formatPosition, value);
        }

        public string FormatSpeed
        {
            get => _formatSpeed;
            set => SetProperty(ref _formatSpeed, value);
        }

        public string FormatAcceleration
        {
            get => _formatAcceleration;
            set => SetProperty(ref _formatAcceleration, value);
        }

        public string FormatJerk
        {
            get => _formatJerk;
            set => SetProperty(ref _formatJerk, value);
        }

        public string FormatOrientation
        {
            get => _formatOrientation;
            set => SetProperty(ref _formatOrientation, value);
        }

        public int PositioningMode
        {
            get => _positioningMode;
            set => SetProperty(ref _positioningMode, value);
        }

        public Pose3D PoseA
        {
            get => _poseA;
            set => SetProperty(ref _poseA, value);
        }

        public Pose3D PoseB
        {
            get => _poseB;
            set => SetProperty(ref _poseB, value);
        }

        public Pose3D PoseDelta
        {
            get => _poseDelta;
            set => SetProperty(ref _poseDelta, value);
        }

        public int WaitingTimeReversalPoint
        {
            get => _waitingTimeReversalPoint;
            set => SetProperty(ref _waitingTimeReversalPoint, value);
        }

        /// <summary>
        /// The default equality comparer decides whether anything happened, so assigning an equal
        /// value skips both the event and the disk write. CallerMemberName fills propertyName with
        /// the calling property's name, which is also the name handlers receive.
        /// </summary>
        private void SetProperty<T>(ref T property, T value, [CallerMemberName] string? propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(property, value))
            {
                // The field is updated before the event fires so handlers that read the property
                // see the new value.
                property = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                // Every real change rewrites the complete file synchronously; setting PoseA, PoseB
                // and PoseDelta one after another produces three full writes. Because the event is
                // raised first, an exception thrown by a handler stops the save.
                SaveToFile();
            }
        }

        /// <summary>
        /// Returns quietly when the file does not exist. Each value is looked up by its own XPath,
        /// so a partial file fills only the fields it contains and the rest keep their defaults.
        /// </summary>
        private void LoadFromFile()
        {
            if (string.IsNullOrEmpty(_filename) || !File.Exists(_filename))
            {
                return;
            }

            // If an exception is thrown partway through, fields assigned before that point keep
            // the loaded values and later ones keep their defaults.
            try
            {
                var doc = new XmlDocument();
                doc.Load(_filename);

                // The leading "//" matches the element anywhere in the document, which finds the
                // Settings/Format/Position element written by SaveToFile. These paths must stay in
                // step with the element names built there.
                _formatPosition = XmlUtilities.GetValue<string>(doc.DocumentElement, "//Format/Position", _formatPosition);
                _formatOrientation = XmlUtilities.GetValue<string>(doc.DocumentElement, "//Format/Orientation", _formatOrientation);
                _formatSpeed = XmlUtilities.GetValue<string>(doc.DocumentElement, "//Format/Speed", _formatSpeed);
                _formatAcceleration = XmlUtilities.GetValue<string>(doc.DocumentElement, "//Format/Acceleration", _formatAcceleration);
                _formatJerk = XmlUtilities.GetValue<string>(doc.DocumentElement, "//Format/Jerk", _formatJerk);

                // Element names come from nameof on both the load and save sides, so renaming a
                // property renames its XML element, and files written under the old name then load
                // that field's default.
                _positioningMode = XmlUtilities.GetValue<int>(doc.DocumentElement, $"//Parameter/{nameof(PositioningMode)}", _positioningMode);

                // Each pose component is written into the existing field in place, bypassing the
                // PoseA setter. For example, a file holding only PoseA/Position/X = 5 leaves y, z
                // and the orientation at 0.
                _poseA.position.x = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Position/X", _poseA.position.x);
                _poseA.position.y = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Position/Y", _poseA.position.y);
                _poseA.position.z = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Position/Z", _poseA.position.z);
                _poseA.orientation.u = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Orientation/U", _poseA.orientation.u);
                _poseA.orientation.v = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Orientation/V", _poseA.orientation.v);
                _poseA.orientation.w = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseA)}/Orientation/W", _poseA.orientation.w);

                _poseB.position.x = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Position/X", _poseB.position.x);
                _poseB.position.y = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Position/Y", _poseB.position.y);
                _poseB.position.z = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Position/Z", _poseB.position.z);
                _poseB.orientation.u = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Orientation/U", _poseB.orientation.u);
                _poseB.orientation.v = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Orientation/V", _poseB.orientation.v);
                _poseB.orientation.w = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseB)}/Orientation/W", _poseB.orientation.w);

                _poseDelta.position.x = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Position/X", _poseDelta.position.x);
                _poseDelta.position.y = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Position/Y", _poseDelta.position.y);
                _poseDelta.position.z = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Position/Z", _poseDelta.position.z);
                _poseDelta.orientation.u = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Orientation/U", _poseDelta.orientation.u);
                _poseDelta.orientation.v = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Orientation/V", _poseDelta.orientation.v);
                _poseDelta.orientation.w = XmlUtilities.GetValue<double>(doc.DocumentElement, $"//Parameter/{nameof(PoseDelta)}/Orientation/W", _poseDelta.orientation.w);

                // This is the last value read; the read order here need not match the element
                // order in the file, since every lookup is by path.
                _waitingTimeReversalPoint = XmlUtilities.GetValue<int>(doc.DocumentElement, $"//Parameter/{nameof(WaitingTimeReversalPoint)}", _waitingTimeReversalPoint);
            }
            catch (Exception ex)
            {
                // Load errors are only written to the console; the object stays usable with
                // whatever values were assigned.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Rebuilds the whole document from the current fields and overwrites the file, so the file
        /// always reflects the full state rather than just the changed value.
        /// </summary>
        private void SaveToFile()
        {
            if (string.IsNullOrEmpty(_filename))
            {
                return;
            }

            // The read order in LoadFromFile differs (Orientation before Speed), which is harmless
            // because lookups are by path, not position.
            var elementFormat = new XElement("Format",
                new XElement("Position", _formatPosition),
                new XElement("Orientation", _formatOrientation),
                new XElement("Speed", _formatSpeed),
                new XElement("Acceleration", _formatAcceleration),
                new XElement("Jerk", _formatJerk));

            // Each pose nests as Pose/Position/{X,Y,Z} and Pose/Orientation/{U,V,W}, the exact
            // shape LoadFromFile queries.
            var elementParameter = new XElement("Parameter",
                new XElement(nameof(PositioningMode), _positioningMode),
                new XElement(nameof(PoseA),
                             new XElement("Position",
                                          new XElement("X", _poseA.position.x),
                                          new XElement("Y", _poseA.position.y),
                                          new XElement("Z", _poseA.position.z)),
                             new XElement("Orientation",
                                          new XElement("U", _poseA.orientation.u),
                                          new XElement("V", _poseA.orientation.v),
                                          new XElement("W", _poseA.orientation.w))),
                new XElement(nameof(PoseB),
                             new XElement("Position",
                                          new XElement("X", _poseB.position.x),
                                          new XElement("Y", _poseB.position.y),
                                          new XElement("Z", _poseB.position.z)),
                             new XElement("Orientation",
                                          new XElement("U", _poseB.orientation.u),
                                          new XElement("V", _poseB.orientation.v),
                                          new XElement("W", _poseB.orientation.w))),
                 new XElement(nameof(PoseDelta),
                             new XElement("Position",
                                          new XElement("X", _poseDelta.position.x),
                                          new XElement("Y", _poseDelta.position.y),
                                          new XElement("Z", _poseDelta.position.z)),
                             new XElement("Orientation",
                                          new XElement("U", _poseDelta.orientation.u),
                                          new XElement("V", _poseDelta.orientation.v),
                                          new XElement("W", _poseDelta.orientation.w))),
                new XElement(nameof(WaitingTimeReversalPoint), _waitingTimeReversalPoint));

            // The type and name attributes on the root are written for identification;
            // LoadFromFile does not read them.
            var xdocument = new XDocument(
                new XElement("Settings",
                    new XAttribute("type", "Geo"),
                    new XAttribute("name", _motionObjectName),
                    elementFormat,
                    elementParameter));

            using XmlTextWriter writer = new XmlTextWriter(_filename, new UTF8Encoding(false))
            {
                Formatting = Formatting.Indented,
            };

            // The UTF-8 encoding is created without a byte order mark. The writer is opened before
            // this try, so failing to create the file propagates out of the property setter. Only
            // errors raised while writing are caught and logged here.
            try
            {
                xdocument.Save(writer);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
