/*
 * Update group that carries WPF-facing items in WpfItems alongside what IJetUpdateGroup holds.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Jet32
{
    using System.Collections.Generic;

    using Solnolia.Common.Jet32;

    public interface IJetUpdateGroupWPF : IJetUpdateGroup
    {
        #region Public Properties

        List<IJetUpdateItemWPF> WpfItems { get; set; }

        #endregion
    }
}
