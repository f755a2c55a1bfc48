/*
 * Drives a custom combo box whose drop-down is a tree of products grouped by sector, and keeps an
 * optional picture box and label in step with the chosen product. SetControllerData is the entry
 * point: it fills the items through SetProductEntries, or collects Ethernet modules for a bus
 * node, and then selects the current product by ID or by controller name. SetProductEntries
 * rebuilds both the item list and the tree from ProjectTemplates, keeping only products whose
 * controller appears in the given entries. A pick in the tree is applied when the drop-down
 * closes, after checks for online mode, motion-control use and allowed controller changes.
 * SelectedIndexChanged then updates CData, notifies the one subscriber and rebuilds the entries
 * around the new product, but only once the caller has set InitDone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;

namespace FenvoDor
{
	public class ProductCombo
	{
		/// <summary>
		/// Callback that receives the newly chosen product entry after CData has been updated.
		/// </summary>
		public delegate void HandleControllerChange(ProductComboboxEntry cbEntry);
		public ControllerData CData { get; set; }
		public Controller SelectedController { get; set; }
		public ProductComboboxEntry SelectedProduct { get; private set; }
		/// <summary>
		/// Kept from the last SetControllerData call so that SelectedIndexChanged can rebuild the
		/// list around a new product.
		/// </summary>
		public ControllerComboboxEntry[] _arrControllerEntries { get; private set; }
		public PictureBox PictureBoxProduct { private get; set; }
		public Label LabelCPUType { private get; set; }
		/// <summary>
		/// Until the caller sets this, SelectedIndexChanged ignores changes, so the selections made
		/// during setup do not write to CData or raise the callback.
		/// </summary>
		public bool InitDone { get; set; }
		public HardwareConfiguration HWConfig { get; set; }

		/// <summary>
		/// Values are indexes into the image list built in the constructor, in the order the images
		/// are added there; both must stay in the same order.
		/// </summary>
		private enum ControllerIcons
		{
			Folder 	= 0,
			FolderExpanded,
			Controller
		}

		private CustomComboBox _cbProducts;
		/// <summary>
		/// When true, the drop-down also shows the mobile and virtual sectors, and closing it
		/// checks the allowed controller changes.
		/// </summary>
		private readonly bool _isStxController;
		private readonly ControllerTreeView _controllerTreeView;
		/// <summary>
		/// Filled by SetEthernetModulesEntries; a module only enters the combo items when
		/// SetProductType matches it by ID.
		/// </summary>
		private readonly List<ProductComboboxEntry> _ethernetModules;
		private event HandleControllerChange _eventHandleControllerChange;
		private bool _online = false;
		/// <summary>
		/// Restricts the list to products on the same controller as the current product and shows
		/// them under the Products node instead of the recommended one.
		/// </summary>
		private bool _onlySameCpu = false;

		/// <summary>
		/// Write-only; while true, closing the drop-down with a new pick shows a warning and
		/// changes nothing.
		/// </summary>
		public bool Online { set => _online = value; }


		/// <summary>
		/// Plain assignment, so a later call replaces the earlier handler instead of adding to it.
		/// </summary>
		public void SubscribeHandleControllerChange( HandleControllerChange handleControllerChange)
		{
			_eventHandleControllerChange = handleControllerChange;
		}

		/// <summary>
		/// Installs the controller tree view as the drop-down content and wires its tree, its
		/// buttons and the combo's own events to the handlers below.
		/// </summary>
		public ProductCombo( CustomComboBox cbProducts, bool isStxController, HardwareConfiguration hwConfig, bool onlySameCpu = false)
		{
			_cbProducts = cbProducts;
			_isStxController = isStxController;
			HWConfig = hwConfig;
			_controllerTreeView = new ControllerTreeView();
			_cbProducts.DropDownControl = _controllerTreeView;
			_cbProducts.DropDownSizeMode = CustomComboBox.SizeMode.UseControlSize;
			_cbProducts.AllowResizeDropDown = false;
			_cbProducts.FormattingEnabled = true;

			_controllerTreeView.GetTreeView.AfterExpand += ControllerTreeViewAfterExpand;
			_controllerTreeView.GetTreeView.AfterCollapse += ControllerTreeViewAfterCollapse;
			_controllerTreeView.GetTreeView.MouseDoubleClick += ControllerTreeViewMouseDoubleClick;
			_controllerTreeView.GetTreeView.KeyDown += ControllerTreeViewKeyDown;
			_controllerTreeView.GetTreeView.LostFocus += ControllerTreeViewLostFocus;
			_controllerTreeView.GetSelectButton.Click += GetSelectButtonClick;
			_controllerTreeView.GetCancelButton.Click += GetCancelButtonClick;

			// Images are added in the order of ControllerIcons, so the enum values can be used
			// directly as image indexes.
			ImageList imageList = new ImageList { ColorDepth = ColorDepth.Depth24Bit };
			imageList.Images.Add(Resources.HardwareManagerFolderIcon);
			imageList.Images.Add(Resources.HardwareManagerFolderIconExpanded);
			imageList.Images.Add(Resources.ControllerIcon);
			_controllerTreeView.GetTreeView.ImageList = imageList;
			_controllerTreeView.GetTreeView.ImageIndex = (int) ControllerIcons.Folder;
			_controllerTreeView.GetTreeView.SelectedImageIndex = (int) ControllerIcons.Folder;

			_cbProducts.SelectedIndexChanged += ProductComboBoxSelectedIndexChanged;
			_cbProducts.DropDownClosed += ProductComboBoxDropDownClosed;
			_cbProducts.DropDown += ProductComboBoxDropDown;

			_ethernetModules = new List<ProductComboboxEntry>();

			PictureBoxProduct = null;
			InitDone = false;
			_eventHandleControllerChange = null;
			_online = false;
			_onlySameCpu = onlySameCpu;
		}

		/// <summary>
		/// Closes the drop-down only when no control inside the tree view holds focus, so focus
		/// moving between the tree and its buttons keeps it open.
		/// </summary>
		private void ControllerTreeViewLostFocus(object sender, EventArgs e)
		{
			if (FocusHelper.GetFocusControl( _controllerTreeView.Controls ) == null)
				{
				_cbProducts.CloseDropDown();
				}
		}

		/// <summary>
		/// Enter hides the drop-down the same way as the Select button and a left double-click do,
		/// whereas Cancel and focus loss use CloseDropDown.
		/// </summary>
		private void ControllerTreeViewKeyDown(object sender, KeyEventArgs keyEventArgs)
		{
			if (keyEventArgs.KeyCode == Keys.Return)
			{
                _cbProducts.HideDropDown();
				_cbProducts.HideDropDown();
				return;
			}

		}

		/// <summary>
		/// Clears the tree selection on each opening, so that DropDownClosed, which acts on
		/// SelectedNode, applies only a node picked during this opening and not one left from an
		/// earlier one.
		/// </summary>
		private void ProductComboBoxDropDown(object sender, EventArgs e)
		{
			if (_controllerTreeView.GetTreeView.Nodes.Count > 0)
			{
				object selectedItem = _cbProducts.SelectedItem;
				if (!(selectedItem is ProductComboboxEntry))
				{
					System.Diagnostics.Trace.TraceError("CPU configuration page: no product selected");
					return;
				}

				_controllerTreeView.GetTreeView.SelectedNode = null;
			}
		}

		private void GetCancelButtonClick(object sender, EventArgs e)
		{
			_cbProducts.CloseDropDown();
		}

		private void GetSelectButtonClick(object sender, EventArgs e)
		{
			_cbProducts.HideDropDown();
			_cbProducts.HideDropDown();
        }

		private void ControllerTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				_cbProducts.HideDropDown();
				_cbProducts.HideDropDown();
            }
		}

		/// <summary>
		/// Only nodes showing the expanded-folder icon are switched back, so controller leaf nodes
		/// keep the controller icon.
		/// </summary>
		private static void ControllerTreeViewAfterCollapse(object sender, TreeViewEventArgs e)
		{
			if (e.Node.ImageIndex != (int) ControllerIcons.FolderExpanded) 
				return;
			e.Node.ImageIndex = (int) ControllerIcons.Folder;
			e.Node.SelectedImageIndex = (int) ControllerIcons.Folder;
		}

		private static void ControllerTreeViewAfterExpand(object sender, TreeViewEventArgs e)
		{
			if (e.Node.ImageIndex != (int) ControllerIcons.Folder)
				return;
			e.Node.ImageIndex = (int) ControllerIcons.FolderExpanded;
			e.Node.SelectedImageIndex = (int) ControllerIcons.FolderExpanded;
        }

		/// <summary>
		/// Acts only when the picked ID differs from CData.ProductID; the reselection at the end
		/// raises this event again, but by then the IDs match and the handler returns without doing
		/// anything.
		/// </summary>
		private void ProductComboBoxSelectedIndexChanged( object sender, EventArgs e)
		{
			var selectedProduct = _cbProducts.SelectedItem as ProductComboboxEntry;
			if (InitDone && selectedProduct != null)
			{
				// CData must have been set through SetControllerData before InitDone is true, or
				// this line throws.
				if (CData.ProductID != selectedProduct.Id)
				{
					Cursor.Current = Cursors.WaitCursor;
					CData.ProductID = selectedProduct.Id;
					CData.ProductName = selectedProduct.ToString();

					if (_eventHandleControllerChange != null)
					{
						_eventHandleControllerChange(selectedProduct);
					}

					if (PictureBoxProduct != null)
						PictureBoxProduct.Image = ResourceBitmap.CreateBitmap( selectedProduct.IconUri);
					if (LabelCPUType != null)
					{
						LabelCPUType.Text = selectedProduct.ControllerInstance.Name;
					}
					Application.DoEvents();
					System.Threading.Thread.Sleep(3000);
					Cursor.Current = Cursors.Arrow;
					_cbProducts.Focus();
                    _cbProducts.LastHideTimeIsNow();
                    
					// SetProductEntries clears and refills the items with new entry objects, so
					// the loop below finds the new entry by Id rather than by reference and
					// selects it again.
					if (_arrControllerEntries != null)
						SetProductEntries(_arrControllerEntries, selectedProduct.Id, "");

					foreach (object item in _cbProducts.Items)
					{
						var productEntry = item as ProductComboboxEntry;
						if (productEntry != null && productEntry.Id == selectedProduct.Id)
						{
							_cbProducts.SelectedItem = productEntry;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Input that is not a ControllerData leaves CData null and changes nothing else. Any
		/// exception is only traced, so the combo can be left partly filled.
		/// </summary>
		public void SetControllerData(IControllerData cData)
		{
			try
			{
				var controllerData = cData as ControllerData;
				CData = controllerData;
                if (controllerData != null)
				{
					_arrControllerEntries = controllerData.ArrControllerEntries;
					// For a regular controller, the ID found by its Pcom ID lets SetProductEntries
					// work out the controller when ProductID is empty; it falls back to "" when
					// the lookup finds nothing.
					if(!cData.IsBusNode)
					{
						var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(CData.ControllerID, false);
						var controllerId = controller != null ? controller.ID : "";
                        SetProductEntries(cData.ArrControllerEntries, cData.ProductID, controllerId);
                    }
					else
					{
						if (cData.ArrControllerEntries != null)
						{
							SetEthernetModulesEntries(cData.ArrControllerEntries);
						}
						_cbProducts.Enabled = false;
						if (LabelCPUType != null)
						{
							LabelCPUType.Text = cData.Name;
						}
					}
					// Without a product ID the entry is matched by controller name in
					// SetControllerType; otherwise it is matched by ID.
					if (String.IsNullOrEmpty(cData.ProductID))
					{
						SetControllerType(CData);
					}
					else
					{
						SetProductType(cData.ProductID);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// i counts every item, products or not, so it stays equal to the item's index; e.g. items
		/// [non-product, A, B] with B's ID give i = 2.
		/// </summary>
		public void SetProductType(string productId)
		{
			bool found = false;

			int i = 0;
			foreach (Object item in _cbProducts.Items)
			{
				var productEntry = item as ProductComboboxEntry;
				if (productEntry == null)
				{
					i++;
					continue;
				}
				if (productEntry.Id == productId)
				{
					_cbProducts.SelectedIndex = i;
					if (PictureBoxProduct != null)
						PictureBoxProduct.Image = ResourceBitmap.CreateBitmap(productEntry.IconUri);
					if (LabelCPUType != null)
					{
						LabelCPUType.Text = productEntry.ControllerInstance.Name;
					}
					SelectedController = productEntry.ControllerInstance;
					found = true;
					break;
				}

				i++;
			}

			// Ethernet modules are not part of the product list, so a matching module is added to
			// the combo if missing and then selected.
			if (!found)
			{
				i = 0;
				foreach (ProductComboboxEntry productEntry in _ethernetModules)
				{
					if (productEntry == null)
					{
						i++;
						continue;
					}
					if (productEntry.Id == productId)
					{
						// An Ethernet module is added to the combo the first time it is matched;
						// IndexOf gives -1 when it is absent, and Add returns the index where it
						// was placed.
						int comboIndex = _cbProducts.Items.IndexOf(productEntry);
						if (comboIndex < 0)
							comboIndex = _cbProducts.Items.Add(productEntry);
						_cbProducts.SelectedIndex = comboIndex;
						if (PictureBoxProduct != null)
						{
							PictureBoxProduct.Image = ResourceBitmap.CreateBitmap(productEntry.IconUri);
						}
						if (LabelCPUType != null)
						{
							LabelCPUType.Text = productEntry.ControllerInstance.Name;
						}
						break;
					}

					i++;
				}
			}
		}

		/// <summary>
		/// Tries three ways in order: the combo items by name, the Ethernet modules by name, and
		/// finally a lookup by Pcom ID that selects or creates an entry with the same controller
		/// ID.
		/// </summary>
		public void SetControllerType(ControllerData cData)
		{
			string imgUri = "";
			int index = -1;
			ProductComboboxEntry productEntry = null;

			foreach (Object item in _cbProducts.Items)
			{
				productEntry = item as ProductComboboxEntry;
				if (productEntry == null) continue;
				if (productEntry.ControllerInstance.Name != cData.Name)
				{
					// A name containing "-STX" is compared with the entry's display text after
					// replacing it with " STX"; e.g. "ABC-STX" matches an entry shown as "ABC
					// STX".
					if (cData.Name.IndexOf("-STX", StringComparison.Ordinal) > -1)
					{
						string name = cData.Name.Replace("-STX", " STX");
						if (productEntry.ToString() != name) continue;
						imgUri = productEntry.IconUri;
						break;	
					}
					continue;
				}
				// An equal controller name counts only when the entry's display text begins with
				// that name.
				if (productEntry.ToString().StartsWith(productEntry.ControllerInstance.Name))
				{
					imgUri = productEntry.IconUri;
					break;
				}
			}
			if (String.IsNullOrEmpty(imgUri))
			{
				foreach (ProductComboboxEntry eproductEntry in _ethernetModules)
				{
					productEntry = eproductEntry;
					if (productEntry == null) continue;
					if (productEntry.ControllerInstance.Name != cData.Name)
					{
						if (cData.Name.IndexOf("-STX", StringComparison.Ordinal) > -1)
						{
							string name = cData.Name.Replace("-STX", " STX");
							if (productEntry.ToString() != name) continue;
							imgUri = productEntry.IconUri;
							break;
						}
						continue;
					}
					// Ethernet modules need an exact match between display text and controller
					// name, where combo items only need the display text to start with it.
					if (productEntry.ToString() == productEntry.ControllerInstance.Name)
					{
						imgUri = productEntry.IconUri;
						break;
					}
				}
			}
			if (String.IsNullOrEmpty(imgUri))
			{
				XmlControllerData controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(cData.ControllerID, true);
				if (controller != null)
				{
					foreach (var productEntry1 in _cbProducts.Items.OfType<ProductComboboxEntry>())
					{
						productEntry = productEntry1;
						if (productEntry.ControllerInstance.ID == controller.ID)
						{
							// if an entry with the same controller id, but another name exists use it
							int i = _cbProducts.FindStringExact(productEntry.ControllerInstance.Name);
							if (i >= 0)
							{
								_cbProducts.SelectedIndex = i;
							}
							else
							{
								// if entry with modified (<controllername>) exists use it
								i = _cbProducts.FindStringExact("(" + productEntry.ControllerInstance.Name + ")");
								if (i > -1)
								{
									// entry is selected
									break;
								}
								// else create a new one with modified name
								string imgEntryName = "(" + productEntry.ControllerInstance.Name + ")";
								// Adds an entry with the parenthesized controller name and empty
								// ID and icon, and selects it; on a later call the second
								// FindStringExact finds it, so it is not added twice.
								i = _cbProducts.Items.Add(new ProductComboboxEntry(imgEntryName, "", "", productEntry.ControllerInstance, "", ""));
								_cbProducts.SelectedIndex = i;
							}
							break;
						}
					}
				}
			}
			// A name match adds one more entry, shown under cData.Name with the matched icon, and
			// selects it; e.g. "ABC-STX" matched through "ABC STX" adds an entry shown as
			// "ABC-STX".
			if (!String.IsNullOrEmpty(imgUri) && productEntry != null)
			{
				index = _cbProducts.Items.Add(new ProductComboboxEntry(cData.Name, "", imgUri, productEntry.ControllerInstance, "", ""));
				SelectedController = productEntry.ControllerInstance;

				if (index >= 0)
				{
					_cbProducts.SelectedIndex = index;
					if (PictureBoxProduct != null)
					{
						PictureBoxProduct.Image = ResourceBitmap.CreateBitmap(imgUri);
					}
				}
			}
			if (productEntry != null)
			{
				SelectedController = productEntry.ControllerInstance;
			}
			// The label shows cData.Name whatever the lookups above found.
			if (LabelCPUType != null)
			{
				LabelCPUType.Text = cData.Name;
			}
		}

		/// <summary>
		/// Appends to _ethernetModules and never clears it, so entries from repeated calls add up.
		/// Only template products whose controller appears in entries and is marked EthernetModule
		/// are kept.
		/// </summary>
		public void SetEthernetModulesEntries(ControllerComboboxEntry[] entries)
		{
			var tProducts = new ProjectTemplates();
			foreach (Product product in tProducts.Products)
			{
				Controller tControllerInstance = null;
				// When several entries share a controller ID, the first one supplies the
				// controller instance.
				var tControllerEntry = entries.FirstOrDefault(e => e.ControllerInstance.ID == product.ControllerID);
				
				if(tControllerEntry != null)
				{
					tControllerInstance = tControllerEntry.ControllerInstance;
				}

				if ((tControllerInstance != null) && tControllerInstance.EthernetModule)
				{
					ProductComboboxEntry tProduct = new ProductComboboxEntry(  product.Name,
																			   product.ID,
																			   product.Icon,
																			   tControllerInstance,
																			   "",
																			   "");
					_ethernetModules.Add(tProduct);
				}
			}
		}
        
		private bool IsMobileController(string id)
		{
			// Returns false when no product has this controller id.
			return _cbProducts.Items.OfType<ProductComboboxEntry>()
				.Where(productEntry => productEntry.ControllerID == id)
				.Select(productEntry => productEntry.Sector == "mobile")
				.FirstOrDefault();
        }

		/// <summary>
		/// Clears and refills both the combo items and the tree. The controller used for
		/// recommendations and for the same-CPU filter comes from productId when it is given,
		/// otherwise from controllerId.
		/// </summary>
		public void SetProductEntries(ControllerComboboxEntry[] entries, string productId, string controllerId = "")
		{
			_cbProducts.Items.Clear();
			_controllerTreeView.GetTreeView.Nodes.Clear();

			string controllerNo = "";
			var tProducts = new ProjectTemplates();
			// With a productId that no template product has, controllerNo stays "", so under
			// _onlySameCpu no product passes the filter.
			foreach (Product product in tProducts.Products)
			{
				if (!String.IsNullOrEmpty(productId))
				{
					if (product.ID == productId)
					{
						controllerNo = product.ControllerID;
					}
				}
				else
				{
					controllerNo = controllerId;
				}
			}
			foreach (Product product in tProducts.Products)
			{
				Controller tControllerInstance = null;
				var tControllerEntry = entries.FirstOrDefault(e => e.ControllerInstance.ID == product.ControllerID);

				if (tControllerEntry != null)
				{
					tControllerInstance = tControllerEntry.ControllerInstance;
				}

				// Ethernet modules never enter this list; they reach the combo only through
				// SetProductType.
				if (tControllerInstance != null && !tControllerInstance.EthernetModule)
				{
                    if (_onlySameCpu)
					{
						if (tControllerInstance.ID != controllerNo) 
							continue;
							
					}
					var tProduct = new ProductComboboxEntry(product.Name, product.ID, product.Icon, tControllerInstance, product.Sector, product.ControllerID);
					_cbProducts.Items.Add(tProduct);
				}
			}
			// fill combobox
			_cbProducts.Sorted = true;
			// Maps a sector key to its folder node; the "recommended" placeholder is replaced by
			// the real node further down.
			var treeSortTable = new Dictionary<string, TreeNode>
			{
				["recommended"] = new TreeNode()
			};
			// main nodes
			TreeNode treeNodeIndustrial = _controllerTreeView.GetTreeView.Nodes.Add(tProducts.GetProductSectorDisplayName("industrial"));
			treeNodeIndustrial.ImageIndex = (int)ControllerIcons.Folder;
			treeNodeIndustrial.SelectedImageIndex = (int)ControllerIcons.Folder;
			treeSortTable["industrial"] = treeNodeIndustrial;

			TreeNode treeNodeMobile = _controllerTreeView.GetTreeView.Nodes.Add(tProducts.GetProductSectorDisplayName("mobile"));
			treeNodeMobile.ImageIndex = (int)ControllerIcons.Folder;
			treeNodeMobile.SelectedImageIndex = (int)ControllerIcons.Folder;
			treeSortTable["mobile"] = treeNodeMobile;

			TreeNode treeNodeVirtual = _controllerTreeView.GetTreeView.Nodes.Add(tProducts.GetProductSectorDisplayName("virtual"));
			treeNodeVirtual.ImageIndex = (int)ControllerIcons.Folder;
			treeNodeVirtual.SelectedImageIndex = (int)ControllerIcons.Folder;
			treeSortTable["virtual"] = treeNodeVirtual;

            //add produkts into treeview with sectorname
            foreach (ProductComboboxEntry productEntry in _cbProducts.Items)
			{
				if (!treeSortTable.TryGetValue(productEntry.Sector, out var treeNode))
				{
					treeNode = _controllerTreeView.GetTreeView.Nodes.Add(tProducts.GetProductSectorDisplayName(productEntry.Sector));
					treeSortTable[productEntry.Sector] = treeNode;
					treeNode!.ImageIndex = (int)ControllerIcons.Folder;
					treeNode!.SelectedImageIndex = (int)ControllerIcons.Folder;
				}
				// Subnodes
				if (treeNode != null)
				{
					TreeNode subnode = treeNode.Nodes.Add(productEntry.ToString());
					// The Tag holds the same object as the combo item, so DropDownClosed can
					// select it directly through SelectedItem.
					subnode.Tag = productEntry;
					subnode.Name = productEntry.ToString();
					subnode.ImageIndex = (int)ControllerIcons.Controller;
					subnode.SelectedImageIndex = (int)ControllerIcons.Controller;
				}
			}
			// add recommended
			TreeNode tRecommendedNode = _controllerTreeView.GetTreeView.Nodes.Add(_onlySameCpu ? Resources.Products : Resources.RecommendedControllers);
			tRecommendedNode.ImageIndex = (int)ControllerIcons.Folder;
			tRecommendedNode.SelectedImageIndex = (int)ControllerIcons.Folder;
			treeSortTable["recommended"] = tRecommendedNode;
			// Subnodes
			void AddRecommendedNode(string id)
			{
				var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(id);
				if (controller != null)
				{
					// get all products with this controller id
					foreach (Object item in _cbProducts.Items)
					{
						var productEntry = item as ProductComboboxEntry;
						if (productEntry != null && productEntry.ControllerInstance.ID == controller.ID
						                         && productEntry.Id != productId)
						{
							TreeNode subnode = tRecommendedNode.Nodes.Add(productEntry.ToString());
							subnode.Tag = item;
							subnode.Name = productEntry.ToString();
							subnode.ImageIndex = (int)ControllerIcons.Controller;
							subnode.SelectedImageIndex = (int)ControllerIcons.Controller;
						}
					}
				}

			}

			// fill treeview
			_controllerTreeView.GetTreeView.Nodes.Clear();
			_controllerTreeView.GetTreeView.Sorted = true; // treeview is already filled, so sort now
			if (!_onlySameCpu)
			{
				// Three cases: a mobile controller or an ALL_MOBILE preference lists every other
				// mobile product; preferred controllers without ALL_CONTROLLERS list the products
				// of each of them; otherwise, including a preference list of just ALL_CONTROLLERS,
				// no recommended node is shown.
				if(IsMobileController(controllerNo) || 
					   ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(controllerNo).FirstOrDefault( cc => cc == "ALL_MOBILE") != null)
				{
					// select all mobile products
					_controllerTreeView.GetTreeView.Nodes.Add(tRecommendedNode); // recommended node
					foreach (Object item in _cbProducts.Items) // get all mobile products
					{
						var productEntry = item as ProductComboboxEntry;
						if (productEntry != null && productEntry.Sector == "mobile" && productEntry.Id != productId)
						{
							TreeNode subnode = tRecommendedNode.Nodes.Add(productEntry.ToString());
							subnode.Tag = item;
							subnode.Name = productEntry.ToString();
							subnode.ImageIndex = (int)ControllerIcons.Controller;
							subnode.SelectedImageIndex = (int)ControllerIcons.Controller;
						}
					}
					tRecommendedNode.Expand();
				}
				else if(ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(controllerNo).Any())
				{
					if (ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(controllerNo).FirstOrDefault(cc => cc == "ALL_CONTROLLERS") == null)
					{
						// select recommended controllers
						_controllerTreeView.GetTreeView.Nodes.Add(tRecommendedNode); // recommended node

						// add all recommended controllers
						ServiceProvider.Get<IHardwareService>().HardwareData.GetPreferredControllerChanges(controllerNo).ForEach(AddRecommendedNode); // get all recommended controllers
						tRecommendedNode.Expand();
					}
					// else: select everything
				}
			}
			else
			{
				_controllerTreeView.GetTreeView.Nodes.Add(tRecommendedNode); // recommended node
				// add all same controller
				AddRecommendedNode(controllerNo);
				tRecommendedNode.Expand();
			}
			_controllerTreeView.GetTreeView.Sorted = false; // to add the rest of the controllers


			// Sector folders are added only when they have products; mobile and virtual are shown
			// only for STX controllers and never in same-CPU mode.
			if(!_onlySameCpu && treeNodeIndustrial.GetNodeCount(false) > 0)
			{
				_controllerTreeView.GetTreeView.Nodes.Add(treeNodeIndustrial);
			}
			if (_isStxController && !_onlySameCpu)
			{
				if (treeNodeMobile.GetNodeCount(false) > 0)
				{
					_controllerTreeView.GetTreeView.Nodes.Add(treeNodeMobile);
				}
				if (treeNodeVirtual.GetNodeCount(false) > 0)
				{
					_controllerTreeView.GetTreeView.Nodes.Add(treeNodeVirtual);
				}
			}
			else
			{
				treeNodeIndustrial.Expand();
			}
		}

		/// <summary>
		/// Applies a tree pick in this order: refuse while online, ignore the current product,
		/// block moving away from motion control while it is in use, ask about controller changes
		/// that are not allowed, then select the entry.
		/// </summary>
		private void ProductComboBoxDropDownClosed(object sender, EventArgs e)
		{
			// handle selection
			if (_controllerTreeView.GetTreeView.SelectedNode != null &&
				_controllerTreeView.GetTreeView.SelectedNode.Tag != null)
			{
				if (_online)
				{
					MessageBox.Show(_cbProducts.Parent, Resources.ControllerChangeNotPossible, GlobalAccess.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				var cbEntry = _controllerTreeView.GetTreeView.SelectedNode.Tag as ProductComboboxEntry;
				if (cbEntry == null)
				{
					return;
				}
				var productEntry = _cbProducts.SelectedItem as ProductComboboxEntry;
				if (productEntry != null) 
				{
					if (productEntry.Id == cbEntry.Id)
					{
						return; // nothing to change
					}

					// check for changes between motion and nomotion controllers
					if (cbEntry.ControllerInstance != null && cbEntry.ControllerInstance.ArrJetSymIndexes.Count > 0 &&
						productEntry.ControllerInstance != null && productEntry.ControllerInstance.ArrJetSymIndexes.Count > 0)
					{
						// actualControllerType comes from the picked entry and newControllerType
						// from the current combo item, so the check blocks moving from a current
						// controller that supports MC to a picked one that does not, while an axis
						// uses motion control or an axis group is not MC-global.
						ControllerType actualControllerType = ControllerType.Get(cbEntry.ControllerInstance.ArrJetSymIndexes[0]);
						ControllerType newControllerType = ControllerType.Get(productEntry.ControllerInstance.ArrJetSymIndexes[0]);
						if (actualControllerType != null && newControllerType != null && newControllerType.Motion.MC.IsSupported && !actualControllerType.Motion.MC.IsSupported)
                        {
							//MC -> non MC
							if (HWConfig != null)
							{
								// check MC axes
								bool mcAxiIsUsed = HWConfig.AxesData.Any(axis => axis.MotionControl);
								// check groups
								bool nonMcGlobalAxisGroupIsUsed = HWConfig.AxesGroupData.Any(axisGroup => !axisGroup.IsMCGlobal);

								if (mcAxiIsUsed || nonMcGlobalAxisGroupIsUsed)
								{
									MessageBox.Show(_cbProducts.Parent, Resources.ControllerChangeFromMCToNonMCNotPossible, GlobalAccess.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									return;
								}
							}
						}
					}
					if(_isStxController)
					{
						// check if selected device is allowed
						var isControllerChangeAllowed = ServiceProvider.Get<IHardwareService>().HardwareData.GetAllowedControllerChanges(productEntry.ControllerID)
							.FirstOrDefault(cc => cc == cbEntry.ControllerID || cc == "ALL_MOBILE" || cc == "ALL_CONTROLLERS");
						// A change that is not allowed only warns; choosing OK still goes ahead
						// with it.
						if (isControllerChangeAllowed == null) { 
							if (DialogResult.Cancel == MessageBox.Show(_cbProducts.Parent, Resources.NotAllowedControllerChange, GlobalAccess.AppName, MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning))
							{
								return;
							}
						}
						else if (isControllerChangeAllowed == "ALL_MOBILE" )
						{
							bool found = false;
							foreach (ProductComboboxEntry pEntry in _cbProducts.Items)
							{
								if (pEntry.Id == cbEntry.Id)
								{
									if (pEntry.Sector == "mobile")
									{
										found = true;
									}
									cbEntry = pEntry;
									break;
								}
							}

							if (!found && 
							    DialogResult.Cancel == MessageBox.Show(_cbProducts.Parent, Resources.NotAllowedControllerChange, GlobalAccess.AppName, MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning ))
							{
								return;
							}
						}
					}
				}
				// Setting SelectedItem raises SelectedIndexChanged, which updates CData and the
				// display when InitDone is set.
				_cbProducts.SelectedItem = cbEntry;
                SelectedController = cbEntry.ControllerInstance;
				SelectedProduct = cbEntry;
			}
		}

		/// <summary>
		/// Selects by product name first, matching any item whose display text contains it;
		/// otherwise keeps the current item when its controller supports controllerId, and failing
		/// that selects the first item that does.
		/// </summary>
		public void SelectController(int controllerId, string productName)
		{
			ControllerComboboxEntry productEntry;
			if (!string.IsNullOrEmpty(productName))
			{
				foreach (ProductComboboxEntry item in _cbProducts.Items)
				{
					if (item.ToString().Contains(productName))
					{
						_cbProducts.SelectedItem = item;
						return;
					}
				}
			}

			productEntry = _cbProducts.SelectedItem as ControllerComboboxEntry; // Selection
            if (productEntry != null && productEntry.ControllerInstance.FindJetSymIndex( controllerId))
			{
				return;
			}
			foreach (var productEntry1 in _cbProducts.Items.Cast<ControllerComboboxEntry>().Where(controllerEntry => controllerEntry.ControllerInstance.FindJetSymIndex( controllerId)))
			{
				_cbProducts.SelectedItem = productEntry1;
				return;
			}
		}
    }
}
