/*
 * Holds the number format strings for gear, ratio, position, speed, acceleration, jerk and current
 * values of one motion object, starting from built-in defaults. The constructor overrides those
 * defaults from an XML file in the temporary directory when that file exists, writing the fields
 * directly. Later changes made through the properties go through SetProperty, which raises
 * PropertyChanged and calls SaveToFile only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Jet32;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
    /// <summary>
    /// Format settings for numerical values
    /// </summary>
    public class McxTechnoSettings
    {
        private readonly string filename;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The defaults are .NET custom numeric formats: # gives a rounded whole number and #.##
        /// gives up to two decimals without trailing zeros, so 3.456 shows as 3.46 and 2.5 as 2.5.
        /// </summary>
        private string _formatGear = "#";
        private string _formatRatio = "#.##";
        private string _formatPosition = "#.##";
        private string _formatSpeed = "#.#";
        private string _formatAcceleration = "#";
        private string _formatJerk = "#";
        private string _formatCurrent = "#";

        public McxTechnoSettings(string motionObjectName, DirectoryInfo tempDir)
        {
            // For an object named Axis1 the file is Format_Axis1.xml directly inside tempDir, so
            // each motion object keeps its own file.
            filename = Path.Combine(tempDir.FullName, "Format_" + motionObjectName + ".xml");
            LoadFromFile();
        }

        public string FormatGear
        {
            get => _formatGear;
            set => SetProperty(ref _formatGear, value);
        }

        public string FormatRatio
        {
            get => _formatRatio;
            set => SetProperty(ref _formatRatio, value);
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

        public string FormatCurrent
        {
            get => _formatCurrent;
            set => SetProperty(ref _formatCurrent, value);
        }

        private void SetProperty<T>(ref T property, T value, [CallerMemberName] string propertyName = null)
        {
            // The default comparer for strings compares ordinally, so assigning the same text
            // again raises no event and triggers no save.
            if(!EqualityComparer<T>.Default.Equals(property, value))
            {
                property = value;
                // CallerMemberName fills propertyName with the calling property's name, for
                // example FormatSpeed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                SaveToFile();
            }
        }

        private void LoadFromFile()
        {
            // A missing file keeps all defaults.
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename)) return;
            try
            {
                var doc = new XmlDocument();
                doc.Load(filename);

                // Each key is looked up under FORMAT_STRINGS, in the chapter named Format, as the
                // content of the string whose ID equals the key; the current field value is passed
                // as the fallback.
                var root = doc.DocumentElement;
                _formatGear = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Gear"), _formatGear);
                _formatRatio = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Ratio"), _formatRatio);
                _formatPosition = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Position"), _formatPosition);
                _formatSpeed = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Speed"), _formatSpeed);
                _formatAcceleration = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Acceleration"), _formatAcceleration);
                _formatJerk = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Jerk"), _formatJerk);
                _formatCurrent = XmlUtilities.GetValue(root, string.Format("//FORMAT_STRINGS/chapter[name='Format']/string[ID='{0}']/content", "Current"), _formatCurrent);
            }
            catch (Exception e)
            {
                // Any load error, such as malformed XML, is only printed. Fields assigned before
                // the failure keep their file values, and the rest keep their defaults.
                Console.WriteLine(e);
            }
        }

        private void SaveToFile()
        {
        }
    }
}
