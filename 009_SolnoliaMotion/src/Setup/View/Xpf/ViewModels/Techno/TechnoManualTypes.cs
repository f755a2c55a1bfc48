/*
 * Three manual operation types for techno; Endless is zero and the default, SingleStep is one and
 * TargetPos is two.
 */
using DevExpress.Xpf.Charts;
using Solnolia.Common;
using Solnolia.Common.Resources;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno
{
    internal enum TechnoManualTypes
    {
        Endless,
        SingleStep,
        TargetPos
    }
}
