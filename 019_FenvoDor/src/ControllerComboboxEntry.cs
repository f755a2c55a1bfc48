/*
 * Wraps a Controller for display in a combobox, showing its Name. ProductComboboxEntry keeps the
 * same wrapped controller but shows a product name instead and adds a product ID, icon URI, sector
 * and controller ID, all fixed at construction.
 */
using Solnolia.Jet64DotNet;

namespace FenvoDor
{
    public class ControllerComboboxEntry
    {
        #region Construction
        public ControllerComboboxEntry(Controller cont)
        {
            _controller = cont;
        }
        #endregion

        #region Properties
        public override string ToString()
        {
            return _controller.Name;
        }

        Controller _controller = null;
        public Controller ControllerInstance
        {
            get { return _controller; }
            set { _controller = value; }
        }
        #endregion
    }
    #region ProductComboboxEntry
    /// <summary>
    /// Erweiterung der Klasse ControllerComboboxEntry um VC18613   
    /// </summary>
    public class ProductComboboxEntry : ControllerComboboxEntry
    {
        #region Construction
        /// <summary>
        /// Sector and controllerID default to empty strings; their setters are private, so these
        /// values cannot change after construction.
        /// </summary>
        public ProductComboboxEntry(string name, string id, string iconURI, Controller cont, string sector = "", string controllerID = "") : base(cont)
        {
            _productName = name;
            _productId = id;
            _iconURI = iconURI;
            Sector = sector;
            ControllerID = controllerID;
        }

        public string Id { get { return _productId; } }
        public string IconUri { get { return _iconURI; } }
        public string Sector { get; private set; }
        public string ControllerID { get; private set; }
        #endregion

        #region Properties
        /// <summary>
        /// Overrides the base display so the product name, not the controller's Name, appears in
        /// the list.
        /// </summary>
        public override string ToString()
        {
            return _productName;
        }

        string _productName;
        string _productId;
        string _iconURI;

        #endregion
    }
    #endregion
}
