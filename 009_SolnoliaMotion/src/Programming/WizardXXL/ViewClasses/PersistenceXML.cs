using Solnolia.Motion.Programming.WizardXXL.Interfaces;
using Solnolia.Common.Hardware;
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Security;

namespace Solnolia.Motion.Programming.WizardXXL.ViewClasses
{
    public class PersistenceXML
    {
        public static readonly string XML_ATTR_PSID = "psid";
        public static readonly string XML_ATTR_PSIV = "psiv";

        private readonly XmlDocument xmlDoc;

        public PersistenceXML(string xmlString)
        {
            xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString.Replace("WC:", "WC_")); // replace ':' for conversion into names and attributes in xml document!
        }

        public int GetInternversion()
        {
            string psid = String.Format("//Persistence/P[N=\"{0}\"]/V", "InternVersion");
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, psid, -1);
        }

        public string GetCommandName()
        {
            string psid = "./WC_Func";
            return XmlUtilities.GetValue(xmlDoc.DocumentElement, psid, null);
        }

        public bool EntryExists(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}\"]", psid);
            return xmlDoc.DocumentElement.SelectSingleNode(xpath) != null;
        }

        public string GetValue(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}\"]/V", psid);
            return XmlUtilities.GetValue(xmlDoc.DocumentElement, xpath, null);
        }

        public int GetSelectedIndex(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}SelectedIndex\"]/V", psid);
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, -1);
        }

        public int GetLabelNumber(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}LabelNumber\"]/V", psid);
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, 99);
        }

        public int GetLabelNumber2(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}LabelNumber2\"]/V", psid);
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, -1);
        }

        public int GetRegister(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}Register\"]/V", psid);
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, -1);
        }

        public int GetBit(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}Bit\"]/V", psid);
            return XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, -1);
        }

        public string GetObject(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}Object\"]/V", psid);
            return XmlUtilities.GetValue(xmlDoc.DocumentElement, xpath, null);
        }

        public bool IsFloat(string psid)
        {
            string xpath = String.Format("//Persistence/P[N=\"{0}\"]/F", psid);
            int isFloat = XmlUtilities.GetIntValue(xmlDoc.DocumentElement, xpath, 0);
            return isFloat == 1;
        }

        public bool CheckCommandPSID(string psid)
        {
            if (psid == null)
            {
                return false;
            }

            string[] split = psid.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            bool match = false;

            if (GetCommandName().Equals("MotionReadStatus") && GetValue("ErrorType") != null && split.Length < 2)
            {
                return false;
            }
            switch (split.Length)
            {
                case 1:
                    match = split[0].Equals(GetCommandName());
                    break;
                case 2:
                    if (split[0].Equals(GetCommandName()))
                    {
                        try
                        {
                            string[] parts = split[1].Split(new char[] { '(', ',', ')', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length >= 4)
                            {
                                string selector = GetSelector(parts[0], false); // if no sel -> use parse psid for selector psid

                                string value = GetValue(selector);
                                if (GetCommandName().Equals("MotionStop"))
                                {
                                    selector = ""; // MotionStop has not selector, but psid style "MotionStop"
                                }
                                int idx = GetSelectedIndex(selector);
                                int labelno = GetLabelNumber(selector);
                                if (GetCommandName().Equals("MotionReadStatus") && idx < 0)
                                {
                                    idx = 0; // ErrorType[LabelNo] doesn't have an index value for combobox
                                }

                                match = parts[1].Equals(value) && parts[2].Equals("" + idx) && parts[3].Equals("" + labelno);
                            }
                        }
                        catch
                        {
                            // ok - something on persistence XML is wrong ...
                        }
                    }
                    break;
                default:
                    throw new ArgumentException("Invalid psid: " + psid);
            }
            return match;
        }


        public string GetDifferences(PersistenceXML pdoc)
        {
            string info = "";
            XmlNode wcNode1 = xmlDoc.DocumentElement;
            XmlNode wcNode2 = pdoc.xmlDoc.DocumentElement;

            if (wcNode1.ChildNodes.Count != wcNode2.ChildNodes.Count)
            {
                info += String.Format("Different number of WC nodes: {0} <> {1}\n", wcNode1.ChildNodes.Count, wcNode2.ChildNodes.Count);
            }

            foreach (XmlNode wcNode in wcNode1.ChildNodes)
            {
                XmlNode wcNode2Node = wcNode2.SelectSingleNode(wcNode.Name);
                if (wcNode2Node == null)
                {
                    info += String.Format("XML node {0} missing\n", wcNode.Name);
                    continue;
                }
                bool csl = wcNode.Name.Equals("WC_Vis") || wcNode.Name.Equals("WC_Tooltip");
                if (!AreEqual(wcNode.InnerText, wcNode2Node.InnerText, csl))
                {
                    info += String.Format("Different values for {0}: {1} <> {2}\n", wcNode.Name, wcNode.InnerText, wcNode2Node.InnerText);
                }
            }
            XmlNodeList nodeList1 = wcNode1.SelectNodes("//Persistence/P");
            XmlNodeList nodeList2 = wcNode2.SelectNodes("//Persistence/P");
            if (nodeList1.Count != nodeList2.Count)
            {
                info += String.Format("Different number of P nodes: {0} <> {1}\n", nodeList1.Count, nodeList2.Count);
            }

            foreach (XmlNode persistenceNode in nodeList1)
            {
                string psid = persistenceNode.SelectSingleNode("N").InnerText;
                if (pdoc.EntryExists(psid))
                {
                    if (!AreEqual(GetValue(psid), pdoc.GetValue(psid), false))
                    {
                        info += String.Format("Different V values for node {0}: {1} <> {2}\n", psid, GetValue(psid), pdoc.GetValue(psid));
                    }
                    if (IsFloat(psid) != pdoc.IsFloat(psid))
                    {
                        info += String.Format("Different F values for node {0}\n", psid);
                    }
                }
                else
                {
                    info += String.Format("No entry found for: {0} = {1}\n", psid, GetValue(psid));
                }
            }
            return info;
        }

        private bool AreEqual(string s1, string s2, bool csl)
        {
            if (s1 == null && s2 == null)
            {
                return true;
            }
            if (s1 == null || s2 == null)
            {
                return false;
            }
            if (csl)
            {
                string[] split1 = s1.Split(new char[] { '(', ',', ')', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string[] split2 = s2.Split(new char[] { '(', ',', ')', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (split1.Length != split2.Length)
                {
                    return false;
                }
                for (int i = 0; i < split1.Length; i++)
                {
                    if (!split1[i].Equals(split2[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
            return s1.Equals(s2);
        }

        public static void SetPersistenceString(PersistenceXML pXML, MotionParameterPanel pnlMotionParameter)
        {
            ICommand command = pnlMotionParameter.GetCommand();
            string psidAttribute = command.GetAttribute(XML_ATTR_PSID, "");
            if (psidAttribute.StartsWith("MotionWrite"))
            {
                SetPersistenceStringMWP(pXML, pnlMotionParameter);
                return;
            }
            foreach (ParameterEditor editor in UIBuilder.GetParameterEditors(pnlMotionParameter))
            {


                IParameter parameter = editor.Parameter;
                string psid = parameter.GetAttribute("psid");
                if (psid != null)
                {
                    if (editor is EnumParameterEditor)
                    {
                        EnumParameterEditor enumEditor = editor as EnumParameterEditor;
                        string value = pXML.GetValue(psid);
                        int labelNo = pXML.GetLabelNumber(psid);
                        int selIndex = pXML.GetSelectedIndex(psid);
                        IEnumItem enumitem = FindByLabelNo(enumEditor.GetEnumValues(), labelNo);
                        if (enumitem != null)
                        {
                            enumEditor.SelectedItem = enumitem;
                        }
                        else
                        {
                            enumitem = FindByValue(enumEditor.GetEnumValues(), value);
                            if (enumitem != null)
                            {
                                enumEditor.SelectedItem = enumitem;
                            }
                            else
                            {
                                if (selIndex < enumEditor.GetEnumValues().Count)
                                {
                                    enumEditor.SelectedIndex = selIndex;
                                }
                                else
                                {
                                    Console.WriteLine("SetPersistenceString - invalid enum: selected index = " + selIndex);
                                }
                            }
                        }
                    }
                    else
                        if (editor is ParameterTextBox)
                        {
                            ParameterTextBox textEditor = editor as ParameterTextBox;
                            string value = pXML.GetValue(psid);
                            if (value != null)
                            {
                                textEditor.SetValue(value);
                            }
                        }
                        else
                        {
                            throw new ArgumentException("Unsupported editor!");
                        }
                }
            }
        }

        private static void SetPersistenceStringMWP(PersistenceXML pXML, MotionParameterPanel pnlMotionParameter)
        {
            ICommand command = pnlMotionParameter.GetCommand();
            foreach (ParameterEditor editor in UIBuilder.GetParameterEditors(pnlMotionParameter))
            {
                IParameter parameter = editor.Parameter;
                int id = parameter.ID-1;

                string labelNumber = pXML.GetValue("LabelNumber_" + id);
                string obj = pXML.GetValue("Object_" + id);
                string register = pXML.GetValue("Register_" + id);
                string bit = pXML.GetValue("Bit_" + id);
                string selIndex = pXML.GetValue("SelectedIndex_" + id);
                string value = pXML.GetValue("Value_" + id);
                string labelNumber2 = pXML.GetValue("LabelNumber2_" + id);
                if (editor is EnumParameterEditor)
                {
                    EnumParameterEditor enumEditor = editor as EnumParameterEditor;
                    int labelNo = labelNumber2 == null ? 0 : Int32.Parse(labelNumber2);
                    IEnumItem enumitem = FindByLabelNo(enumEditor.GetEnumValues(), labelNo);
                    if (enumitem != null)
                    {
                        enumEditor.SelectedItem = enumitem;
                    }
                    else
                    {
                        enumitem = FindByValue(enumEditor.GetEnumValues(), value);
                        if (enumitem != null)
                        {
                            enumEditor.SelectedItem = enumitem;
                        }
                        else
                        {
                            int selectedIndex = selIndex == null ? 0 : Int32.Parse(selIndex);
                            enumEditor.SelectedIndex = selectedIndex;
                        }
                    }
                }
                else
                    if (editor is ParameterTextBox)
                    {
                        ParameterTextBox textEditor = editor as ParameterTextBox;
                        if (value != null)
                        {
                            textEditor.SetValue(value);
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Unsupported editor!");
                    }
            }
        }

        private static IEnumItem FindByValue(List<IEnumItem> list, string value)
        {
            if (value != null)
            {
                foreach (IEnumItem item in list)
                {
                    string psval = item.GetAttribute("psval", item.Value);
                    if (value.Equals(psval))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private static IEnumItem FindByLabelNo(List<IEnumItem> list, int labelNo)
        {
            foreach (IEnumItem item in list)
            {
                if (labelNo == item.LabelNo)
                {
                    return item;
                }
            }
            return null;
        }

        public static string CreatePersistenceString(IMotionObject motionObject, MotionParameterPanel pnlMotionParameter)
        {
            ICommand command = pnlMotionParameter.GetCommand();
            string psid = command.GetAttribute(XML_ATTR_PSID);
            if (psid == null)
            {
                return "ERROR: no psid found for " + command.Name;
            }

            string[] psArray = psid.Split(new char[] { ':', '(', ',', ')', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string wcFunc = psArray[0].Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries)[0]; // ":OutPos[$25] -> OutPos"
            string persistenceNode = "";
            string axisname = MotionWizardPanel.GetName(motionObject);
            string axisType = MotionWizardPanel.GetAxisType(motionObject);
            persistenceNode += CreateXmlElementP("AxisName", axisname, true, true);
            persistenceNode += CreateXmlElementP("AxisType", axisType, false, true);
            if (axisType.Equals("MC-Geo") || axisType.Equals("MC-Tec"))
            {
                persistenceNode += CreateXmlElementP("AxisSystem", "-- TODO --", false, true);
            }
            string vis = axisname;
            string tooltip = GetLocalizedTypeName(motionObject) + ": " + axisname;

            if (psArray.Length > 1)
            {
                string selector = psArray[1].Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries)[0];
                string reg = psArray[2];
                string bit = psArray[3];
                string lno = psArray[4];
                vis += ", " + XmlUtilities.GetLabel(lno, reg);
                tooltip += ",\n";
                tooltip += GetSelector(psArray[1], true) + ": " + XmlUtilities.GetLabel(lno, selector);
                if (wcFunc.Equals("MotionStop"))
                {
                    // 'Stop' has only ID (out obj) [StopMode: Abort] 
                    persistenceNode += CreateXmlElementP("SelectedIndex", bit, false, true);
                    persistenceNode += CreateXmlElementP(selector, reg, false, true);
                    persistenceNode += CreateXmlElementP("LabelNumber", lno, false, true);
                }
                else
                {
                    if (!wcFunc.Equals("MotionReadStatus"))
                    {
                        persistenceNode += CreateXmlElementP(selector + "SelectedIndex", bit, false, true);
                    }
                    persistenceNode += CreateXmlElementP(selector, reg, false, true);
                    persistenceNode += CreateXmlElementP(selector + "LabelNumber", lno, false, true);
                }
            }
            if (wcFunc.Equals("MotionWriteParameter"))
            {
                CreatePersistenceStringMWP(UIBuilder.GetParameterEditors(pnlMotionParameter), ref persistenceNode, ref tooltip, ref vis);
            }
            else
            {
                foreach (ParameterEditor editor in UIBuilder.GetParameterEditors(pnlMotionParameter))
                {
                    IParameter parameter = editor.Parameter;
                    bool isFloat = parameter.GetAttribute("psflag", parameter.DataType.Equals("FLOAT").ToString().ToLower()).Equals("" + bool.TrueString.ToLower());

                    if (!parameter.Visible)
                    {
                        string psAttr = parameter.GetAttribute("psid");
                        string psVal = parameter.GetAttribute("psval");
                        if (psVal != null)
                        {
                            persistenceNode += CreateXmlElementP(psAttr, psVal, isFloat, true);
                        }
                        continue;
                    }
                    string name = parameter.GetAttribute("psid");
                    string value = editor.GetValue();
                    if (value != null && value.StartsWith("*"))
                    {
                        // no change read index for enum, ignored otherwise
                        value = GetNoChangeValue(value, wcFunc, editor is EnumParameterEditor);
                    }
                    if (editor is EnumParameterEditor)
                    {
                        EnumParameterEditor enumEditor = editor as EnumParameterEditor;
                        string selValue = value == null ? "" + enumEditor.SelectedIndex : value;
                        IEnumItem selOption = enumEditor.SelectedItem;
                        if (selOption == null)
                        {
                            Trace.TraceError("*** ERROR: option is 'null' for parameter " + enumEditor.Parameter.Name);
                            continue;
                        }
                        int labelNo = selOption.LabelNo;
                        string selLabelNo = "" + labelNo;
                        persistenceNode += EnumItemToXml(name, selOption, enumEditor.SelectedIndex, selValue);
                        tooltip += ",\n" + name + " : " + XmlUtilities.GetLabel(selLabelNo, value);
                        vis += "," + XmlUtilities.GetLabel(selLabelNo, value);
                    }
                    else
                    {
                        persistenceNode += CreateXmlElementP(name, value, isFloat, true);
                        tooltip += ",\n" + parameter.Name + " := " + value;
                        if (parameter.Visible)
                        {
                            vis += "," + value;
                        }
                    }
                }
            }
            persistenceNode += CreateXmlElementP("InternVersion", command.GetAttribute(XML_ATTR_PSIV, "0"), false, true);
            vis = String.Format("{0} ( {1} )", wcFunc, vis);
            tooltip = String.Format("{0} ( {1} )", wcFunc, tooltip);
            persistenceNode = CreateXmlElement("Persistence", "\n" + persistenceNode, true);

            string wcNodes = "";
            wcNodes += CreateXmlElement("WC:Ver", "1.10", true);
            wcNodes += CreateXmlElement("WC:Type", "Motion", true);
            wcNodes += CreateXmlElement("WC:Func", wcFunc, true);
            wcNodes += CreateXmlElement("WC:Vis", SecurityElement.Escape(vis), true);
            wcNodes += CreateXmlElement("WC:Tooltip", SecurityElement.Escape(tooltip), true);
            wcNodes += CreateXmlElement("WC:Pers", persistenceNode, true);
            wcNodes = CreateXmlElement("WC:Hide", "\n" + wcNodes, true);

            string result = String.Format("Wizard generated Code. Do not edit!\n(*{0}*)", wcNodes);
            return "//{{ " + result + "\n//}}";
        }

        private static string GetNoChangeValue(string value, string wcFunc, bool isEnum)
        {
            if (isEnum)
            {
                return "" + (-1);
            }
            return "*";
        }

        private static void CreatePersistenceStringMWP(List<ParameterEditor> editorList, ref string persistenceNode, ref string tooltip, ref string vis)
        {
            string params1 = "";
            int max = 0;
            foreach (ParameterEditor editor in editorList)
            {
                if (editor.Visible)
                {
                    IParameter parameter = editor.Parameter;
                    string name = parameter.GetAttribute("psid");
                    string value = editor.GetValue();
                    if (value != null && value.StartsWith("*"))
                    {
                        value = "*";
                    }
                    if ("*".Equals(value) && editor is EnumParameterEditor)
                    {
                        value = "-1";
                    }
                    int id = parameter.ID-1;
                    max = Math.Max(max, id);
                    bool isFloat = !(editor is EnumParameterEditor);
                    bool isEnum = !isFloat;
                    string labelNo = ""+parameter.LabelNo;
                    string obj = parameter.GetAttribute("psobj", "" + isEnum).Equals("" + bool.TrueString).ToString();
                    isFloat = parameter.GetAttribute("psflag", "" + isFloat).Equals("" + bool.TrueString);
                    string register = parameter.GetAttribute("register", "---");
                    string bit = parameter.GetAttribute("bit", "0");
                    string selEnumValue = value;
                    int selIndex = -1;
                    string selLabelNo = "99";
                    if (editor is EnumParameterEditor)
                    {
                        EnumParameterEditor enumEditor = editor as EnumParameterEditor;
                        selIndex = enumEditor.SelectedIndex;
                        if (enumEditor.SelectedItem != null)
                        {
                            int labelNo2 = enumEditor.SelectedItem.LabelNo;
                            selLabelNo = "" + labelNo2;
                        }
                    }
                    params1 += CreateXmlElementP("LabelNumber_" + id, labelNo, false, true);
                    params1 += CreateXmlElementP("Object_" + id, obj, false, true);
                    params1 += CreateXmlElementP("Register_" + id, register, false, true);
                    params1 += CreateXmlElementP("Bit_" + id, bit, false, true);
                    if (editor is EnumParameterEditor)
                    {
                        params1 += CreateXmlElementP("SelectedIndex_" + id, "" + selIndex, false, true);
                    }
                    params1 += CreateXmlElementP("Value_" + id, selEnumValue, isFloat, true);
                    if (editor is EnumParameterEditor)
                    {
                        params1 += CreateXmlElementP("LabelNumber2_" + id, selLabelNo, false, true);
                    }
                    if (editor is EnumParameterEditor)
                    {
                        tooltip += ",\n" + parameter.Name + " : " + XmlUtilities.GetLabel(selLabelNo, value);
                        vis += "," + XmlUtilities.GetLabel(selLabelNo, value);
                    }
                    else
                    {
                        tooltip += ",\n" + parameter.Name + " := " + value;
                        if (parameter.Visible)
                        {
                            vis += "," + value;
                        }
                    }
                }
            }
            params1 = CreateXmlElementP("Length", "" + (max + 1), false, true) + params1;
            persistenceNode += params1;
        }

        private static string EnumItemToXml(string name, IEnumItem selOption, int selIndex, string value)
        {
            value = selOption.GetAttribute("psval", value);
            string selLabelNo = "" + selOption.LabelNo;
            string psid = selOption.GetAttribute("psid", "idx,val,lno");
            string[] parts = psid.Split(new char[] { ',' });
            string result = "";
            foreach (string part in parts)
            {
                if (part.Equals("idx"))
                {
                    result += CreateXmlElementP(name + "SelectedIndex", "" + selIndex, false, true);
                }
                else
                    if (part.Equals("val"))
                    {
                        result += CreateXmlElementP(name, value, false, true);
                    }
                    else
                        if (part.Equals("lno"))
                        {
                            result += CreateXmlElementP(name + "LabelNumber", "" + selLabelNo, false, true);
                        }
                        else
                            if (part.Equals("obj"))
                            {
                                bool obj = selOption.GetAttribute("psobj", "" + bool.TrueString.ToLower()).Equals("" + bool.TrueString.ToLower());
                                result += CreateXmlElementP(name + "Object", "" + obj, false, true);

                            }
                            else
                                if (part.Equals("reg"))
                                {
                                    string register = selOption.GetAttribute("register");
                                    result += CreateXmlElementP(name + "Register", "" + register, false, true);
                                }
                                else
                                    if (part.Equals("bit"))
                                    {
                                        string bit = selOption.GetAttribute("bit", "0");
                                        result += CreateXmlElementP(name + "Bit", "" + bit, false, true);
                                    }
                                    else
                                    {
                                        throw new Exception("invalid psid item: " + part);
                                    }

            }
            return result;
        }

        private static string GetSelector(string selector, bool localized)
        {
            string[] parts = selector.Split(new char[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
            string vis = parts[0];
            if (localized && parts.Length > 1)
            {
                vis = XmlUtilities.GetLabel(parts[1], parts[0]);
            }
            return vis;
        }

        private static string GetLocalizedTypeName(object motionObject)
        {
            if (motionObject is IAxis)
            {
                return XmlUtilities.GetLabel("10010", "Axis");
            }
            else
                if (motionObject is IAxisGroup)
                {
                    if (HardwareConfigurationUtilities.IsMCTechno(motionObject as IAxisGroup))
                    {
                        return XmlUtilities.GetLabel("10011", "Technology group");
                    }
                    else
                    {
                        return XmlUtilities.GetLabel("10012", "Path control");
                    }
                }
            throw new ArgumentException("Unsupported motion object: " + motionObject.ToString());
        }

        private static string CreateXmlElement(string tag, string value, bool linebreak)
        {
            string tagEnd = String.Format("</{0}>", tag);
            string tagStart = String.Format("<{0}>", tag);

            return tagStart + value + tagEnd + (linebreak ? "\n" : "");
        }

        private static string CreateXmlElementP(string name, string value, bool isFloat, bool linebreak)
        {
            string xml = CreateXmlElement("N", SecurityElement.Escape(name), false);
            xml += CreateXmlElement("V", SecurityElement.Escape(value), false);
            if (isFloat)
            {
                xml += CreateXmlElement("F", "1", false);
            }
            return CreateXmlElement("P", xml, true);
        }
    }
}
