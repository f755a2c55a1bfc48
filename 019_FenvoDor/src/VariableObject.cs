/*
 * Models a dotted variable path as a chain of linked objects. AddParentObject builds the chain
 * outward from the innermost name, and GenerateVariableName joins the names from a node down to
 * the end of its chain, so parent "a" with child "b" gives "a.b".
 */
namespace FenvoDor
{
    public class VariableObject
    {
        public VariableObject(string strName)
        {
            Name = strName;
            int pos = Name.IndexOf('_');
            // The type declaration is the text before the first underscore: "INT_speed" gives
            // "INT", and a name without an underscore is used whole.
            TypeDecl = pos > -1 ? Name.Substring(0, pos) : Name;
            ParentObject = null;
            ChildObject = null;
        }

        public VariableObject AddParentObject(string strName)
        {
            // If a parent already exists it is returned and strName is ignored.
            return ParentObject ?? (ParentObject = new VariableObject(strName) {ChildObject = this});
        }

        public string GenerateVariableName()
        {
            string strName = Name;
            if (ChildObject != null)
            {
                strName += "." + ChildObject.GenerateVariableName();
            }
            return strName;
        }

        public string Name { get; set; }
        public string TypeDecl { get; set; }
        public VariableObject ParentObject { get; set; }
        public VariableObject ChildObject { get; set; }
    }
}
