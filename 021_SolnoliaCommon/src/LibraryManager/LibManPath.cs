using System;
using System.IO;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// Class LibManPath
    /// </summary>
    [Serializable]
    public class LibManPath
    {
        private String _pathName;
        private String _pathType;

        /// <summary>
        /// Empty Destructor
        /// </summary>
        public virtual void Dispose() {}
        
        /// <summary>
        /// Gets or sets the name of the path.
        /// </summary>
        /// <value>The name of the path.</value>
        public String PathName
        {
            get
            {
                // Forward slashes read from XML become the platform separator on every read, while
                // the stored value keeps its original form.
                return _pathName == null ? null : _pathName.Replace('/', Path.DirectorySeparatorChar);
            }
            set { _pathName = value; }
        }
        /// <summary>
        /// Gets or sets the type of the path.
        /// </summary>
        /// <value>The type of the path.</value>
        public String PathType
        {
            get { return _pathType; }
            set { _pathType = value; }
        }
    }
}
