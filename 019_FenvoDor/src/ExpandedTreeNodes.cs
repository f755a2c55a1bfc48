/*
 * Holds a settable list of strings, created empty in the constructor so it starts out non-null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace FenvoDor
{
    public class ExpandedTreeNodes
    {



        public ExpandedTreeNodes()
        {
            ListExpandedTreeNodes = new List<string>();
        }

        public List<string> ListExpandedTreeNodes { get; set; }

    }
}
