/*
 * Holds one named memory category and its byte size, raising PropertyChanged for Size so bound
 * views refresh. It also offers a static helper that formats a byte count with a 1024-based unit.
 */
namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    using System.ComponentModel;
    using static Solnolia.Common.Jet32.Jet32Adapter;

    public class MemoryUsageDetail : INotifyPropertyChanged
    {
        private readonly MemoryType _type;
        
        private readonly string _name;
        
        private long _size;

        public MemoryUsageDetail(MemoryType type, string name)
        {
            _type = type;
            _name = name;
            _size = 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public MemoryType Type
        {
            get { return _type; }
        }

        public string Name
        {
            get { return _name; }
        }

        public long Size
        {
            get { return _size; }
            set
            {
                // Assigning the same value raises no event.
                if (_size != value)
                {
                    _size = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The thresholds are strict, so exactly 1024 gives "1024 Bytes" while 1536 gives "1.50
        /// KB". Units step by 1024, and the decimal separator follows the current culture.
        /// </summary>
        public static string ToString(long memorySize)
        {
            // 1024 * 1024 * 1024 is 1073741824, which still fits in int, so the constant does not
            // overflow before the comparison with the long.
            if (memorySize > (1024 * 1024 * 1024))
            {
                return string.Format("{0:0.00} GB", memorySize / (1024.0 * 1024 * 1024));
            }

            if (memorySize > (1024 * 1024))
            {
                return string.Format("{0:0.00} MB", memorySize / (1024.0 * 1024));
            }

            if (memorySize > 1024)
            {
                return string.Format("{0:0.00} KB", memorySize / 1024.0);
            }

            return string.Format("{0} Bytes", memorySize);
        }
    }
}
