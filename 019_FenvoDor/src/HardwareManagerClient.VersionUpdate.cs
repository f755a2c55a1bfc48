/*
 * Upgrades a loaded hardware tree in place, from the version number stored with it to the version
 * this code supports. CheckAndUpdateVersion parses both numbers and returns early if either cannot
 * be read. If the file is not older, it returns after one downgrade case that moves virtual axes
 * back under their host node. Otherwise it walks each configuration and each top-level hardware
 * node, applying, in the order written, every migration step whose version threshold the file
 * falls under, so one call brings an old file through all later steps. Configuration-level fixes
 * follow, then subscribers are re-linked to renamed publishers, and saved expanded-tree state is
 * handed to the view.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using FenvoDor;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Solnolia.Common.DataTypes.Serialization;
using System.IO;

namespace FenvoDor
{
    public partial class HardwareManagerClient : IHardwareManagerClient
    {
        #region Methods

        // Konvertiert den Hardwarebaum einer älteren Dateiversion auf die aktuelle Version.
        public void CheckAndUpdateVersion(HardwareTree hardwareTree, bool bSTX)
        {
            // Stays 0 unless a version is recognised. The literal "1.0" is special-cased because
            // int.TryParse rejects a decimal point.
            int nVersion = 0;
            if (hardwareTree.VersionNr == "1.0")
            {
                nVersion = 1;
            }
            else
            {
                // Any other non-integer text, such as "1.5", makes TryParse fail and leaves
                // nVersion at 0, so the method returns just below.
                int.TryParse(hardwareTree.VersionNr, out nVersion);
            }

            // Versions below 1 mean nothing was read. The tree is returned untouched rather than
            // being run through every migration step.
            if (nVersion < 1)
            {
                return; //Fehler beim Lesen bzw. keine Version vorhanden.
            }

            // The version this code writes, parsed the same way. Without it no step can be chosen,
            // so the method returns early.
            int nCurrentVersion = 0;
            if (!int.TryParse(hardwareTree.CurrentVersionNr, out nCurrentVersion))
            {
                return; //Fehler beim Lesen bzw. keine Version vorhanden.
            }

            // A file at or beyond the current version skips all upgrade steps below. Only the
            // special case inside this block touches the tree before returning.
            if (nCurrentVersion <= nVersion)
            {
                if(nCurrentVersion == 23 && nVersion >= 24)
                {
                    foreach (HardwareConfiguration hardwareConfig in hardwareTree.ArrConfigurations)
                    {
                        foreach (HardwareNode hardwareNode in hardwareConfig.ArrHardwareNodes)
                        {
                            if (hardwareNode.ID == "C28" || hardwareNode.ID == "C35" || hardwareNode.ID == "C64" || hardwareNode.ID == "C66")
                            {
                                List<HardwareNode> collectedVirtualAxes = new List<HardwareNode>();
                                // Fills the list from the host node's subtree. Only the list
                                // contents are used here.
                                SearchVirtualAxisHost(hardwareNode, collectedVirtualAxes);
                                // After the reversal, the last entry found becomes element 0,
                                // which receives every re-attached axis.
                                collectedVirtualAxes.Reverse();
                                if (collectedVirtualAxes.Count > 0)
                                {
                                    // Copies of all "MC-VirtualAxis" motion-control nodes go under
                                    // that one node. They are removed from the configuration right
                                    // after, so a second matching controller in the same
                                    // configuration finds none left to copy.
                                    foreach (HardwareNode mcNode in hardwareConfig.ArrMotionControlNodes)
                                    {
                                        if (mcNode.Name == "MC-VirtualAxis")
                                        {
                                            HardwareNode newVirtAxis = new HardwareNode(mcNode);
                                            collectedVirtualAxes[0].AddNode(newVirtAxis);
                                        }
                                    }
                                    // Removal runs backwards so that RemoveAt never shifts an
                                    // entry the loop has not yet checked.
                                    for(int i = hardwareConfig.ArrMotionControlNodes.Count - 1; i >= 0; i--)
                                    {
                                        if (hardwareConfig.ArrMotionControlNodes[i].Name == "MC-VirtualAxis")
                                        {
                                            hardwareConfig.ArrMotionControlNodes.RemoveAt(i);
                                        }
                                    }
                                }
                                // Axes are re-sorted for every matching controller, even one where
                                // no virtual axis host was found.
                                SortSystembusAxes(hardwareNode, hardwareTree.ProjectName, hardwareConfig.Name, hardwareConfig, false, null);
                            }
                        }
                    }
                }

                return;
            }

            // Version 1 files can lack controller data. It is looked up from the first hardware
            // node's name, and the axis groups are then refreshed.
            if (nVersion == 1)
            {
                // Default Zuweisung der Achsgruppen
                foreach(HardwareConfiguration hardwareConfig in hardwareTree.ArrConfigurations)
                {
                    // Only configurations with no controller data and at least one hardware node
                    // get new data. Existing data is kept.
                    if(hardwareConfig.CData == null)
                    {
                        if (hardwareConfig.ArrHardwareNodes.Count > 0)
                        {
                            ControllerData cData = new ControllerData();
                            // The new object is assigned only when the lookup succeeds, so a
                            // failed lookup leaves CData null.
                            if (GetPossibleControllerData(hardwareTree.ProjectName, hardwareConfig.Name, hardwareConfig.ArrHardwareNodes[0].Name, cData, false))
                            {
                                hardwareConfig.CData = cData;
                            }
                        }
                    }
                    // Runs even when CData was already present, so every version-1 configuration
                    // with controller data has its axis groups replaced.
                    ControllerData gaData = new ControllerData();
                    if ((hardwareConfig.CData != null) && GetPossibleControllerData(hardwareTree.ProjectName, hardwareConfig.Name, hardwareConfig.CData.Name, gaData, false))
                    {
                        // Only AxisGroups is taken from the fresh lookup. All other fields of the
                        // existing controller data stay as they were.
                        hardwareConfig.CData.AxisGroups = gaData.AxisGroups;
                    }
                }
            }


            // Dictionary zum Speichern der Publisher, deren Id umbenannt wurden. In dieser Dictionary wird
            // der alte Key durch die neue Id ersetzt und dem Wert zugewiesen
            Dictionary<string, Publisher> publisherIdDirectory = new Dictionary<string, Publisher>();

            // Alle diese Aktionen sind durchzuführen, wenn die nachfolgende Versionsnummer <= der
            // übergebenen Versionsnr ist. Also wäre Fall Vers1, die entsprechende Aktion für 1.1 (d.h. versenr >= 1.1) noch zu machen
            foreach (HardwareConfiguration hardwareConfig in hardwareTree.ArrConfigurations)
            {
                // Helfer-Liste, um die gesammelten Achsknoten am Ende der Liste anzuhängen
                List<HardwareNode> collectedAxes = new List<HardwareNode>();
                if (nVersion <= 10 && hardwareConfig.ArrHardwareNodes.Count > 0 && hardwareConfig.ArrHardwareNodes[0].ID == "C10")
                {
                    hardwareConfig.ArrHardwareNodes[0].ID = "C30";
                }
                // Every step in this loop is gated on nVersion alone. A version-20 file, for
                // example, runs every block whose threshold is 20 or higher, one after another, on
                // the same node.
                foreach (HardwareNode hardwareNode in hardwareConfig.ArrHardwareNodes)
                {
                    // Fall Versionsnr 1.1: JC-030
                    if (nVersion >= 1 && nVersion <= 3)
                    {
                        // Only versions 1 to 3 take these ID changes. A node changed to C29 also
                        // gets controller data looked up from its own name.
                        switch (hardwareNode.ID)
                        {
                            case "M303":
                                hardwareNode.ID = "C29";

                                ControllerData cData = new ControllerData();
                                // On a failed lookup the node keeps its previous CData, and only
                                // its ID changes.
                                if (GetPossibleControllerData(hardwareTree.ProjectName, hardwareConfig.Name, hardwareNode.Name, cData, false))
                                {
                                    hardwareNode.CData = cData;
                                }
                                break;
                            case "C11":
                                hardwareNode.ID = "C32";
                                break;
                        }
                    }

                    // Fall Versionsnr 1.5: OJA-002-LF
                    if (nVersion <= 4 && hardwareNode.ID == "C35")
                    {
                        // Renaming children 0 and 1 needs at least two children. With fewer, the
                        // node is left alone, and no axes are collected from it.
                        if (hardwareNode.GetChildCount() >= 2)
                        {
                            hardwareNode.GetChildAt(0).ID = "M317";
                            hardwareNode.GetChildAt(1).ID = "M318";

                            //Tag: #30052 Die Achsen des Systembusses verstecken sich hinter dem GEvC-System.
                            for (int i = 2; i < hardwareNode.GetChildCount(); i++)
                            {
                                // Children from index 2 onward that reference a known axis of the
                                // configuration are moved out. Children without a key or without a
                                // matching axis stay.
                                HardwareNode childNode = hardwareNode.GetChildAt(i);
                                if (childNode.Key != null && hardwareConfig.FindAxis(childNode.Key) != null)
                                {
                                    collectedAxes.Add(childNode);
                                    hardwareNode.ArrChildNodes.Remove(childNode);
                                    // Removing a child shifts the later ones down by one. Stepping
                                    // i back makes the loop check the child that moved into slot
                                    // i.
                                    i--;
                                }
                            }
                        }
                    }

                    // Fall Versionsnr 1.6: JC-024x-STX, JC-647-STX, D203-STX
                    if (bSTX && (nVersion <= 5))
                    {
                        // With bSTX set and version 5 or older, each older controller ID is mapped
                        // to its counterpart ID. IDs not listed keep their value.
                        switch (hardwareNode.ID)
                        {
                            case "C1":
                                hardwareNode.ID = "C36";
                                break;
                            case "C2":
                                hardwareNode.ID = "C37";
                                break;
                            case "C3":
                                hardwareNode.ID = "C38";
                                break;
                            case "C26":
                                hardwareNode.ID = "C39";
                                break;
                            case "C5":          // JC-645d
                                hardwareNode.ID = "C40";
                                // For these four controllers, a first child with ID C4 becomes C44
                                // and gets " STX" appended to its name. For example, "Rack"
                                // becomes "Rack STX".
                                if ((hardwareNode.ArrChildNodes.Count >= 1) && (hardwareNode.ArrChildNodes[0].ID == "C4"))
                                {
                                    hardwareNode.ArrChildNodes[0].ID = "C44";   // JC-045d
                                    hardwareNode.ArrChildNodes[0].Name = hardwareNode.ArrChildNodes[0].Name + " STX";
                                }
                                break;
                            case "C6":          // JC-645b
                                hardwareNode.ID = "C41";
                                if ((hardwareNode.ArrChildNodes.Count >= 1) && (hardwareNode.ArrChildNodes[0].ID == "C4"))
                                {
                                    hardwareNode.ArrChildNodes[0].ID = "C44";   // JC-045d
                                    hardwareNode.ArrChildNodes[0].Name = hardwareNode.ArrChildNodes[0].Name + " STX";
                                }
                                break;
                            case "C7":          // JC-645b
                                hardwareNode.ID = "C42";
                                if ((hardwareNode.ArrChildNodes.Count >= 1) && (hardwareNode.ArrChildNodes[0].ID == "C4"))
                                {
                                    hardwareNode.ArrChildNodes[0].ID = "C44";   // JC-045d
                                    hardwareNode.ArrChildNodes[0].Name = hardwareNode.ArrChildNodes[0].Name + " STX";
                                }
                                break;
                            case "C8":          // JC-645
                                hardwareNode.ID = "C43";
                                if ((hardwareNode.ArrChildNodes.Count >= 1) && (hardwareNode.ArrChildNodes[0].ID == "C4"))
                                {
                                    hardwareNode.ArrChildNodes[0].ID = "C44";   // JC-045d
                                    hardwareNode.ArrChildNodes[0].Name = hardwareNode.ArrChildNodes[0].Name + " STX";
                                }
                                break;
                            case "C32":
                                hardwareNode.ID = "C45";
                                break;
                            case "C33":
                                hardwareNode.ID = "C46";
                                break;
                            case "C34":
                                hardwareNode.ID = "C47";
                                break;
                        }
                    }

                    // Fall Versionsnr 1.7: Neue Publisher-ID-Verwaltung im HardwareNode
                    // Hier werden die LocalID's umbenannt
                    if (nVersion <= 10)
                    {
                        foreach (Publisher node in hardwareNode.PubList)
                        {
                            // Fall Versionsnr 1.8: Neue Publisher-ID-Verwaltung im Publisher. Die Id einer Objektinstanz
                            // kann selbst gesetzt werden. Dies ist vor allem in den Konfigurationen zu beachten, die
                            // aus C-Code generert werden (CM-Collectors, Status-Block)
                            if (nVersion <= 7)
                            {
                                Int32 nLocalID;
                                // A publisher whose ID is already an integer keeps it. Only
                                // non-numeric IDs are replaced with a generated one.
                                if (!Int32.TryParse(node.ID, out nLocalID))
                                {
                                    // Fall Versionsnr 1.8 und <= 1.9:
                                    Publisher ptmpNode = new Publisher();
                                    // A throwaway publisher receives the generated name, and only
                                    // its ID is copied over.
                                    hardwareNode.GeneratePublisherName(ptmpNode);

                                    // Den neuen ID speichern, da sonst die alten ID's verloren gehen.
                                    // Achtung: Die neuen ID's und ihre Pendants in den Publishern dürfen nicht im Projekt vorkommen, da default von ReadFromNonModbus die
                                    // Subscriber-Ids mit der Publisher-Id der neuen Hardware gleichgesetzt werden. Es kann also zu Widersprüchen kommen.
                                    publisherIdDirectory[node.ID] = node;

                                    // The publisher object is also stored under its old ID, so
                                    // after this line the dictionary maps old ID to the renamed
                                    // publisher. A repeated old ID keeps only the last publisher.
                                    node.ID = ptmpNode.ID;
                                }

                                // Neue ID's in den Variablen zuweisen
                                foreach (PublisherVariable variable in node.GetVariables().Where(pVar => pVar.ObjID == -1))
                                {
                                    // Only variables still marked -1 get a fresh object ID from
                                    // the publisher's counter. Variables with an ID keep it.
                                    variable.ObjID = node.UseNextObjID();
                                }
                            }

                            // Fall Versionsnr 2: Den Node-ID's in den Publishern den Projektnamen zuweisen
                            if (nVersion <= 10)
                            {
                                // Every publisher of a version-10-or-older file is tagged with the
                                // tree's project name.
                                node.PrjName = hardwareTree.ProjectName;
                            }
                        }
                    }

                    // Fall Versionsnr 1.9: JC-645p
                    if (nVersion <= 8)
                    {
                        // IDs of both the plain and the STX variants are checked, because the STX
                        // step above may already have renamed C5–C8 to C40–C43.
                        if ((hardwareNode.ID == "C5")
                            || (hardwareNode.ID == "C6")
                            || (hardwareNode.ID == "C7")
                            || (hardwareNode.ID == "C8")
                            || (hardwareNode.ID == "C40")
                            || (hardwareNode.ID == "C41")
                            || (hardwareNode.ID == "C42")
                            || (hardwareNode.ID == "C43"))
                        {
                            if (hardwareNode.ArrChildNodes.Count >= 1)
                            {
                                HardwareNode peripherNode = hardwareNode.ArrChildNodes[0];
                                if (peripherNode != null)
                                {
                                    if ((peripherNode.ID == "C4") || (peripherNode.ID == "C44"))
                                    {
                                        if (peripherNode.ArrChildNodes.Count >= 5)
                                        {
                                            // Slots 2 and 4 of the peripheral node need at least
                                            // five children. The swap happens only when exactly
                                            // M128 sits at 2 and M130 at 4.
                                            HardwareNode modulNode = peripherNode.ArrChildNodes[2];
                                            HardwareNode anaNode = peripherNode.ArrChildNodes[4];
                                            if ((modulNode != null) && (anaNode != null)
                                                    && (modulNode.ID == "M128")     // Modul und
                                                    && (anaNode.ID == "M130"))      // Ana vertauscht? Dann zurueck tauschen.
                                            {
                                                // Swapping the two list entries fixes the order
                                                // without copying either node.
                                                peripherNode.ArrChildNodes[2] = anaNode;
                                                peripherNode.ArrChildNodes[4] = modulNode;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fall Versionsnr 1.10: JC-045S-I
                    if (nVersion <= 9 && hardwareNode.ID == "C10")
                    {
                        // Loesche wenn gefunden das Modul "E/A-Modul" weil dies nicht von NodeImplem->Create
                        // anerkannt wird (unvollstaendige Hardwarcontainerung).
                        if (hardwareNode.ArrChildNodes.Count > 0)
                        {
                            // Only a first child with ID M417 is dropped. Any other first child
                            // stays.
                            HardwareNode eaModulNode = hardwareNode.ArrChildNodes[0];
                            if ((eaModulNode != null) && (eaModulNode.ID == "M417"))
                            {
                                hardwareNode.ArrChildNodes.RemoveAt(0);
                            }
                        }
                    }

                    // Fall Versionsnr 1.11: Die Systembus Submodule wurden für alle Controller als I/O Module angelegt.
                    if (nVersion <= 12)
                    {
                        // The two lists are filled by HandleWrongSubmodules and passed unchanged
                        // to both calls.
                        List<HardwareNode> removeNodes = new List<HardwareNode>();
                        List<HardwareNode> addNodes = new List<HardwareNode>();
                        // First call with flags (true, false). The nodes it leaves in removeNodes
                        // are deleted from the configuration before the second call runs.
                        HandleWrongSubmodules(hardwareNode, hardwareConfig, true, false, removeNodes, addNodes);
                        // DeleteNode is called on the configuration rather than the parent node,
                        // so the collected nodes are removed wherever they sit in the
                        // configuration.
                        foreach (HardwareNode node in removeNodes)
                        {
                            hardwareConfig.DeleteNode(node);
                        }
                        // Second call with flags (false, true), made after the deletions. It still
                        // gets the same lists, including the entries of the first call.
                        HandleWrongSubmodules(hardwareNode, hardwareConfig, false, true, removeNodes, addNodes);
                    }

                    // Fall Version Nr 1.12: Die Namen der Achsen stimmen größtenteils nicht ineinanderfssten Projektdateien überein
                    //                       Das Sortieren der Achsen wird deshalb ab der aktuellen Version durchgeführt. Gleichzeitig
                    //                       wird der Typ der eventuell fehlenden USM-Module eingetragen
                    if (nVersion <= 11)
                    {

                        // Da die Knoten in diesem Fall noch nicht alle Achsen enthalten ist die ausgelagerte Methode AddMissingUserSubmodulesTypes nicht möglich
                        if (hardwareNode.ID == "C32" ||
                            hardwareNode.ID == "C33" ||
                            hardwareNode.ID == "C34" ||
                            hardwareNode.ID == "C45" ||
                            hardwareNode.ID == "C46" ||
                            hardwareNode.ID == "C47")
                        {
                            // Count is checked first, so children 3 and 4 are read only when there
                            // are at least six. The fix is skipped when both already are M405.
                            if (hardwareNode.ArrChildNodes.Count < 6 || hardwareNode.ArrChildNodes[3].ID != "M405" ||
                                hardwareNode.ArrChildNodes[4].ID != "M405")
                            {
                                // The last child is taken as the system bus node. Nothing changes
                                // unless its ID is M202.
                                HardwareNode systemBusNode = hardwareNode.ArrChildNodes[hardwareNode.ArrChildNodes.Count - 1];
                                if (systemBusNode != null && systemBusNode.ID == "M202")
                                {
                                    int nPositionSystemBusIO2 = -1;
                                    int nPositionSystemBusIO3 = -1;
                                    // Records the positions of the bus children whose axes have
                                    // slave numbers 2 and 3, and sets the type of those axes. A
                                    // later match for the same slave number overwrites the
                                    // recorded position.
                                    for (int i = 0; i < systemBusNode.ArrChildNodes.Count; ++i)
                                    {
                                        HardwareNode childNode = systemBusNode.ArrChildNodes[i];
                                        if (childNode != null && !String.IsNullOrEmpty(childNode.Key))
                                        {
                                            // Children without a key, or whose key matches no axis
                                            // of the configuration, are ignored.
                                            AxisData axis = hardwareConfig.FindAxis(childNode.Key);
                                            if (axis != null)
                                            {
                                                if (axis.SlaveNumber == 2)
                                                {
                                                    nPositionSystemBusIO2 = i;
                                                    axis.AxisType = PascalEnumObjectNameMM.JMD203.ToString();
                                                }
                                                else if (axis.SlaveNumber == 3)
                                                {
                                                    nPositionSystemBusIO3 = i;
                                                    axis.AxisType = PascalEnumObjectNameMM.JMD203.ToString();
                                                }
                                            }
                                        }
                                    }

                                    // Both slave 2 and slave 3 must be found. With only one of
                                    // them, the axis types may have changed, but no node is moved.
                                    if (nPositionSystemBusIO2 != -1 && nPositionSystemBusIO3 != -1)
                                    {
                                        // Copies, not the bus children themselves, are inserted at
                                        // positions 3 and 4 as M405 "JMD203" entries. The
                                        // originals are removed from the bus below.
                                        HardwareNode systemBusIO2 = new HardwareNode(systemBusNode.ArrChildNodes[nPositionSystemBusIO2]);
                                        systemBusIO2.ID = "M405";
                                        systemBusIO2.Name = "JMD203";
                                        hardwareNode.ArrChildNodes.Insert(3, systemBusIO2);

                                        HardwareNode systemBusIO3 = new HardwareNode(systemBusNode.ArrChildNodes[nPositionSystemBusIO3]);
                                        systemBusIO3.ID = "M405";
                                        systemBusIO3.Name = "JMD203";
                                        hardwareNode.ArrChildNodes.Insert(4, systemBusIO3);

                                        // The higher index is removed first so that the lower one
                                        // still points at the right child. For example, slave 2 at
                                        // index 1 and slave 3 at index 4 are removed as 4, then 1.
                                        if (nPositionSystemBusIO3 > nPositionSystemBusIO2)
                                        {
                                            systemBusNode.ArrChildNodes.RemoveAt(nPositionSystemBusIO3);
                                            systemBusNode.ArrChildNodes.RemoveAt(nPositionSystemBusIO2);
                                        }
                                        else
                                        {
                                            systemBusNode.ArrChildNodes.RemoveAt(nPositionSystemBusIO2);
                                            systemBusNode.ArrChildNodes.RemoveAt(nPositionSystemBusIO3);
                                        }
                                    }
                                }
                            }
                        }
                        // Runs for every node in files at version 11 or older, whatever its ID,
                        // after any modules have been moved.
                        SortSystembusAxes(hardwareNode, hardwareTree.ProjectName, hardwareConfig.Name, hardwareConfig, false, null);
                    }

                    // Fall Version Nr 1.13: Der Busknoten am JM-E100 wird durch extra Submodul geregelt
                    if (nVersion <= 13)
                    {
                        if (hardwareNode.ID == "C28")
                        {
                            // The new bus node goes in at index 1, so the children that were at 1
                            // and 2 are read at 2 and 3 below.
                            HardwareNode busNode = new HardwareNode { ID = "M603", Name = "Modul-Bus" };
                            hardwareNode.InsertNode(1, busNode);
                            // The first grandchild of each of those two children, if any, is moved
                            // under the new bus node.
                            if (hardwareNode.ArrChildNodes[2].ArrChildNodes.Count > 0)
                            {
                                busNode.ArrChildNodes.Add(hardwareNode.ArrChildNodes[2].ArrChildNodes[0]);
                            }

                            if (hardwareNode.ArrChildNodes[3].ArrChildNodes.Count > 0)
                            {
                                busNode.ArrChildNodes.Add(hardwareNode.ArrChildNodes[3].ArrChildNodes[0]);
                            }
                            // Then both former children are removed. For example, [A, B, C, D]
                            // becomes [A, Bus, B, C, D] and ends as [A, Bus, D], with Bus holding
                            // the first child of B and of C.
                            hardwareNode.ArrChildNodes.RemoveRange(2, 2);
                        }
                    }

                    // Fall Version Nr 1.14: Der Busknoten ist nun einheitlich für alle Controller mit JX6- oder JX3-Bus (JM-100, JC-663, JC-STX) integriert
                    //                       Der Busknoten wird durch Submodule geregelt
                    //                       Außerdem muss nun auch das Topologieschema gespeichert werden
                    //                       JC-040-ET Typen werden nun ordentlich wiederhergestellt
                    if (nVersion <= 14)
                    {
                        // The XML hardware description of the node's ID decides whether it is
                        // treated as a bus node. Without a description, the node is skipped.
                        XmlHardwareData controllerData = GetXMLControllerDataFromID(hardwareNode.ID);

                        // Only descriptions whose MDIWindowID is "BusNode" get bus name and
                        // topology filled in from the XML data.
                        if (controllerData != null && controllerData.MDIWindowID == "BusNode")
                        {
                            //Jetzt wird der Busname und das Topology-Schema aus den xml-Daten bestimmt und dann zugewiesen
                            FillBusNodeData(controllerData, hardwareConfig, hardwareNode);
                        }

                        // Das CAN-Master Modul in das Systemverzeichnis verschieben

                        if (hardwareNode.ID == "C9" && hardwareNode.ArrChildNodes.Count >= 2)
                        {
                            // JC-040-ET:
                            HardwareNode busNode = new HardwareNode { ID = "M522", Name = "Modul-Bus" };
                            // Every child from index 1 onward moves under a new master node, which
                            // goes under a new bus node appended to the controller.
                            HardwareNode masterNode = new HardwareNode { ID = "M113", Name = "JX6-SB-I" };
                            // The loop starts at 1, so the first child stays directly under the
                            // controller.
                            for (int i = 1; i < hardwareNode.ArrChildNodes.Count; ++i)
                            {
                                masterNode.ArrChildNodes.Add(hardwareNode.ArrChildNodes[i]);
                            }
                            hardwareNode.ArrChildNodes.RemoveRange(1, hardwareNode.ArrChildNodes.Count - 1);
                            busNode.AddNode(masterNode);
                            hardwareNode.AddNode(busNode);
                            // The CAN-Master Modul is now correctly placed in the Systembus Node -----------
                        }
                    }

                    // Fall Version Nr 1.15 Im JC-040-F ist das D203-IO-Modul immer vorhanden.
                    //                       Wenn es im solution Dokument (3.08.30) fehlt, wird es wieder geladen
                    if (nVersion <= 15)
                    {
                        // Drops child 1 only when it is an M315 module. Nodes with fewer than two
                        // children are left alone.
                        if (hardwareNode.ID == "C31")
                        {
                            if (hardwareNode.ArrChildNodes.Count >= 2 && hardwareNode.ArrChildNodes[1].ID == "M315")
                            {
                                hardwareNode.ArrChildNodes.RemoveAt(1);
                            }
                        }
                    }

                    // Fall Version Nr 1.18 Der JC-040-F hat ein Remanent-Modul, welches in diesem Fall fehlt.
                    //                      Diese Version behebt den Konvertierungsfehler.
                    if (nVersion <= 18)
                    {
                        if (hardwareNode.ID == "C31")
                        {
                            // A first child with ID M313 is relabelled M323. Its children and
                            // settings stay.
                            if (hardwareNode.ArrChildNodes.Count > 0 && hardwareNode.ArrChildNodes[0].ID == "M313")
                            {
                                hardwareNode.ArrChildNodes[0].ID = "M323";
                            }
                        }
                    }

                    // Fall Version Nr 1.19: Version 3.08.31 (od. 07.32) Konvertierung SIÖ macht die EtherCAT-Submodule kaputt.
                    if (nVersion <= 19)
                    {
                        if (hardwareNode.ID == "C28" || hardwareNode.ID == "C51")
                        {
                            XmlHardwareData controllerData = GetXMLControllerDataFromID(hardwareNode.ID);

                            if (controllerData != null)
                            {
                                // The step applies only when the XML description lists exactly
                                // three data nodes while the stored node has exactly two children.
                                int numberOfChildren = controllerData.ArrDataNodes.Count();

                                //Bringe EtherCAT-Version ins System.
                                if (numberOfChildren == 3 && hardwareNode.ArrChildNodes.Count == 2)
                                {
                                    Node secondChild = controllerData.ArrDataNodes[1];
                                    if (secondChild != null && !string.IsNullOrEmpty(secondChild.RegKey))
                                    {
                                        // RegKey is split at its first backslash, "A\\B" giving
                                        // path "A" and value name "B". Without a backslash,
                                        // nothing is added.
                                        int index = secondChild.RegKey.IndexOf("\\");
                                        if (index > -1)
                                        {
                                            string regpath = secondChild.RegKey.Substring(0, index);
                                            string regkey = secondChild.RegKey.Substring(index + 1);
                                            // The child is appended only when the value read is
                                            // the string "yes".
                                            if ((string)RegistryHelper.GetValue(regpath, regkey, "no") == "yes")
                                            {
                                                // The appended child takes its ID from the
                                                // description's second data node, and its name is
                                                // the literal "EtherCAT".
                                                HardwareNode existingChild = new HardwareNode { ID = secondChild.ID, Name = "EtherCAT" };
                                                hardwareNode.ArrChildNodes.Add(existingChild);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fall Version Nr 1.20: Version 3.08.31 (od. 07.32) Konvertierung JM-E100 macht die SPI1- und SPI2-Submodule kaputt.
                    if (nVersion <= 20)
                    {
                        if (hardwareNode.ID == "C28")
                        {
                            XmlHardwareData controllerData = GetXMLControllerDataFromID(hardwareNode.ID);

                            // The description must list at least three data nodes so that indexes
                            // 1 and 2 exist.
                            if (controllerData != null && controllerData.ArrDataNodes.Length >= 3)
                            {
                                //Baue SPI1 an die richtige Stelle unter JM-100.
                                Node spiNode1 = controllerData.ArrDataNodes[1];
                                // The stored module ID must be M608. The inserted node's name
                                // comes from that module's own XML description.
                                if (spiNode1.ID == "M608")
                                {
                                    XmlHardwareData SPINodeData = GetXMLControllerDataFromID(spiNode1.ID);
                                    if (SPINodeData != null)
                                    {
                                        // Skipped when index 2 already holds M608, so a node that
                                        // already has it gets no second copy.
                                        if (hardwareNode.ArrChildNodes.Count <= 2 || hardwareNode.ArrChildNodes[2].ID != "M608")
                                        {
                                            HardwareNode insertNode = new HardwareNode { ID = spiNode1.ID, Name = SPINodeData.Name };
                                            hardwareNode.ArrChildNodes.Insert(2, insertNode);
                                        }
                                    }
                                }

                                //Baue SPI2 an die richtige Stelle unter JM-100.
                                Node spiNode2 = controllerData.ArrDataNodes[2];
                                if (spiNode2.ID == "M609")
                                {
                                    XmlHardwareData SPINodeData = GetXMLControllerDataFromID(spiNode2.ID);
                                    if (SPINodeData != null)
                                    {
                                        // This check runs after the possible insert at index 2, so
                                        // it sees the shifted list. The M609 node is expected at
                                        // index 3 only.
                                        if (hardwareNode.ArrChildNodes.Count <= 3 || hardwareNode.ArrChildNodes[3].ID != "M609")
                                        {
                                            HardwareNode insertNode = new HardwareNode { ID = spiNode2.ID, Name = SPINodeData.Name };
                                            hardwareNode.ArrChildNodes.Insert(3, insertNode);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fall Version Nr 1.21: Version 3.09.00 ECladdin
                    // Wenn es einen User-Zugang in den *.hardware-Dateien gibt, dann muss der Nutzer bekannt gemacht
                    // werden, wenn das nicht bereits passiert ist.
                    if (nVersion <= 21)
                    {
                        // Applies to every node in files at version 21 or older, whatever its ID.
                        AddDefaultUserName(hardwareNode, hardwareConfig);
                    }

                    // Fall Version Nr. 1.22: Version 3.10.00 Neue MC-Array-Struktur
                    // Die virtuellen Achsen werden aus dem Hardwareknoten entfernt und
                    // als Motion-Control-Knoten der Konfiguration eingetragen.

                    if (nVersion <= 23)
                    {
                        if (hardwareNode.ID == "C28" || hardwareNode.ID == "C35" || hardwareNode.ID == "C64" || hardwareNode.ID == "C66")
                        {
                            List<HardwareNode> collectedVirtualAxes = new List<HardwareNode>();
                            // Removes the virtual axes from the host's subtree and returns them in
                            // the list.
                            CollectAndRemoveVirtualAxes(hardwareNode, null, collectedVirtualAxes);
                            collectedVirtualAxes.Reverse();
                            foreach (HardwareNode hardwareAdhar in collectedVirtualAxes)
                            {
                                // Copies with slave module number and index set to -1, so the
                                // moved axes no longer refer to a slot in the hardware tree.
                                HardwareNode newAdhardNode = new HardwareNode(hardwareAdhar)
                                {
                                    SlaveModuleNr = -1,
                                    SlaveModuleIndex = -1
                                };
                                // Appended in reversed collection order.
                                hardwareConfig.ArrMotionControlNodes.Add(newAdhardNode);
                            }
                            // Re-sorts the remaining system bus axes after the virtual ones have
                            // been taken out.
                            SortSystembusAxes(hardwareNode, hardwareTree.ProjectName, hardwareConfig.Name, hardwareConfig, false, null);
                        }
                    }

                    // Fall Version Nr. 1.23: Version 3.10.01 Der Che-Bus verwendet den Name "EtherCAT"
                    // Falls "Che-Bus" vorliegt, wird es umbenannt.
                    if (nVersion <= 24)
                    {
                        // Only these three controller IDs are scanned. Any direct child with one
                        // of the four module IDs gets the name "EtherCAT", whatever it was called
                        // before.
                        if (hardwareNode.ID == "C68" || hardwareNode.ID == "C65" || hardwareNode.ID == "C73")
                        {
                            foreach (HardwareNode child in hardwareNode.ArrChildNodes)
                            {
                                // Grandchildren are not visited, only direct children.
                                if (child.ID == "M333" || child.ID == "M337" || child.ID == "M607" || child.ID == "M618")
                                {
                                    child.Name = "EtherCAT";
                                }
                            }
                        }
                    }

                    // Fall Version Nr 1.25: BUG 43743, die Nummer des SafeRTOS-Moduls wird von M600 auf M614 umgeändert.
                    if (nVersion <= 25)
                    {
                        // Only a first child with ID M600 is renamed, and only under C51.
                        if (hardwareNode.ID == "C51" && hardwareNode.ArrChildNodes.Count > 0 && hardwareNode.ArrChildNodes[0].ID == "M600")
                        {
                            hardwareNode.ArrChildNodes[0].ID = "M614";
                        }
                    }

                    // Fall Version Nr 1.26: CM515/2 wird nun beim Wiederherstellen der Systeme korrekt geladen. (270471, JCR_009_2725)
                    if (nVersion <= 26)
                    {
                        // These IDs get M540 appended, and C73 gets M539. The node is not checked
                        // for an existing entry, so the step adds one entry each time it runs.
                        if (hardwareNode.ID == "C57" || hardwareNode.ID == "C58" || hardwareNode.ID == "C72")
                        {
                            HardwareNode cm515 = new HardwareNode { ID = "M540", Name = "CANopen®" };
                            hardwareNode.ArrChildNodes.Add(cm515);
                        }

                        else if (hardwareNode.ID == "C73")
                        {
                            HardwareNode cm515 = new HardwareNode { ID = "M539", Name = "CANopen®" };
                            hardwareNode.ArrChildNodes.Add(cm515);
                        }
                    }

                    // Fall Version Nr 1.31: Um das Ergänzen von CAN-2 beim nachträglichen umkonfigurieren zu ermöglichen, wird der
                    //                      CM515/2-Knoten im solution-Dokument nachträglich ergänzt.
                    if (nVersion <= 31)
                    {
                        // Example for a version-20 C73 file: the step above appends M539
                        // "CANopen®", this step turns it into M546 "CAN-1" and then appends M547
                        // "CAN-2".
                        if (hardwareNode.ID == "C73" && hardwareNode.ArrChildNodes.Count > 0)
                        {
                            // Only the last child is checked. It is converted only when both its
                            // ID and its name match.
                            HardwareNode cm515_2er = hardwareNode.ArrChildNodes[hardwareNode.ArrChildNodes.Count - 1];
                            if (cm515_2er.ID == "M539" && cm515_2er.Name == "CANopen®")
                            {
                                cm515_2er.ID = "M546";
                                cm515_2er.Name = "CAN-1";
                                cm515_2er.CANopenMasterConfig.HasValues = true;
                            }
                            // Appended whenever the C73 node has any children, whether or not the
                            // last child was converted.
                            HardwareNode can2Node_CM515_2er = new HardwareNode { ID = "M547", Name = "CAN-2" };
                            hardwareNode.ArrChildNodes.Add(can2Node_CM515_2er);
                        }
                    }

                    // Fall Version Nr 1.32: CM515 / 2 wird nun immer mit 2 CAN-Interfaces ausgestattet. (275709, JCR_009_3300)
                    if (nVersion <= 32)
                    {
                        // Two CAN entries are appended to any C66 node with children, both with
                        // HasValues set.
                        if (hardwareNode.ID == "C66" && hardwareNode.ArrChildNodes.Count > 0)
                        {
                            HardwareNode can1Node_CM515_2er = new HardwareNode { ID = "M546", Name = "CAN-1" };
                            hardwareNode.ArrChildNodes.Add(can1Node_CM515_2er);
                            can1Node_CM515_2er.CANopenMasterConfig.HasValues = true;

                            HardwareNode can2Node_CM515_2er = new HardwareNode { ID = "M547", Name = "CAN-2" };
                            hardwareNode.ArrChildNodes.Add(can2Node_CM515_2er);
                            can2Node_CM515_2er.CANopenMasterConfig.HasValues = true;
                        }
                    }

                    // Fall Version Nr 1.33: Die neuen Controller JC-40x-G1 und JC-67x-G1 werden nun implementiert.
                    //                       Dafür wird der CM51 namen zu CAN-1 umbenannt und ein CAN2 hinzugefügt.
                    //                       Bei den JC-64X-Controllern muss ein CAN-2 hinzugefügt werden.
                    if (nVersion <= 33)
                    {
                        // Position of the first M540 child, or -1 when there is none. The branches
                        // below use it to rename that child and insert new ones right after it.
                        int nCM515Index = -1;
                        for (int i = 0; i < hardwareNode.ArrChildNodes.Count; ++i)
                        {
                            if (hardwareNode.ArrChildNodes[i].ID == "M540")
                            {
                                nCM515Index = i;
                                break;
                            }
                        }
                        // C72 gets CAN-1 to CAN-4. For example, M540 at index 3 becomes M548 at 3,
                        // with M549, M550 and M551 at 4, 5 and 6.
                        if (hardwareNode.ID == "C72")
                        {
                            if (nCM515Index < hardwareNode.ArrChildNodes.Count && nCM515Index > -1)
                            {
                                HardwareNode CM515 = hardwareNode.ArrChildNodes[nCM515Index];
                                if (CM515.ID == "M540")
                                {
                                    CM515.ID = "M548";
                                    CM515.Name = "CAN-1";
                                    CM515.CANopenMasterConfig.HasValues = true;

                                    HardwareNode can2Node_CM515_G1 = new HardwareNode { ID = "M549", Name = "CAN-2" };
                                    can2Node_CM515_G1.CANopenMasterConfig.HasValues = true;
                                    // Each insert goes after the previous one, so the new entries
                                    // keep their order and any later children move behind them.
                                    hardwareNode.ArrChildNodes.Insert(nCM515Index + 1, can2Node_CM515_G1);

                                    HardwareNode can3Node_CM515_G1 = new HardwareNode { ID = "M550", Name = "CAN-3" };
                                    can3Node_CM515_G1.CANopenMasterConfig.HasValues = true;
                                    hardwareNode.ArrChildNodes.Insert(nCM515Index + 2, can3Node_CM515_G1);

                                    HardwareNode can4Node_CM515_G1 = new HardwareNode { ID = "M551", Name = "CAN-4" };
                                    can4Node_CM515_G1.CANopenMasterConfig.HasValues = true;
                                    hardwareNode.ArrChildNodes.Insert(nCM515Index + 3, can4Node_CM515_G1);
                                }
                            }
                        }
                        else if (hardwareNode.ID == "C57")
                        {
                            // C57 gets only CAN-1 and CAN-2 from the same renaming.
                            if (nCM515Index < hardwareNode.ArrChildNodes.Count && nCM515Index > -1)
                            {
                                HardwareNode CM515 = hardwareNode.ArrChildNodes[nCM515Index];
                                if (CM515.ID == "M540")
                                {
                                    CM515.ID = "M548";
                                    CM515.Name = "CAN-1";
                                    CM515.CANopenMasterConfig.HasValues = true;

                                    HardwareNode can2Node_CM515_G1 = new HardwareNode { ID = "M549", Name = "CAN-2" };
                                    can2Node_CM515_G1.CANopenMasterConfig.HasValues = true;
                                    hardwareNode.ArrChildNodes.Insert(nCM515Index + 1, can2Node_CM515_G1);
                                }
                            }
                        }
                        else if (hardwareNode.ID == "C58")
                        {
                            // C58 gets CAN-1 and CAN-2, and a third entry only when the
                            // configuration's product ID is "P42".
                            if (nCM515Index < hardwareNode.ArrChildNodes.Count && nCM515Index > -1)
                            {
                                HardwareNode CM515 = hardwareNode.ArrChildNodes[nCM515Index];
                                if (CM515.ID == "M540")
                                {
                                    CM515.ID = "M548";
                                    CM515.Name = "CAN-1";
                                    CM515.CANopenMasterConfig.HasValues = true;

                                    HardwareNode can2Node_CM515_64X = new HardwareNode { ID = "M549", Name = "CAN-2" };
                                    can2Node_CM515_64X.CANopenMasterConfig.HasValues = true;
                                    hardwareNode.ArrChildNodes.Insert(nCM515Index + 1, can2Node_CM515_64X);

                                    // The product ID is read from the configuration's controller
                                    // data, not from the node.
                                    if (hardwareConfig.CData.ProductID == "P42") // The JC-664-G0 receives a third managed CAN-Master.
                                    {
                                        HardwareNode can3Node_CM515_64X = new HardwareNode { ID = "M550", Name = "CAN-3" };
                                        can3Node_CM515_64X.CANopenMasterConfig.HasValues = true;
                                        hardwareNode.ArrChildNodes.Insert(nCM515Index + 2, can3Node_CM515_64X);
                                    }
                                }
                            }
                        }
                        else if (hardwareNode.ID == "C31")
                        {
                            // C31 is handled only when no M540 child exists. CAN-1 and CAN-2 are
                            // then appended at the end.
                            if (nCM515Index == -1) // Not existing in hardwarefiles anywhere!
                            {
                                HardwareNode can1Node_CM515_JC040F = new HardwareNode { ID = "M548", Name = "CAN-1" };
                                can1Node_CM515_JC040F.CANopenMasterConfig.HasValues = true;
                                hardwareNode.ArrChildNodes.Add(can1Node_CM515_JC040F);

                                HardwareNode can2Node_CM515_JC040F = new HardwareNode { ID = "M549", Name = "CAN-2" };
                                can2Node_CM515_JC040F.CANopenMasterConfig.HasValues = true;
                                hardwareNode.ArrChildNodes.Add(can2Node_CM515_JC040F);
                            }
                        }
                    }
                }

                // Fall Version Nr 1.28: Der CPU-Knoten wird entfernt. Die Verweise der geöffneten Fenster
                //                      in der Arbeitsbereichsdatei (.wsx) werden an die neuen Knotenindizes angepasst.
                if (nVersion <= 28)
                {
                    // Searched across all top-level nodes of the configuration. Only the first
                    // child named "CPU" is removed, and its parent is recorded.
                    int nCpuIndex = -1;
                    HardwareNode cpuParentNode = null;
                    foreach (HardwareNode hardwareNode in hardwareConfig.ArrHardwareNodes)
                    {
                        for (int i = 0; i < hardwareNode.ArrChildNodes.Count; ++i)
                        {
                            // The match is on the child's name, not its ID.
                            if (hardwareNode.ArrChildNodes[i].Name == "CPU")
                            {
                                nCpuIndex = i;
                                cpuParentNode = hardwareNode;
                                break;
                            }
                        }
                        // Leaves the outer loop right after the removal, so later top-level nodes
                        // are not searched.
                        if (nCpuIndex > -1)
                        {
                            hardwareNode.ArrChildNodes.RemoveAt(nCpuIndex);
                            break;
                        }
                    }

                    if (nCpuIndex > -1)
                    {
                        bool bHasSystembus = false;
                        if (cpuParentNode != null)
                        {
                            bHasSystembus = cpuParentNode.ID == "C66" || cpuParentNode.ID == "C24" || cpuParentNode.ID == "C25" || cpuParentNode.ID == "C27" ||
                                            cpuParentNode.ID == "C35" || cpuParentNode.ID == "C63" || cpuParentNode.ID == "C64";
                        }

                        // Without a project path the workspace file is not touched, though the CPU
                        // node is already removed.
                        string projectPath = GetProjectPath(hardwareTree.ProjectName);
                        if (!string.IsNullOrEmpty(projectPath))
                        {
                            // The workspace file is first looked for as "<path><project>.wsx",
                            // then through GetParentWsxFile.
                            string wsxFile = projectPath + hardwareTree.ProjectName + ".wsx";
                            if (!File.Exists(wsxFile))
                            {
                                wsxFile = GetParentWsxFile(projectPath, hardwareTree.ProjectName);
                            }

                            if (File.Exists(wsxFile))
                            {
                                XmlDocument wsxDoc = new XmlDocument();
                                // With no resolver, loading the workspace file does not fetch
                                // external DTDs or entities.
                                wsxDoc.XmlResolver = null;
                                wsxDoc.Load(wsxFile);
                                bool bModified = false;
                                // Each open window saved in the workspace is one ViewFrame
                                // element. Its child elements are read with an empty default when
                                // missing.
                                XmlNodeList viewFrames = wsxDoc.SelectNodes("WORKSPACE_OPTIONS/ChildFrames/Document/ViewFrame");
                                if (viewFrames != null)
                                {
                                    foreach (XmlNode viewFrame in viewFrames)
                                    {
                                        string docPathName = XmlUtilities.GetValue<string>(viewFrame, "DocPathName", string.Empty);
                                        string hwNodeIndex = XmlUtilities.GetValue<string>(viewFrame, "HwNodeIndex", string.Empty);
                                        string project = XmlUtilities.GetValue<string>(viewFrame, "Project", string.Empty);
                                        string config = XmlUtilities.GetValue<string>(viewFrame, "Config", string.Empty);
                                        string mdiWindowID = XmlUtilities.GetValue<string>(viewFrame, "MDIWindowID", string.Empty);
                                        bool bChanged = false;

                                        // Only hardware-manager views (DocPathName starting with
                                        // "HWM:") that have an index and belong to this project
                                        // and configuration are rewritten.
                                        if (docPathName.StartsWith("HWM:") && !string.IsNullOrEmpty(hwNodeIndex) &&
                                            string.Compare(project, hardwareTree.ProjectName) == 0 && string.Compare(config, hardwareConfig.Name) == 0)
                                        {
                                            // Drops the four-character "HWM:" prefix. The rest is
                                            // compared with "<project> System\<config>", ignoring
                                            // case.
                                            string docPath = docPathName.Substring(4);
                                            string configPath = hardwareTree.ProjectName + " System\\" + hardwareConfig.Name;
                                            // The path after the configuration part must contain
                                            // the CPU's former parent name, so views of other
                                            // controllers keep their index.
                                            if (docPath.StartsWith(configPath, StringComparison.OrdinalIgnoreCase) && docPath.Substring(configPath.Length).IndexOf(cpuParentNode.Name) > -1)
                                            {
                                                // A view of the removed CPU itself is cut to the
                                                // part before the first underscore, for example
                                                // "0_3" to "0". It is pointed at the parent, and its
                                                // ModuleID is rewritten below.
                                                if (docPath.EndsWith("\\CPU"))
                                                {
                                                    int nSeparator = hwNodeIndex.IndexOf("_");
                                                    if (nSeparator > -1)
                                                    {
                                                        hwNodeIndex = hwNodeIndex.Substring(0, nSeparator);
                                                        bChanged = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // The index is a string of underscore-separated
                                                    // positions. The part after the first underscore is
                                                    // the child position, and it drops by one because
                                                    // the CPU child is gone.
                                                    int nSeparator = hwNodeIndex.IndexOf("_");
                                                    if (nSeparator > -1)
                                                    {
                                                        string subIndex = hwNodeIndex.Substring(nSeparator + 1);
                                                        int nSubSeparator = subIndex.IndexOf("_");
                                                        if (nSubSeparator > -1)
                                                        {
                                                            // With deeper levels, only the first child segment
                                                            // is rewritten. For example, "0_3_1" becomes
                                                            // "0_2_1".
                                                            int nChildIndex = Convert.ToInt32(subIndex.Substring(0, nSubSeparator)) - 1;
                                                            // With a system bus, the child position drops once
                                                            // more and "0_" is put in front. For example,
                                                            // "0_3_1" becomes "0_0_1_1". No rewrite happens if
                                                            // the position would go below zero.
                                                            if (bHasSystembus)
                                                            {
                                                                nChildIndex--;
                                                                if (nChildIndex >= 0)
                                                                {
                                                                    hwNodeIndex = hwNodeIndex.Substring(0, nSeparator + 1) + "0_" + nChildIndex.ToString() + subIndex.Substring(nSubSeparator);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                hwNodeIndex = hwNodeIndex.Substring(0, nSeparator + 1) + nChildIndex.ToString() + subIndex.Substring(nSubSeparator);
                                                            }
                                                            bChanged = true;
                                                        }
                                                        else
                                                        {
                                                            // Single-level case: "0_3" becomes "0_2", or "0_0_1"
                                                            // when the parent has a system bus.
                                                            int nChildIndex = Convert.ToInt32(subIndex) - 1;
                                                            if (bHasSystembus)
                                                            {
                                                                nChildIndex--;
                                                                hwNodeIndex = hwNodeIndex.Substring(0, nSeparator + 1) + "0_" + nChildIndex.ToString();
                                                            }
                                                            else
                                                            {
                                                                hwNodeIndex = hwNodeIndex.Substring(0, nSeparator + 1) + nChildIndex.ToString();
                                                            }
                                                            bChanged = true;
                                                        }
                                                    }
                                                }
                                            }

                                            // Only frames whose index changed are written back.
                                            // The HwNodeIndex element text receives the new value.
                                            if (bChanged)
                                            {
                                                foreach (XmlNode childNode in viewFrame.ChildNodes)
                                                {
                                                    if (childNode.Name == "HwNodeIndex")
                                                    {
                                                        childNode.InnerText = hwNodeIndex;
                                                        bModified = true;
                                                    }
                                                    else if (childNode.Name == "ModuleID" && mdiWindowID == "CPU" && cpuParentNode != null)
                                                    {
                                                        childNode.InnerText = cpuParentNode.ID;
                                                        bModified = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The file is saved only when at least one frame was changed.
                                if (bModified)
                                {
                                    wsxDoc.Save(wsxFile);
                                }
                            }
                        }
                    }
                }

                // Fall Version Nr 1.29 Im JC-040-F, JC-663, JC-64x und JC-67x müssen die Systembusmodule unter dem Systembus eingefügt werden.
                //                      Diese Version behebt den Konvertierungsfehlern.
                if (nVersion <= 29)
                {
                    // Runs after the CPU removal above, so the children wrapped here are those
                    // left once the CPU is gone.
                    foreach (HardwareNode hardwareNode2 in hardwareConfig.ArrHardwareNodes)
                    {
                        if (hardwareNode2.ID == "C66" || hardwareNode2.ID == "C24" || hardwareNode2.ID == "C25" || hardwareNode2.ID == "C27" ||
                            hardwareNode2.ID == "C35" || hardwareNode2.ID == "C63" || hardwareNode2.ID == "C64")
                        {
                            // The new system bus node goes in at index 0. Its own ID M339 is in
                            // the exclusion list below, so it is never moved into itself.
                            HardwareNode systembusHardwareNode = new HardwareNode { ID = "M339", Name = "JX3-Systembus" };
                            hardwareNode2.InsertNode(0, systembusHardwareNode);
                            // First pass copies every child except the five listed IDs into the
                            // bus node, keeping their order.
                            foreach (HardwareNode child in hardwareNode2.ArrChildNodes)
                            {
                                if (child.ID != "M315" && child.ID != "M318" && child.ID != "M339" && child.ID != "M546" && child.ID != "M547")
                                {
                                    systembusHardwareNode.ArrChildNodes.Add(child);
                                }
                            }
                            // Second pass removes the same children from the controller. It runs
                            // backwards so RemoveAt does not shift unvisited entries. The list
                            // cannot change inside the foreach above, which is why two passes are
                            // used.
                            for (int j = hardwareNode2.ArrChildNodes.Count - 1; j >= 0; j--)
                            {
                                HardwareNode child = hardwareNode2.ArrChildNodes[j];
                                if (child.ID != "M315" && child.ID != "M318" && child.ID != "M339" && child.ID != "M546" && child.ID != "M547")
                                {
                                    hardwareNode2.ArrChildNodes.RemoveAt(j);
                                }
                            }
                        }
                    }
                }

                // Fall Version Nr 1.34: Umrechnung des NTP-Timeouts
                if (nVersion <= 34 && hardwareConfig.CData != null)
                {
                    // The stored NTP timeout is divided by 1000, so 5000 becomes 5. It runs once
                    // for each configuration with controller data.
                    hardwareConfig.CData.NTPTimeout = hardwareConfig.CData.NTPTimeout / 1000;
                }

                // Gesammelte Achsknoten an die Hardwareknoten der Konfiguration anhängen
                foreach (HardwareNode node in collectedAxes)
                {
                    hardwareConfig.ArrHardwareNodes.Add(node);
                }

                // Alte Controller-IDs und -Namen des Hauptknotens anpassen
                if (hardwareConfig.ArrHardwareNodes.Count > 0)
                {

                    // Runs for every configuration of any older file, with no version check. Old
                    // main-node IDs and names are mapped to their current form.
                    switch (hardwareConfig.ArrHardwareNodes[0].ID)
                    {
                        case "C1":      // JC-024
                        case "C2":      // JC-024 - Version a
                        case "C3":      // JC-024 - Version b
                            hardwareConfig.ArrHardwareNodes[0].ID = "C26";
                            hardwareConfig.ArrHardwareNodes[0].Name = "JC-24x";
                            break;
                        case "C5":      // JC-645d
                        case "C6":      // JC-645b
                        case "C7":      // JC-645b - Version a
                            {
                                // C5 gets slots 2–8, C6 slots 3–8 and C7 slots 5–8. All three end
                                // up as C8, so C5 gains seven nodes and C7 four.
                                if (hardwareConfig.ArrHardwareNodes[0].ID == "C5")
                                {
                                    HardwareNode hardwareSlot2 = new HardwareNode { ID = "M121", Name = "JX6-Rack Slot2" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot2);
                                }
                                if ((hardwareConfig.ArrHardwareNodes[0].ID == "C5") || (hardwareConfig.ArrHardwareNodes[0].ID == "C6"))
                                {
                                    //Ergänze die Slots 2-4
                                    HardwareNode hardwareSlot3 = new HardwareNode { ID = "M122", Name = "JX6-Rack Slot3" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot3);
                                    HardwareNode hardwareSlot4 = new HardwareNode { ID = "M123", Name = "JX6-Rack Slot4" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot4);
                                }
                                //Ergänze die Slots 5-8
                                HardwareNode hardwareSlot5 = new HardwareNode { ID = "M124", Name = "JX6-Rack Slot5" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot5);
                                HardwareNode hardwareSlot6 = new HardwareNode { ID = "M125", Name = "JX6-Rack Slot6" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot6);
                                HardwareNode hardwareSlot7 = new HardwareNode { ID = "M126", Name = "JX6-Rack Slot7" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot7);
                                HardwareNode hardwareSlot8 = new HardwareNode { ID = "M127", Name = "JX6-Rack Slot8" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot8);

                                // ID and name are changed after the slots are added, so the checks
                                // above still see the original ID.
                                hardwareConfig.ArrHardwareNodes[0].ID = "C8";
                                hardwareConfig.ArrHardwareNodes[0].Name = "JC-647";
                                break;
                            }
                        // Both IDs only get the name "OEM", in the node and in the configuration's
                        // controller data if present. The ID stays.
                        case "C10":     // JC-030
                        case "C30":
                            hardwareConfig.ArrHardwareNodes[0].Name = "OEM";
                            if (hardwareConfig.CData != null)
                            {
                                hardwareConfig.CData.Name = "OEM";
                            }
                            break;
                        case "C23":     // JC-090
                            hardwareConfig.ArrHardwareNodes[0].Name = "FMC-01";
                            break;
                        case "C33":         // D203
                        case "C32":         // D203 - Version a
                            hardwareConfig.ArrHardwareNodes[0].ID = "C34";
                            hardwareConfig.ArrHardwareNodes[0].Name = "D203-CPU";
                            break;
                        case "C36":     // JC-024-STX
                        case "C37":     // JC-024-STX
                        case "C38":     // JC-024-STX
                            // The three IDs are merged into C39 with one shared name.
                            hardwareConfig.ArrHardwareNodes[0].ID = "C39";
                            hardwareConfig.ArrHardwareNodes[0].Name = "JC-24x-STX";
                            break;
                        case "C40":     // JC-645d-STX
                        case "C42":     // JC-645b-STX
                        case "C41":     // JC-645b-STX
                            {
                                // Same slot logic as the non-STX case: C40 gets slots 2–8, C41
                                // slots 3–8 and C42 slots 5–8, then all become C43.
                                if (hardwareConfig.ArrHardwareNodes[0].ID == "C40")
                                {
                                    HardwareNode hardwareSlot2 = new HardwareNode { ID = "M121", Name = "JX6-Rack Slot2" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot2);
                                }
                                if ((hardwareConfig.ArrHardwareNodes[0].ID == "C40") || (hardwareConfig.ArrHardwareNodes[0].ID == "C41"))
                                {
                                    //Ergänze die Slots 2-4
                                    HardwareNode hardwareSlot3 = new HardwareNode { ID = "M122", Name = "JX6-Rack Slot3" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot3);
                                    HardwareNode hardwareSlot4 = new HardwareNode { ID = "M123", Name = "JX6-Rack Slot4" };
                                    hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot4);
                                }
                                //Ergänze die Slots 5-8
                                HardwareNode hardwareSlot5 = new HardwareNode { ID = "M124", Name = "JX6-Rack Slot5" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot5);
                                HardwareNode hardwareSlot6 = new HardwareNode { ID = "M125", Name = "JX6-Rack Slot6" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot6);
                                HardwareNode hardwareSlot7 = new HardwareNode { ID = "M126", Name = "JX6-Rack Slot7" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot7);
                                HardwareNode hardwareSlot8 = new HardwareNode { ID = "M127", Name = "JX6-Rack Slot8" };
                                hardwareConfig.ArrHardwareNodes[0].ArrChildNodes.Add(hardwareSlot8);

                                // The ID changes last, so the slot checks above see the original
                                // ID.
                                hardwareConfig.ArrHardwareNodes[0].ID = "C43";
                                hardwareConfig.ArrHardwareNodes[0].Name = "JC-647-STX";
                                break;
                            }
                        case "C46":     // D203-STX
                        case "C45":     // D203-STX - Version a
                            hardwareConfig.ArrHardwareNodes[0].ID = "C47";
                            hardwareConfig.ArrHardwareNodes[0].Name = "D203-STX";
                            break;
                        case "C48":
                            hardwareConfig.ArrHardwareNodes[0].Name = "JV-3xx";
                            break;
                        case "C49":
                            hardwareConfig.ArrHardwareNodes[0].Name = "JCM-6xx";
                            break;
                    }

                    // Schaue nach OEM Controllern in den Subsystemen
                    for (int i = 1; i < hardwareConfig.ArrHardwareNodes.Count; ++i)
                    {
                        HardwareNode hardwareNode3 = hardwareConfig.ArrHardwareNodes[i];
                        // Top-level nodes after the first are only checked for the OEM IDs. Their
                        // names and controller data names are set, and their IDs stay.
                        switch (hardwareNode3.ID)
                        {
                            case "C30":
                            case "C10":
                                hardwareNode3.Name = "OEM";
                                if (hardwareNode3.CData != null)
                                {
                                    hardwareNode3.CData.Name = "OEM";
                                }
                                break;
                        }
                    }
                }

            }

            // Falls Projekt konvertiert wurde, so sind die LocalID's in den Publisher- und Subscriber-Variablen in der Regel
            // falsch. Durch das Verschieben des Publisher's auf der ersten Ebene der Projektstruktur wird
            // die LocalID an die richtige LocalID geschoben. Aber nachgeschobene Modulen laden neue ID's, die durch eine
            // SetPublisherName(SubscriberName)-Methode überschrieben wurde.
            // Zuerst werden die LocalID's aller Publisher begutachtet. Falls der LocalID nicht gefunden wird, muss ein neue LocalID
            // erstellt werden, und gesetzt. Die alten LocalID's müssen in einem Directory zwischengespeichert werden.
            // Die Nutzung des PublisherIdDictionary ist nur in der 1.7er Versionen erlaubt, da der PublisherVariablen.ObjID-Wert bei den Quellenpublishern in 1.8 standardmäßig
            // nicht mehr -1 bleibt, sodass die SubscriberVariablen.ObjId nicht mehr passen! (Bug #21363)
            if (nVersion <= 7 && publisherIdDirectory.Count > 0)
            {
                // Every subscriber of every top-level node in all configurations is visited. The
                // dictionary holds entries only from files at version 7 or older.
                foreach (Subscriber subscriber in from hwConfig in hardwareTree.ArrConfigurations
                                                  from hwNode in hwConfig.ArrHardwareNodes
                                                  from sub in hwNode.SubList
                                                  select sub)
                {
                    Publisher publisher;
                    // A subscriber still carrying an old publisher ID is switched to the new
                    // generated ID. When the lookup fails, publisher is null and no variable is
                    // touched below.
                    if (publisherIdDirectory.TryGetValue(subscriber.ID, out publisher))
                    {
                        // Subscriber-ID ist aus dem Dictionary zu finden, also setze den neuen ID
                        subscriber.ID = publisher.ID;
                    }

                    // Variables are matched by position. Subscriber variable i takes the object ID
                    // of publisher variable i, but only while it is still -1 and the publisher has
                    // that many variables.
                    for (int i = 0; i < subscriber.GetVariablesCount(); ++i)
                    {
                        SubscriberVariable subscriberVariable = subscriber.GetVariableAt(i);
                        if (subscriberVariable.ObjID == -1 && publisher != null && i < publisher.GetVariablesCount())
                        {
                            subscriberVariable.ObjID = publisher.GetVariableAt(i).ObjID;
                        }
                    }
                }
            }

            if (nVersion <= 16)
            {
                // The expanded-tree state is read straight from "<path><project>.hardware" on
                // disk, not from the tree object.
                XPathDocument doc = new XPathDocument(GetProjectPath(hardwareTree.ProjectName) + hardwareTree.ProjectName + ".hardware");
                // Missing ExpandedTreeNodes element means there is nothing to restore.
                XPathNavigator nav = doc.CreateNavigator().SelectSingleNode("//HardwareTree/ExpandedTreeNodes");

                // Returning here only skips the view update, because this block is the method's
                // last step.
                if (nav == null)
                {
                    return;
                }

                List<string> listExpandedTreeNodes = new List<string>();

                // Every "Location" child contributes its text value, in document order.
                XPathNodeIterator iter1 = nav.SelectChildren("Location", string.Empty);
                while (iter1.MoveNext())
                {
                    if (iter1.Current != null)
                    {
                        listExpandedTreeNodes.Add(iter1.Current.Value);
                    }
                }

                // The view is only updated when it exists and its window handle has been created,
                // since Invoke needs a handle.
                if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
                {
                    // Control.Invoke runs the update on the view's UI thread and blocks until it
                    // has finished.
                    _hardwareManagerView.Invoke(new System.Action(() => { _hardwareManagerView.SetExpandedTreeNodes(listExpandedTreeNodes); }));
                }
            }
        }

        #endregion
    }
}
