/*
 * Loads the project template catalogue from ProjectTemplates.xml in the application's hardware
 * directory when constructed, keeping products and project types in two lists. Top-level elements
 * are read in document order. Each ProjectType builds sub types that look up products through
 * FindProduct on this same instance while they load, so only products from a Products element
 * placed earlier in the file can be found. Any failure during loading is traced and swallowed,
 * which leaves whatever was read before it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Hardware
{
    using Resources = Solnolia.Common.Properties.Resources;
    public class ProjectTemplates
    {
        private readonly List<ProjectTemplateType> _listProjectTypes = new List<ProjectTemplateType>();
        private readonly List<Product> _listProducts = new List<Product>();

        public ProjectTemplates()
        {
            try
            {
                var file = Path.Combine(ApplicationInfo.HardwareDir.FullName, "ProjectTemplates.xml");
                LoadFromXml(file);
            }
            catch (Exception)
            {
                // The constructor never throws, so a missing or malformed file results in empty or
                // partly filled lists.
                Trace.WriteLine("class ProjectTemplates: could not load template data from XML");
            }
        }

        public List<ProjectTemplateType> ProjectTypes
        {
            get
            {
                return _listProjectTypes;
            }
        }

        public List<Product> Products
        {
            get
            {
                return _listProducts;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so only the lower-case keys get a localized name.
        /// Any other text, including null, returns the fallback string.
        /// </summary>
        public string GetProductSectorDisplayName(string sector)
        {
            switch (sector)
            {
                case "industrial":
                    return Resources.Industrial;
                case "mobile":
                    return Resources.Mobile;
                case "virtual":
                    return Resources.Virtual;
                default:
                    return "Undefined!!!";
            }
        }

        /// <summary>
        /// Uses exact, case-sensitive comparison and returns null when nothing matches. If IDs are
        /// duplicated, only the product loaded first is found.
        /// </summary>
        public Product FindProduct(string strProductID)
        {
            return _listProducts.FirstOrDefault(prod => prod.ID == strProductID);
        }

        public void GetProductsFromControllerID(string strControllerID, List<Product> listProducts)
        {
            // Appends to the caller's list instead of returning a new one, so entries already in
            // it are kept. The list must not be null.
            listProducts.AddRange(_listProducts.Where(prod => prod.ControllerID == strControllerID));
        }

        private void LoadFromXml(string strXmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(strXmlFile);

            if (doc.DocumentElement == null)
            {
                return;
            }

            // Only Products and ProjectType children are handled, and other elements are ignored.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Products":
                        {
                            // Every child node of Products becomes a Product, whatever its element
                            // name.
                            foreach (XmlNode nodeProduct in node.ChildNodes)
                            {
                                var prodProduct = new Product();
                                prodProduct.LoadFromXml(nodeProduct);
                                _listProducts.Add(prodProduct);
                            }
                        }
                        break;

                    case "ProjectType":
                        {
                            var prjArchitecture = new ProjectTemplateType(this);
                            prjArchitecture.LoadFromXml(node);
                            _listProjectTypes.Add(prjArchitecture);
                            break;
                        }
                }
            }
        }
    }
}
