// TRIAL ONLY - delete
namespace FenvoDor.ViewClasses { internal class BnecSetupX : Solnolia.Motion.Setup.View.WinForms.SetupContainerBase { public BnecSetupX(System.Action<System.Collections.Generic.List<int>> a) { } } }
