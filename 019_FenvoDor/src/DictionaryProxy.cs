/*
 * Exposes a dictionary as a list of key/value pairs that XmlSerializer can write and read, since
 * it does not handle IDictionary directly, and turns such a list back into a Dictionary.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace FenvoDor
{
    public class DictionaryProxy<TK, TV>
    {
        public class KeyAndValue
        {
            public TK Key { get; set; }

            public TV Value { get; set; }
        }

        public DictionaryProxy(IDictionary<TK, TV> originalDict)
        {
            OriginalDict = originalDict;
        }

        public DictionaryProxy()
        {
            
        }

        [XmlIgnore]
        public IDictionary<TK, TV> OriginalDict { get; set; }

        Collection<KeyAndValue> _list = null;

        [XmlElement]
        public Collection<KeyAndValue> Kvc
        {
            get
            {
                if (_list == null)
                {
                    _list = new Collection<KeyAndValue>();
                }

                // With a source dictionary the list is rebuilt on every read, so items added to it
                // are lost; without one, the same list is returned and XmlSerializer can fill it
                // while deserializing.
                if (OriginalDict != null)
                {
                    _list.Clear();
                    foreach (KeyValuePair<TK, TV> pair in OriginalDict)
                    {
                        _list.Add(new KeyAndValue { Key = pair.Key, Value = pair.Value });
                    }
                }

                return _list;

            }
        }

        public Dictionary<TK, TV> ToDictionary()
        {
            // Enumerable.ToDictionary throws ArgumentException if the list holds duplicate keys.
            return Kvc.ToDictionary(kv => kv.Key, kv => kv.Value);
        }
    }
}
