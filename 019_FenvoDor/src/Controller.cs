/*
 * Holds one controller's catalog entry: its identity, file name, overview position, a disabled
 * flag and four lists (JetSym indexes, JetSym names, compatible types and compatible controllers).
 * The default constructor sets marker values and empty lists. The copy constructor copies the
 * scalar values but hands over the same list objects, so a copy and its source share those lists.
 * FindJetSymName and FindJetSymIndex check for membership in the backing lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenvoDor
{
    public class Controller
    {
        /// <summary>
        /// Controller Constructor
        /// </summary>
        public Controller()
        {
            EthernetModule = false;

            _arrJetSymIndexes = new List<int>();
            _arrJetSymNames = new List<string>();
            // ModelIndex and JetSymModel both start at -1 until a caller assigns them.
            ModelIndex = -1;
            ArrCompatibleTypes = new List<string>();
            ArrCompatibleControllers = new List<string>();

            Disabled = false;

            // 9999 places a new controller behind any controller with a lower position until a
            // real position is assigned.
            Position = 9999;
            JetSymModel = -1;
        }

        public Controller(Controller sourceCont)
        {
            ID = sourceCont.ID;
            Name = sourceCont.Name;
            EthernetModule = sourceCont.EthernetModule;
            Disabled = sourceCont.Disabled;
            Position = sourceCont.Position;
            Filename = sourceCont.Filename;

            // Only references are assigned here, so adding to or removing from these lists on
            // either controller changes both.
            _arrJetSymIndexes = sourceCont.ArrJetSymIndexes;
            _arrJetSymNames = sourceCont.ArrJetSymNames;
            ModelIndex = sourceCont.ModelIndex;
            ArrCompatibleTypes = sourceCont.ArrCompatibleTypes;
            ArrCompatibleControllers = sourceCont.ArrCompatibleControllers;
            JetSymModel = sourceCont.JetSymModel;
        }

        /// <summary>
        /// ID of the controller.
        /// </summary>
        public string ID {
            get;
            set;
        }

        /// <summary>
        /// Name of the controller.
        /// </summary>
        public string Name {
            get;
            set;
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        public bool EthernetModule {
            get;
            set;
        }

        // JS_Filename of the controller.
        public string Filename {
            get;
            set;
        }

        public bool FindJetSymName(string strJetSymName)
        {
            // Uses exact, case-sensitive string equality and returns false when the list is empty.
            return _arrJetSymNames.Any(strName => strName == strJetSymName);
        }

        public bool FindJetSymIndex(int nIndex)
        {
            // Returns false when no index has been added, and duplicate entries in the list don't
            // change the result.
            return _arrJetSymIndexes.Any(nInd => nInd == nIndex);
        }

        // Array of JetSym-Indexes.
        public List<int> ArrJetSymIndexes
        {
            get { return _arrJetSymIndexes; }
            set { _arrJetSymIndexes = value; }
        }

        // Array of JetSym-Names.
        public List<string> ArrJetSymNames
        {
            get { return _arrJetSymNames; }
            set { _arrJetSymNames = value; }
        }

        // Index of Model of the controller (if defined).
        public int ModelIndex {
            get;
            set;
        }

        // Array of Compatible-Types of the controller (if defined).
        public List<string> ArrCompatibleTypes {
            get;
            set;
        }

        // Array of Compatible-Controllers of the controller (if defined).
        public  List<string> ArrCompatibleControllers {
            get;
            set;
        }

        // Disable
        public bool Disabled
        {
            get;
            set;
        }
        // Position in overview (bigger means further behind)
        public int Position
        {
            get;
            set;
        }

        public int JetSymModel
        {
            get;
            set;
        }

        #region Implementation
        private List<int> _arrJetSymIndexes;
        private List<string> _arrJetSymNames;
        #endregion Implementation
    }
}
