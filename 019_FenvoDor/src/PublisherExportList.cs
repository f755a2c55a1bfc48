/*
 * Gathers the publishers of a hardware node into one list, which Publishers exposes to read or
 * replace. InitList only appends, so a second call adds the same entries again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvoDor
{

    // Serializable for Undo / Redo
    [Serializable()]
    public class PublisherExportList
    {
        #region Variable declaration
        private List<PublisherSubscriber> _listPub;
        #endregion Variable declaration

        #region Constructor

        public PublisherExportList()
        {
            _listPub = new List<PublisherSubscriber>();

        }
        #endregion

        #region Methods....

        public void InitList(HardwareNode hwRootNode)
        {
                // Keeps only entries whose IsPublisher is true, in the order the node lists them.
                foreach (PublisherSubscriber pubSub in hwRootNode.PubSub.Where(ps => ps.IsPublisher))
                {
                    _listPub.Add(pubSub);
                }
        }
        #endregion

        #region properties...

        public List<PublisherSubscriber> Publishers
        {
            get { return _listPub; }
            // Replacing the list means later InitList calls add to the assigned list.
            set { _listPub = value; }
        }
        #endregion properties
    }
}
