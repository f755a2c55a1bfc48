/*
 * Describes one variable that can be assigned to an IO port: its name, IO direction and analog or
 * digital kind. IOPortModel sets AlreadyUsed when it assigns the variable and clears it when the
 * variable is replaced.
 */
using System;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO
{
    public class VariableModel 
    {
        public string VariableName { get; private set; }

        public IOTypes IOType { get; private set; }

        public ADTypes ADType { get; private set; }

        public bool IsNeeded { get; set; }

        public string ValueType
        {
            get
            {
                // Same mapping as IOPortModel.ValueType: digital gives "int", analog gives
                // "float".
                return ADType.Equals(ADTypes.DIGITAL) ? "int" : "float";
            }
        }

        /// <summary>
        /// Is Variable already used by another assignment, so its not visible in the selectionlist of variablemodels
        /// </summary>
        public bool AlreadyUsed { get; set; }

        public VariableModel(string name, IOTypes ioType, ADTypes adType, bool isNeeded = false)
        {
            VariableName = name; 
            IOType = ioType;
            ADType = adType;
            IsNeeded = isNeeded;
        }

        public override string ToString()
        {
            // Text rendering of the object shows only the variable name.
            return VariableName;
        }
    }
}
