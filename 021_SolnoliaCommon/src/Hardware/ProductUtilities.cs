using System;
using System.Linq;
using System.Text;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware
{
    public class ProductUtilities
    {
        /// <summary>
        /// Jet32-Schnittstellenprodukterkennung.
        /// - Keep in mind at this time, the product Templates.xml is already loaded into memory (from "OpenProject" command in "HWOpenProject" helper).
        /// - If there is more than one match, the product name is replaced and the productID is left empty. The Hardwarescan will handle this by
        ///   a product selection dialog.
        /// </summary>
        /// <param name="jet32Handle"></param>
        /// <param name="productID"></param>
        /// <returns></returns>
        public static bool DetermineProductOnline(int jet32Handle, string ipAddress, int controllerId, out string productId, out string productName, Jet32.IJet32Adapter jet32Adapter = null)
        {
            productId = string.Empty;
            productName = string.Empty;
            bool result = false;

            try
            {
                ControllerType controllerType = ControllerType.Get(controllerId);
                int modNameRegNo = controllerType.Registers.Eds.RegNoModuleName;

                if (modNameRegNo == -1)
                {
                    return false;
                }

                // Via (direct) DLL-Access
                if (jet32Handle != 0)
                {
                    int size = 12;
                    // Reads at most 12 characters of the module name.
                    var sb = new StringBuilder(12);
                    if (Solnolia.Jet64DotNet.Jet32.Jet32GetStringEx2W(jet32Handle, (uint)modNameRegNo, 0, 0, 0, sb, ref size) != 0)
                    {
                        int productNameIndex = sb.ToString().IndexOf('-');
                        if (productNameIndex != -1)
                        {
                            int productNameIndex2 = sb.ToString().IndexOf('-', productNameIndex + 1);
                            // The product name is the text before the second '-'. With only one
                            // '-', no name is taken and the product is found by the controller's ID.
                            if (productNameIndex2 != -1)
                            {
                                productName = sb.ToString().Substring(0, productNameIndex2);
                            }
                        }
                    }
                }
                //Via Jet32Adapter
                else if (jet32Adapter != null || (!string.IsNullOrEmpty(ipAddress) && Jet32Utilities.ConnectIp(ipAddress, out jet32Adapter)))
                {

                    if (jet32Adapter != null)
                    {
                        //Read Productname from Controller
                        string productNameRead = jet32Adapter.Register.ReadValue<string>((uint)modNameRegNo);

                        // A null read value throws here and ends in the catch.
                        int productNameIndex = productNameRead.IndexOf('-');
                        if (productNameIndex != -1)
                        {
                            int productNameIndex2 = productNameRead.IndexOf('-', productNameIndex + 1);
                            if (productNameIndex2 != -1)
                            {
                                productName = productNameRead.Substring(0, productNameIndex2);
                            }
                        }
                    }

                }


                // Look for the matching product ID or name in Template.Products list
                var products = new ProjectTemplates();
                if (!string.IsNullOrEmpty(productName))
                {
                    string name = productName;
                    var prod = products.Products.ToList().FirstOrDefault(p => p.Name == name);
                    if (prod != null)
                    {
                        productId = prod.ID;
                    }
                }
                else
                {
                    // Without a name read online, the product is found by the controller's ID.
                    // Several matches give the controller name with an empty ID, a single match
                    // gives its ID and name, and none leaves both empty.
                    var controller = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controllerType.ID, true);
                    if (controller == null)
                    {
                        return false;
                    }

                    string jetSymId = controller.ID;
                    var prods = products.Products.ToList().Where(p => p.ControllerID == jetSymId).ToList();
                    
                    if (prods.Count > 1)
                    {
                        productName = controller.Name;
                    }
                    else if (prods.Any())
                    {
                        productId = prods[0].ID;
                        productName = prods[0].Name;
                    }
                }

                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

    }
}
