/*
 * Lets the user pick a replacement when a project configuration names a controller or product that
 * is not available. The constructor fills the header labels and wires the embedded
 * ControllerTreeView's expand, collapse, select and cancel events. SetProductEntries must then be
 * called to fill the tree: it turns the given controller entries and the product templates into
 * product entries, groups them into sector folders and an optional recommended folder, and lets
 * the Select button copy the chosen node's entry into SelectedController and SelectedProduct
 * before closing with OK. Cancel closes without setting them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenvoDor.Properties;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace FenvoDor.ViewClasses
{
    public partial class ControllerNotFoundDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values are indexes into the tree's image list, so their order must match the order in
        /// which the constructor adds the three icons.
        /// </summary>
        private enum ControllerIcons
        {
            Folder,
            FolderExpanded,
            Controller,
        }

        /// <summary>
        /// Holds the tree plus the Select and Cancel buttons, and is placed inside
        /// panelControllerView.
        /// </summary>
        ControllerTreeView _controllerTreeView;
        private HardwareConfiguration _hwConfig;

        /// <summary>
        /// The Select button writes the chosen entry's controller here; the dialog itself leaves it
        /// null on Cancel.
        /// </summary>
        public Controller SelectedController { get; set; }

        /// <summary>
        /// Set only by the Select button, together with SelectedController.
        /// </summary>
        public ProductComboboxEntry SelectedProduct { get; private set; }

        public ControllerNotFoundDialog(string strPrj, string strConfig, string strCPU, string strProduct,
                                        HardwareConfiguration hwConfig)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            _hwConfig = hwConfig;

            _controllerTreeView = new ControllerTreeView();
            panelControllerView.Controls.Add(_controllerTreeView);

            // One 24-bit image list serves every tree node: index 0 is the closed folder, 1 the
            // open folder, 2 the controller, matching ControllerIcons.
            ImageList tTreeViewImageList = new ImageList();
            tTreeViewImageList.ColorDepth = ColorDepth.Depth24Bit;
            tTreeViewImageList.Images.Add(Resources.HardwareManagerFolderIcon);
            tTreeViewImageList.Images.Add(Resources.HardwareManagerFolderIconExpanded);
            tTreeViewImageList.Images.Add(Resources.ControllerIcon);
            _controllerTreeView.GetTreeView.ImageList = tTreeViewImageList;

            _controllerTreeView.GetTreeView.AfterExpand += ControllerTreeViewAfterExpand;
            _controllerTreeView.GetTreeView.AfterCollapse += ControllerTreeViewAfterCollapse;

            _controllerTreeView.GetSelectButton.Click += GetSelectButtonClick;
            _controllerTreeView.GetCancelButton.Click += GetCancelButtonClick;

            string sPrjConfig = string.Format(Resources.ControllerNotFoundPrjConfig, strPrj, strConfig);
            labelPrjConfig.Text = sPrjConfig;

            // With a product name the message names both controller and product; with a null or
            // empty product name only the controller is named.
            if(!string.IsNullOrEmpty(strProduct))
            {
                string sCtrlNotAvailable = string.Format(Resources.ControllerNotFoundCtrlProductNotAvailable, strCPU,
                                                         strProduct);
                labelControllerProduct.Text = sCtrlNotAvailable;
            }
            else
            {
                string sCtrlNotAvailable = string.Format(Resources.ControllerNotFoundCtrlNotAvailable, strCPU);
                labelControllerProduct.Text = sCtrlNotAvailable;
            }

        }

        /// <summary>
        /// Takes the first entry whose Id equals id and reports whether its sector is "mobile";
        /// when no entry matches, FirstOrDefault yields false.
        /// </summary>
        private bool IsMobileController(string id, ComboBox cbProducts)
        {
            return cbProducts.Items.OfType<ProductComboboxEntry>().Where(productEntry => productEntry.Id == id).
                Select(productEntry => productEntry.Sector == "mobile").FirstOrDefault();      
        }

        public void SetProductEntries(ControllerComboboxEntry[] entries, string productId, string controllerId="")
        {

            // The combo box is never shown; it only serves as a container whose Sorted flag orders
            // the product entries by their text before they go into the tree.
            var cbProducts = new ComboBox();
            cbProducts.Items.Clear();
            _controllerTreeView.GetTreeView.Nodes.Clear();
      
            // Controller ID that decides which recommendations are offered further down.
            string productCtrlId = "";

            Solnolia.Common.Hardware.ProjectTemplates projectTemplates = new Solnolia.Common.Hardware.ProjectTemplates();

            // With a productId, the ControllerID of the template with that ID is taken, the last
            // match winning and the value staying empty if none matches; with no productId,
            // controllerId is used as given.
            foreach (Solnolia.Common.Hardware.Product product in projectTemplates.Products)
            {
                if (!string.IsNullOrEmpty(productId))
                {
                    if (product.ID == productId)
                    {
                        productCtrlId = product.ControllerID;
                    }
                }
                else
                {
                    productCtrlId = controllerId;
                }
            }

            // Builds one entry per product template whose controller is among the given entries,
            // skipping templates with no such controller and controllers with EthernetModule set.
            // Example: templates A on controller 1 and B on controller 2, with entries only for
            // controller 1, give just A.
            foreach (var product in projectTemplates.Products)
            {
			    Controller productController = null;
			    var matchingEntry =
			        entries.FirstOrDefault(entry => entry.ControllerInstance.ID == product.ControllerID);
			    if (matchingEntry != null)
			    {
			        productController = matchingEntry.ControllerInstance;
			    } 

			    if(productController!= null)
                {
                    if (productController.EthernetModule == false)
                    {
                        ProductComboboxEntry p = new ProductComboboxEntry(product.Name, product.ID, product.Icon,
                                                                        productController, product.Sector, product.ControllerID);
                        cbProducts.Items.Add(p);
                    }
                }
            }

            // Setting Sorted sorts the items already in the combo box by their text, so the loops
            // below see the entries in alphabetical order.
            cbProducts.Sorted = true;

            // Maps sector names to folder nodes; the "recommended" placeholder is replaced by the
            // real recommended folder further down.
            Dictionary<string, TreeNode> sectors = new Dictionary<string, TreeNode> {{"recommended", new TreeNode()}};

            // Folders for the three known sectors are created up front so they exist even when
            // empty; each is only shown later if it gets children.
            TreeNode tIndustrialNode = _controllerTreeView.GetTreeView.Nodes.Add(projectTemplates.GetProductSectorDisplayName("industrial"));
            tIndustrialNode.ImageIndex = (int)ControllerIcons.Folder;
            tIndustrialNode.SelectedImageIndex = (int)ControllerIcons.Folder;
            sectors["industrial"] = tIndustrialNode;

            TreeNode tMobileNode = _controllerTreeView.GetTreeView.Nodes.Add(projectTemplates.GetProductSectorDisplayName("mobile"));
            tMobileNode.ImageIndex = (int)ControllerIcons.Folder;
            tMobileNode.SelectedImageIndex = (int)ControllerIcons.Folder;
            sectors["mobile"] = tMobileNode;

            TreeNode tVirtualNode = _controllerTreeView.GetTreeView.Nodes.Add(projectTemplates.GetProductSectorDisplayName("virtual"));
            tVirtualNode.ImageIndex = (int)ControllerIcons.Folder;
            tVirtualNode.SelectedImageIndex = (int)ControllerIcons.Folder;
            sectors["virtual"] = tVirtualNode;

            foreach (ProductComboboxEntry item in cbProducts.Items)
            {
                TreeNode tNode;
                // An entry with an unknown sector gets its own folder, created on first use and
                // reused for later entries of that sector.
                if(!sectors.TryGetValue(item.Sector, out tNode))
                {
                    tNode = _controllerTreeView.GetTreeView.Nodes.Add(projectTemplates.GetProductSectorDisplayName(item.Sector));
                    sectors[item.Sector] = tNode;
                    tNode.ImageIndex = (int)ControllerIcons.Folder;
                    tNode.SelectedImageIndex = (int)ControllerIcons.Folder;
                }

                if (tNode != null)
                {
                    // Product nodes keep their ProductComboboxEntry in Tag, where the Select
                    // button reads it back; folder nodes have no Tag.
                    TreeNode tControllerNode = tNode.Nodes.Add(item.ToString());
                    tControllerNode.Tag = item;
                    tControllerNode.Name = item.ToString();
                    tControllerNode.ImageIndex = (int)ControllerIcons.Controller;
                    tControllerNode.SelectedImageIndex = (int)ControllerIcons.Controller;
                }
            }

            // Created here so the lambda below can capture it; it is attached to the tree only
            // when recommendations are shown.
            TreeNode tRecommendedNode = _controllerTreeView.GetTreeView.Nodes.Add(Resources.RecommendedControllers);
            tRecommendedNode.ImageIndex = (int)ControllerIcons.Folder;
            tRecommendedNode.SelectedImageIndex = (int)ControllerIcons.Folder;
            sectors["recommended"] = tRecommendedNode;

            // Adds each entry whose controller has the given ID to the recommended folder, except
            // the configured product; nothing is added when the hardware service knows no
            // controller with that ID.
            Action<string> addPreferredController = id =>
            {

                XmlControllerData recommendedController = Solnolia.Common.Services.ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(id);
                if (recommendedController != null)
                {
                    foreach (object item in cbProducts.Items)
                    {
                        ProductComboboxEntry pce = item as ProductComboboxEntry;

                        if (pce != null)
                        {                           
                            if (pce.ControllerInstance.ID == recommendedController.ID)
                            {
                                if (pce.Id != productId)
                                {
                                    TreeNode tControllerNode = tRecommendedNode.Nodes.Add(pce.ToString());
                                    tControllerNode.Tag = item;
                                    tControllerNode.Name = pce.ToString();
                                    tControllerNode.ImageIndex = (int)ControllerIcons.Controller;
                                    tControllerNode.SelectedImageIndex = (int)ControllerIcons.Controller;
                                }
                            }
                        }
                    }
                }

            };

            // Removes every top-level node added so far, including folders for extra sectors; the
            // node objects remain, and only those re-added below appear in the tree.
            _controllerTreeView.GetTreeView.Nodes.Clear();

            // While sorting is on, the recommended folder and its children go in alphabetically;
            // turning it off afterwards lets the sector folders follow in industrial, mobile,
            // virtual order.
            _controllerTreeView.GetTreeView.Sorted = true;
            
            //fill recommended nodes
            if (IsMobileController(productCtrlId, cbProducts) || Solnolia.Common.Services.ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(productCtrlId).FirstOrDefault(cc=>cc=="ALL_MOBILE")!=null)
            {
                // A mobile configured controller, or ALL_MOBILE among its preferred changes, makes
                // every mobile entry except the configured product a recommendation.
                _controllerTreeView.GetTreeView.Nodes.Add(tRecommendedNode);
                foreach (var item in cbProducts.Items)
                {
                    ProductComboboxEntry pce = item as ProductComboboxEntry;

                    if (pce != null)
                    {
                        if (pce.Sector == "mobile")
                        {
                            if (pce.Id != productId)
                            {
                                TreeNode tControllerNode = tRecommendedNode.Nodes.Add(pce.ToString());
                                tControllerNode.Tag = item;
                                tControllerNode.Name = pce.ToString();
                                tControllerNode.ImageIndex = (int) ControllerIcons.Controller;
                                tControllerNode.SelectedImageIndex = (int) ControllerIcons.Controller;
                            }
                        }
                    }
                }
                tRecommendedNode.Expand();

            }
            else if (Solnolia.Common.Services.ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(productCtrlId).Any())
            {
                // Otherwise the preferred change list names the recommended controller IDs one by
                // one; ALL_CONTROLLERS in that list, or an empty list, means no recommended folder
                // is shown.
                if(Solnolia.Common.Services.ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(productCtrlId).
                    FirstOrDefault(cc=>cc=="ALL_CONTROLLERS")==null)
                {
                    _controllerTreeView.GetTreeView.Nodes.Add(tRecommendedNode);
                    Solnolia.Common.Services.ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(productCtrlId).ForEach(addPreferredController);
                    tRecommendedNode.Expand();
                }
            }

            _controllerTreeView.GetTreeView.Sorted = false;
            
            // Sector folders without product nodes are left out of the tree.
            if (tIndustrialNode.GetNodeCount(false) > 0)
            {
                _controllerTreeView.GetTreeView.Nodes.Add(tIndustrialNode);
            }
            if (tMobileNode.GetNodeCount(false) > 0)
            {
                _controllerTreeView.GetTreeView.Nodes.Add(tMobileNode);
            }
            if (tVirtualNode.GetNodeCount(false) > 0)
            {
                _controllerTreeView.GetTreeView.Nodes.Add(tVirtualNode);
            }

            // Folders start expanded so their products are visible at once; the AfterExpand
            // handler swaps in the open folder icon.
            tIndustrialNode.Expand();
            tMobileNode.Expand();
            tVirtualNode.Expand();
        }

        /// <summary>
        /// Restores the closed folder icon on collapse; controller nodes keep their icon because
        /// only nodes showing the open folder icon are changed.
        /// </summary>
        private static void ControllerTreeViewAfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == (int)ControllerIcons.FolderExpanded)
            {
                e.Node.ImageIndex = (int)ControllerIcons.Folder;
                e.Node.SelectedImageIndex = (int)ControllerIcons.Folder;
            }
        }

        /// <summary>
        /// Shows the open folder icon on expand; only nodes currently showing the closed folder
        /// icon are changed.
        /// </summary>
        private static void ControllerTreeViewAfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == (int)ControllerIcons.Folder)
            {
                e.Node.ImageIndex = (int)ControllerIcons.FolderExpanded;
                e.Node.SelectedImageIndex = (int)ControllerIcons.FolderExpanded;
            }    
        }

        /// <summary>
        /// Leaves SelectedController and SelectedProduct untouched.
        /// </summary>
        private void GetCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void GetSelectButtonClick(object sender, EventArgs e)
        {
            // If a folder node or no node is selected, there is no ProductComboboxEntry, and the
            // dialog stays open.
            var productEntry = _controllerTreeView.GetTreeView.SelectedNode?.Tag as ProductComboboxEntry;
            if (productEntry == null)
            {
                return;
            }
            // Both properties are set before the result, so a caller reading them after OK sees
            // the chosen entry.
            SelectedController = productEntry?.ControllerInstance;
            SelectedProduct = productEntry;
            DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
