/*
 * Stores a LicenseGracePeriodState under the root folder passed to Init, with load, save and
 * delete operations.
 */
namespace Solnolia.Common.SoftwareLicensing
{
    internal interface ISecureGracePeriodStorage
    {
        void Init(string rootFolderPath);
        StorageLoadResult LoadState();

        void SaveState(LicenseGracePeriodState state);

        void DeleteState();
    }
}
