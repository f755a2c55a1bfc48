/*
 * Describes a controller type read from XML, adding to the name and file path kept by
 * XmlHardwareData. It records the controller's JetSymIndex as PcomHardwareID and keeps a list of
 * compatible type IDs, which it checks against another controller looked up by that index. Product
 * sector and kind are looked up in ProjectTemplates by the controller's ID. A recognized kind is
 * cached, while the sector is looked up again on every call.
 */
using Solnolia.Common;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    public class XmlControllerData : XmlHardwareData
    {
        public enum ProductKind { undefined, controller, drivecontroller, busnode, display, I_8xAxis, }
        private ProductKind _productKind = ProductKind.undefined;

        public List<string> CompatibleTypes { get; set; }

        public XmlControllerData(XmlElement ctrlNode, string name, string filepath, List<string> compatibleTypes) : base(name, filepath)
        {
            // A null list is replaced by an empty one, so IsCompatibleWith can call Any without a
            // null check.
            CompatibleTypes = compatibleTypes ?? new List<string>();

            string id = ctrlNode.GetValue<string>("ID", null);
            // -1 is the fallback when JetSymIndex is missing.
            PcomHardwareID = ctrlNode.GetValue<int>("JetSymIndex", -1);
        }

        public int PcomHardwareID { get; }

        public override string ToString()
        {
            return string.Format("{0} (PcomID = {1}, ID = {2})", Name, PcomHardwareID, ID);
        }

        public bool IsCompatibleWith(int controllerId)
        {
            // When no controller is found for the ID, the method returns false. Otherwise the
            // found controller's ID must equal one of CompatibleTypes exactly, case included.
            var controller = GetControllerByPcomID(controllerId, false);

            return controller != null && CompatibleTypes.Any(compatibleType => compatibleType == controller.ID);
        }

        /// <summary>
        /// Creates a new ProjectTemplates on every call and uses the first product found for this
        /// ID. With no products the sector is the empty string, so neither IsMobileController nor
        /// IsIndustrialController is true.
        /// </summary>
        private string GetSector()
        {
            var pt = new ProjectTemplates();

            var products = new List<Product>();
            pt.GetProductsFromControllerID(ID, products);

            if (products?.Any() != true)
                return string.Empty;

            // Lowercasing lets the comparisons below match a sector written as "Mobile" or
            // "MOBILE".
            return products.First().Sector.ToLower();
        }

        public bool IsMobileController => GetSector() == "mobile";
        public bool IsIndustrialController => GetSector() == "industrial";

        public ProductKind Kind
        {
            get
            {
                // Only a recognized kind is cached. If the lookup finds no product or an unknown
                // kind, the field stays undefined and the next read repeats the lookup.
                if (_productKind == ProductKind.undefined)
                {
                    var pt = new ProjectTemplates();

                    var products = new List<Product>();
                    pt.GetProductsFromControllerID(ID, products);

                    if (products?.Any() == true)
                    {
                        // Only the first product's kind is used, and the match ignores case
                        // through ToLower.
                        switch (products.First().Kind.ToLower())
                        {
                            case "controller":
                                _productKind = ProductKind.controller;
                                break;
                            case "drivecontroller":
                                _productKind = ProductKind.drivecontroller;
                                break;
                            case "busnode":
                                _productKind = ProductKind.busnode;
                                break;
                            case "display":
                                _productKind = ProductKind.display;
                                break;
                            default:
                                _productKind = ProductKind.undefined;
                                break;
                        }
                    }
                }

                return _productKind;
            }
        }
    }
}
