/*
 * Represents one node of the project template tree read from XML; nodes can nest further sub types
 * to any depth. LoadFromXml reads names and settings, then resolves the comma-separated controller
 * IDs through the hardware service and keeps only enabled ones. It resolves product IDs through
 * the owning ProjectTemplates, loads libraries, and then recursively loads child sub types. The
 * sector is handed down the tree: a node named Industrial Automation or Mobile Automation sets it
 * for its children, and any other node passes on the sector it inherited.
 */
using System.Collections.Generic;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Hardware
{
    public class SubType
    {
        public ProjectTemplates ProjTemplates { get; set; }

        private readonly List<SubType> _listSubTypes = new List<SubType>();
        private readonly List<TemplateLibrary> _listLibraries = new List<TemplateLibrary>();
        private readonly List<TemplateController> _listControllers = new List<TemplateController>();
        private readonly List<Product> _listProducts = new List<Product>();

        /// <summary>
        /// Sector comes only from the parent. A node's own name never changes its own Sector, only
        /// the sector given to its children.
        /// </summary>
        public SubType(ProjectTemplates projectTemplates, string sector = "")
        {
            ProjTemplates = projectTemplates;
            Sector = sector;
        }

        public string NameDE { get; private set; }

        public string NameEN { get; private set; }

        public string Sector { get; private set; }

        public string Kind { get; private set; }

        public string Controllers { get; private set; }

        public string DefaultController { get; private set; }

        public string Products { get; private set; }

        public string DefaultProduct { get; private set; }

        public string PrjType { get; private set; }

        public bool Custom { get; private set; }

        public List<SubType> SubTypes
        {
            get
            {
                return _listSubTypes;
            }
        }

        public List<TemplateLibrary> Libraries
        {
            get
            {
                return _listLibraries;
            }
        }

        public List<TemplateController> ListControllers
        {
            get
            {
                return _listControllers;
            }
        }

        public List<Product> ListProducts
        {
            get
            {
                return _listProducts;
            }
        }

        public void LoadFromXml(XmlNode xmlNode)
        {
            NameDE = xmlNode.GetValue("NameDE", string.Empty);
            NameEN = xmlNode.GetValue("NameEN", string.Empty);

            string sector = string.Empty;

            // The name match ignores case but not surrounding spaces. A node with any other
            // English name passes on its inherited Sector.
            if (NameEN.ToLower() == "industrial automation")
            {
                sector = "Industrial";
            }

            if (NameEN.ToLower() == "mobile automation")
            {
                sector = "Mobile";
            }

            PrjType = xmlNode.GetValue("PrjType", string.Empty);

            Controllers = xmlNode.GetValue("Controllers", string.Empty);
            DefaultController = xmlNode.GetValue("DefaultController", string.Empty);

            Products = xmlNode.GetValue("Products", string.Empty);
            DefaultProduct = xmlNode.GetValue("DefaultProduct", string.Empty);

            // Custom is true only for the exact text yes. Yes, or anything else, gives false.
            Custom = xmlNode.GetValue("Custom", string.Empty) == "yes";

            if (!string.IsNullOrEmpty(Controllers))
            {
                // IDs are split on commas without trimming, so in A, B the leading space stays
                // part of the second ID passed to the lookup.
                var strListOfControllerID = Controllers.Split(',');
                foreach (string strControllerID in strListOfControllerID)
                {
                    // The hardware service is requested again for each ID. Controllers that are
                    // unknown or not enabled are skipped without any message.
                    var ctrlData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(strControllerID);
                    if (ctrlData == null || !IsControllerEnabled(ctrlData.PcomHardwareID))
                    {
                        continue;
                    }
                    var ctrl = new TemplateController { ID = strControllerID, Name = ctrlData.Name, IconName = ctrlData.IconName, PcomHardwareId = ctrlData.PcomHardwareID };

                    _listControllers.Add(ctrl);
                }
            }

            if (!string.IsNullOrEmpty(Products))
            {
                var strListOfProductsIDs = Products.Split(',');
                foreach (string strProductID in strListOfProductsIDs)
                {
                    // Lookup goes through the owning ProjectTemplates, so only products it has
                    // already loaded can be found, and unknown IDs are skipped.
                    var product = ProjTemplates.FindProduct(strProductID);
                    if (product != null)
                    {
                        // The same Product instance is also held in ProjectTemplates.Products.
                        _listProducts.Add(product);
                    }
                }
            }

            var nodesLibraries = XmlUtilities.SelectNodes(xmlNode, "Library");

            if (nodesLibraries != null)
            {
                foreach (XmlNode nodeLibrary in nodesLibraries)
                {
                    var prjLibray = new TemplateLibrary();
                    prjLibray.LoadFromXml(nodeLibrary);
                    _listLibraries.Add(prjLibray);
                }
            }

            // Libraries are loaded before this early return, so a leaf node without child sub
            // types still keeps its libraries.
            var nodes = XmlUtilities.SelectNodes(xmlNode, "SubType");
            if (nodes == null)
            {
                return;
            }

            foreach (XmlNode node in nodes)
            {
                // Each child gets the sector derived from this node's name, or else this node's
                // inherited Sector. Under Industrial Automation every descendant gets Industrial,
                // until a node named Mobile Automation switches its own subtree to Mobile.
                var prjSubType = new SubType(ProjTemplates, string.IsNullOrEmpty(sector) ? Sector : sector);
                prjSubType.LoadFromXml(node);
                _listSubTypes.Add(prjSubType);
            }
        }

        /// <summary>
        /// A controller counts as disabled when ControllerType.Get returns null or throws, so such
        /// IDs never reach the controller list.
        /// </summary>
        private static bool IsControllerEnabled(int ctrlID)
        {
            var isEnabled = false;
            try
            {
                var controllerType = ControllerType.Get(ctrlID);

                if (controllerType != null)
                {
                    isEnabled = controllerType.IsEnabled;
                }
            }
            catch (System.Exception)
            {
                //swallow exception because <ctrlID> is not supported by this build
            }

            return isEnabled;
        }
    }
}
