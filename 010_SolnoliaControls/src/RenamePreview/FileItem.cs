/*
 * Holds one node of a tree of named items with an optional icon. Files holds the child nodes, and
 * LineFormat builds a display string from a line number and a scope.
 */
using System;
using System.Collections.ObjectModel;

#nullable enable annotations

namespace Solnolia.Controls.RenamePreview
{
    // simple file item
    public class FileItem
    {
        public Uri? Icon { get; set; }
        public string? Name { get; set; }

        public ObservableCollection<FileItem> Files { get; set; }


        public int Line { get; set; }
        public string LineFormat
        {
            get
            {
                if (Line != 0)
                {
                    if (!String.IsNullOrEmpty(Scope))
                        return $"({Line}) {Scope}";

                    return $"({Line})";
                }
                return String.Empty;
            }
        }

        public string? Scope { get; set; }

        public FileItem()
        {
            Files = new ObservableCollection<FileItem>();
        }

    }

}
