/*
 * Service holding the update groups for manual operation, with a flag for a running techno group.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    public interface IManualOperationUpdateItemsService
    {
        IJetUpdateGroup[] UpdateItems { get; }
        bool TechnoGroupRunning { get; set; }
        void RefreshUpdateItems();

        void InitUpdateGroups();
    }
}
