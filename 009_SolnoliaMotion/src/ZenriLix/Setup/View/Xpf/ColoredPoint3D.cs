/*
 * A bindable 3D point that carries a weight, a brush and a name. Every setter goes through
 * SetField, which raises PropertyChanged only when the stored value actually changes.
 */
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ZenriLix.Setup.View.Xpf
{
    public class ColoredPoint3D : INotifyPropertyChanged
    {
        private double _x;
        private double _y;
        private double _z;
        private double _weight;
        private SolidColorBrush _color;
        private string _name;

        public double X
        {
            get => _x;
            set => SetField(ref _x, value);
        }

        public double Y
        {
            get => _y;
            set => SetField(ref _y, value);
        }

        public double Z
        {
            get => _z;
            set => SetField(ref _z, value);
        }

        public double Weight
        {
            get => _weight;
            set => SetField(ref _weight, value);
        }

        public SolidColorBrush Color
        {
            get => _color;
            set => SetField(ref _color, value);
        }

        public string Name
        {
            get => _name;
            set => SetField(ref _name, value);
        }

        /// <summary>
        /// X, Y, Z and Weight already hold 0.0, so their assignments raise nothing. Color and Name
        /// change from null, but no handler can be attached during construction.
        /// </summary>
        public ColoredPoint3D()
        {
            X = 0.0;
            Y = 0.0;
            Z = 0.0;
            Weight = 0.0;
            Color = Brushes.Black;
            Name = string.Empty;
        }

        /* PropertyChanged-Event für Data Binding */
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns whether the value changed, and CallerMemberName supplies the property name. For
        /// example, setting X from 0 to 1.5 raises PropertyChanged("X") and returns true; setting
        /// 1.5 again returns false.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
