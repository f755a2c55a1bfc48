/*
 * Reads SDO or PDO object descriptions from an XML file into lists of entities built by injected
 * factories. LoadSdo and LoadPdo both call Load, which opens the file and selects the Object nodes
 * under the SDO or PDO child of the root element. They then call GetEntities, which builds one
 * entity per Object node and fills its sub-items through GetSubItems. The two loads differ in the
 * child name and in the entity and sub-item creators they pass as delegates. Each returns false
 * with a null list when Load fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Factories;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model.Loader;

namespace FenvoDor.EtherCatJX4.Common.Model.Loader
{
    public class Jx4SdoPdoLoader : IJX4SdoPdoLoader
    {
        private readonly ISdoEntityFactory _sdoEntityFactory;
        private readonly ISdoSubItemFactory _sdoSubItemFactory;
        private readonly IPdoSubItemFactory _pdoSubItemFactory;
        private readonly IPdoEntityFactory _pdoEntityFactory;

        public Jx4SdoPdoLoader(ISdoEntityFactory sdoEntityFactory, ISdoSubItemFactory sdoSubItemFactory, IPdoEntityFactory pdoEntityFactory, IPdoSubItemFactory pdoSubItemFactory)
        {
            _sdoEntityFactory = sdoEntityFactory;
            _pdoEntityFactory = pdoEntityFactory;
            _sdoSubItemFactory = sdoSubItemFactory;
            _pdoSubItemFactory = pdoSubItemFactory;
        }

        public bool LoadSdo(string filepath, out List<ISdoEntity> objects)
        {
            // A section with no Object children still returns true, with an empty list.
            if (Load(filepath, "SDO", out var objectNodes))
            {
                Func<ISdoEntity> createSdoEntity = () => _sdoEntityFactory.Create();
                objects = GetEntities(objectNodes, createSdoEntity, CreateSdoSubItem);
                return true;
            }

            objects = null;
            return false;
        }

        public bool LoadPdo(string filepath, out List<IPdoEntity> objects)
        {
            if (Load(filepath, "PDO", out var objectNodes))
            {
                Func<IPdoEntity> createSdoEntity = () => _pdoEntityFactory.Create();
                objects = GetEntities(objectNodes, createSdoEntity, CreatePdoSubItem);
                return true;
            }

            objects = null;
            return false;
        }

        /// <summary>
        /// Returns false and leaves objectNodes null when the file doesn't exist, the SDO entity or
        /// SDO sub-item factory is null, the XML won't load, or the root element has no matching
        /// child.
        /// </summary>
        bool Load(string filepath, string rootNodeXPath, out XmlNodeList objectNodes)
        {
            objectNodes = null;

            if (!File.Exists(filepath))
            {
                return false;
            }

            if (_sdoEntityFactory is null)
            {
                return false;
            }

            if (_sdoSubItemFactory is null)
            {
                return false;
            }

            var doc = new XmlDocument();
            // Any exception from loading, such as malformed XML or a file that can't be read,
            // becomes a false return instead of reaching the caller.
            try
            {
                doc.Load(filepath);
            }
            catch (Exception)
            {
                return false;
            }

            // The path is evaluated relative to the document element, so "SDO" matches a direct
            // SDO child of the root and not the root itself.
            var rootNode = doc.DocumentElement?.SelectSingleNode(rootNodeXPath);
            // SelectNodes gives an empty, non-null list when no Object elements exist, so that
            // case passes the null check below.
            objectNodes = rootNode?.SelectNodes("Objects/Object");
            if (objectNodes is null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the XmlNode so it fits the Func&lt;XmlNode, TSubItem&gt; shape that GetEntities
        /// expects; GetSubItems sets the item's fields afterwards.
        /// </summary>
        private ISdoSubItem CreateSdoSubItem(XmlNode arg)
        {
            return _sdoSubItemFactory.Create();
        }
        private IPdoSubItem CreatePdoSubItem(XmlNode arg)
        {
            return _pdoSubItemFactory.Create();
        }

        private List<TEntity> GetEntities<TEntity, TSubItem>(XmlNodeList objectNodes,
            Func<TEntity> createEntity, Func<XmlNode, TSubItem> createSubItem)
            where TEntity : ISdoEntityBase<TSubItem>
            where TSubItem : ISdoSubItem
        {
            var newEntityList = new List<TEntity>();
            foreach (XmlNode objectNode in objectNodes)
            {
                // A null entity from the factory makes the loop skip that Object node.
                var newSdoEntity = createEntity();
                if (newSdoEntity is null)
                {
                    continue;
                }
                newSdoEntity.Index = XmlUtilities.GetValue<uint>(objectNode, "Index");
                newSdoEntity.Category = XmlUtilities.GetValue<string>(objectNode, "Category");
                // A null result here drops the entity, because the entity is added to the result
                // list only after this check.
                var subItemNodes = objectNode.SelectNodes("SubItems/SubItem");
                if (subItemNodes is null)
                {
                    continue;
                }

                var newSubItems = GetSubItems(subItemNodes, createSubItem);
                // Items are appended to the entity's existing collection, which raises that
                // collection's CollectionChanged and not a SubItems property change on the entity.
                newSubItems.ForEach(subItem => newSdoEntity.SubItems.Add(subItem));
                newEntityList.Add(newSdoEntity);
            }

            return newEntityList;
        }

        private List<T> GetSubItems<T>(XmlNodeList subItemNodes, Func<XmlNode, T> createSubItem) where T: ISdoSubItem
        {
            var newSubItems = new List<T>();
            foreach (XmlNode subItemNode in subItemNodes)
            {
                var sdoSubItem = createSubItem(subItemNode);
                sdoSubItem.SubIndex = XmlUtilities.GetValue<uint>(subItemNode, "SubIndex");
                sdoSubItem.Name = XmlUtilities.GetValue<string>(subItemNode, "Name");
                sdoSubItem.DataType = XmlUtilities.GetValue(subItemNode, "Type", string.Empty);
                // Access is lower-cased before matching, so "RW" becomes "rw" and maps to
                // ReadAndWrite.
                var accessDescriptions = XmlUtilities.GetValue(subItemNode, "Access", string.Empty).ToLower();
                sdoSubItem.AccessType = GetAccessType(accessDescriptions);
                sdoSubItem.BitLen = XmlUtilities.GetValue<uint>(subItemNode, "BitLen");
                newSubItems.Add(sdoSubItem);
            }

            return newSubItems;
        }

        /// <summary>
        /// Maps lower-case access text: "ro" gives Read, "rw" gives ReadAndWrite, and any other
        /// text, such as "wo", gives Unknown.
        /// </summary>
        private static EntityAccessType GetAccessType(string accessType)
        {
            return accessType switch
            {
                "ro" => EntityAccessType.Read,
                "rw" => EntityAccessType.ReadAndWrite,
                _ => EntityAccessType.Unknown
            };
        }
    }
}
