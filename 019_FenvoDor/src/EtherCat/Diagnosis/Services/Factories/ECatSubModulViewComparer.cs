namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using RASClient.Contracts.Model;

    /// <summary>
    /// Compares two <see cref="IECatSubModuleView"/>.
    /// </summary>
    public class ECatSubModulViewComparer : IECatSubModulViewComparer
    {
        /// <summary>
        /// Determines wether both <see cref="IECatSubModuleView"/> instances hold the same content.
        /// </summary>
        /// <param name="x">First <see cref="IECatSubModuleView"/> instance.</param>
        /// <param name="y">Second <see cref="IECatSubModuleView"/> instance.</param>
        /// <returns>True if both instances hold the same content.</returns>
        public bool Equals(IECatSubModuleView x, IECatSubModuleView y)
        {
            // Covers two nulls as well as the same instance, so two nulls compare equal.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Exactly one side is null at this point, and null never equals a real view.
            if (x == null || y == null)
            {
                return false;
            }

            // Only ModuleCode and Notes take part in equality. Views that differ in any other
            // member still count as equal.
            return x.ModuleCode == y.ModuleCode
                && x.Notes == y.Notes;
        }

        /// <summary>
        /// Creates the hash code.
        /// </summary>
        /// <param name="obj">Instance for which to create the hash code.</param>
        /// <returns>The hash code for the instance.</returns>        
        public int GetHashCode(IECatSubModuleView obj)
        {
            // Overflow is expected while mixing the hash, so unchecked keeps it from throwing even
            // in a checked build.
            unchecked
            {
                // Seed 17 and multiplier 23 give the usual prime-mix hash. For example, with null
                // Notes: 17*23 = 391, then 391*23 + ModuleCode's hash.
                var hash = 17;

                // A null Notes adds 0, so a null member does not throw. A null obj does throw
                // here.
                hash = hash * 23 + (obj.Notes?.GetHashCode() ?? 0);
                hash = hash * 23 + obj.ModuleCode.GetHashCode();
                return hash;
            }
        }
    }
}
