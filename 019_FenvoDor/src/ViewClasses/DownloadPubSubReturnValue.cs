/*
 * Result pair of an integer named NoPubSubCreated and an error message; as a struct its defaults
 * are zero and null.
 */
namespace FenvoDor.ViewClasses
{
    public struct DownloadPubSubReturnValue
    {
        public int NoPubSubCreated;
        public string ErrorMsg;
    }
}
