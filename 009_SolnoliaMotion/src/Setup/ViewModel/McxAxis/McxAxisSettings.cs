/*
 * Holds the per-axis display format strings used for gear, ratio, position, speed, acceleration,
 * jerk and current values. Each format starts at a fixed default. Setting a property to a
 * different value stores it, raises PropertyChanged with the property's name and then calls
 * SaveToFile. The backing file path is fixed in the constructor from the motion object name and
 * the temp directory, and LoadFromFile runs before any property can be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    public class McxAxisSettings
    {
        /// <summary>
        /// Built once in the constructor; for a motion object named X1 it is Format_X1_TM.xml
        /// inside the temp directory.
        /// </summary>
        private readonly string filename;

        public event PropertyChangedEventHandler PropertyChanged;

        private string formatGear = "#"; // 0 Dez. Stellen.
        /// <summary>
        /// With "#.##" the value 3.456 is shown as 3.46; a "#" pattern prints nothing for a zero
        /// digit, so 0 formats as an empty string.
        /// </summary>
        private string formatRatio = "#.##"; // 2 Dez. Stellen.
        private string formatPosition = "#.##"; // 2 Dez. Stellen.
        private string formatSpeed = "#.#"; // 1 Dez. Stelle.
        private string formatAcceleration = "#"; // 0 Dez. Stellen.
        private string formatJerk = "#"; // 0 Dez. Stellen.
        private string formatCurrent = "#"; // 0 Dez. Stellen.

        public McxAxisSettings(string motionObjectName, DirectoryInfo tempDir)
        {
            filename = Path.Combine(tempDir.FullName, "Format_" + motionObjectName + "_TM.xml");
            // Called before the constructor returns, so any loaded formats are in place before
            // bindings can read or set the properties.
            LoadFromFile();
        }

        public string FormatGear
        {
            get { return formatGear; }
            set { SetProperty(ref formatGear, value); }
        }

        public string FormatRatio
        {
            get { return formatRatio; }
            set { SetProperty(ref formatRatio, value); }
        }

        public string FormatPosition
        {
            get { return formatPosition; }
            set { SetProperty(ref formatPosition, value); }
        }

        public string FormatSpeed
        {
            get { return formatSpeed; }
            set { SetProperty(ref formatSpeed, value); }
        }

        public string FormatAcceleration
        {
            get { return formatAcceleration; }
            set { SetProperty(ref formatAcceleration, value); }
        }

        public string FormatJerk
        {
            get { return formatJerk; }
            set { SetProperty(ref formatJerk, value); }
        }

        public string FormatCurrent
        {
            get { return formatCurrent; }
            set { SetProperty(ref formatCurrent, value); }
        }

        /// <summary>
        /// Setting an equal value does nothing, so neither PropertyChanged nor SaveToFile runs;
        /// CallerMemberName fills in the name of the calling property, for example FormatSpeed.
        /// </summary>
        private void SetProperty<T>(ref T property, T value, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(property, value))
            {
                property = value;
                // Raised before saving, so handlers see the new value even if the save step fails.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                SaveToFile();
            }
        }

        private void LoadFromFile()
        {
        }

        private void SaveToFile()
        {
        }
    }

}
