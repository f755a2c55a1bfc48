using System.Collections.Generic;

namespace Solnolia.Common.SoftwareLicensing
{
    /// <summary>
    /// Represents the features for apps
    /// </summary>
    public class Features : IFeatures
    {
        /// <summary>
        /// The switches are static, so every Features instance reads and writes the same values.
        /// </summary>
        private static bool _serviceOnly = false;
        private static bool _noMemoryLimit = false;
        private static bool _modularAppKit = false;
        private static IFeatures _iFeatures;

        /// <summary>
        /// Only the service should be available
        /// </summary>
        public bool ServiceOnly
        {
            get { return _serviceOnly; }
        }

        /// <summary>
        /// There is no memory limit
        /// </summary>
        public bool NoMemoryLimit
        {
            get { return _noMemoryLimit; }
        }

        /// <summary>
        /// If true an advanced license is available
        /// </summary>
        public bool ModularAppKit
        {
            get { return _modularAppKit; }
        }

        /// <summary>
        /// Returns the static instance of Features
        /// </summary>
        /// <returns>A static instance</returns>
        public static IFeatures GetInstance()
        {
            // The null check and assignment are not locked, so two threads calling at once may
            // each build an instance.
            if (_iFeatures == null)
            {
                _iFeatures = new Features();
            }
            return _iFeatures;
        }

        /// <summary>
        /// Sets the licensed features
        /// </summary>
        /// <param name="features">A list of features</param>
        /// <returns>If false an unknown feature was loaded</returns>
        public bool SetFeatures(List<Feature> features)
        {
            var retVal = true;

            // Both switches are reset first so that a new list replaces the old one; an empty list
            // turns them off and returns true.
            _noMemoryLimit = false;
            _serviceOnly = false;

            foreach (Feature feature in features)
            {
                switch(feature.Code)
                {
                    case "0": { _noMemoryLimit = true; break; }
                    case "2": { _serviceOnly = true; break; }
                    // Codes "2" and "3" both turn on service-only mode.
                    case "3": {_serviceOnly = true; break; }
                    // An unknown code makes the result false but does not stop the loop, so the
                    // known codes after it still apply.
                    default: { retVal = false; break; }
                }
            }

            return retVal;
        }

    }
}
