/*
 * Plain holder of a project name, a configuration name and three independent node flags. Every
 * property is freely settable, and nothing here checks or links the values.
 */
using System;

namespace FenvoDor
{
    public class ConfigTag
    {
        public string PrjName
        {
            get;
            set;
        }

        public string ConfigName
        {
            get;
            set;
        }

        public bool ControllerHostNode
        {
            get;
            set;
        }

        public bool EthernetNode
        {
            get;
            set;
        }

        public Boolean IsMcNode
        {
            get;
            set;
        }
    }   
}
