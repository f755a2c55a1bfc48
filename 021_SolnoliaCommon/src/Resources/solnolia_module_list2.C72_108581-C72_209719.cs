namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C72___108581___MainGroup {
            get {
                return ResourceManager.GetString("C72___108581___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___108581___Name {
            get {
                return ResourceManager.GetString("C72___108581___Name", resourceCulture);
            }
        }
        
        internal static string C72___108581___SubGroup {
            get {
                return ResourceManager.GetString("C72___108581___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___108582___MainGroup {
            get {
                return ResourceManager.GetString("C72___108582___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___108582___Name {
            get {
                return ResourceManager.GetString("C72___108582___Name", resourceCulture);
            }
        }
        
        internal static string C72___108582___SubGroup {
            get {
                return ResourceManager.GetString("C72___108582___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___109000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000____0___Name {
            get {
                return ResourceManager.GetString("C72___109000____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___109000____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___109000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000____1___Name {
            get {
                return ResourceManager.GetString("C72___109000____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___109000____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___109000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000___Description {
            get {
                return ResourceManager.GetString("C72___109000___Description", resourceCulture);
            }
        }
        
        internal static string C72___109000___MainGroup {
            get {
                return ResourceManager.GetString("C72___109000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109000___Name {
            get {
                return ResourceManager.GetString("C72___109000___Name", resourceCulture);
            }
        }
        
        internal static string C72___109000___SubGroup {
            get {
                return ResourceManager.GetString("C72___109000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109001___Description {
            get {
                return ResourceManager.GetString("C72___109001___Description", resourceCulture);
            }
        }
        
        internal static string C72___109001___MainGroup {
            get {
                return ResourceManager.GetString("C72___109001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109001___Name {
            get {
                return ResourceManager.GetString("C72___109001___Name", resourceCulture);
            }
        }
        
        internal static string C72___109001___SubGroup {
            get {
                return ResourceManager.GetString("C72___109001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109002___Description {
            get {
                return ResourceManager.GetString("C72___109002___Description", resourceCulture);
            }
        }
        
        internal static string C72___109002___MainGroup {
            get {
                return ResourceManager.GetString("C72___109002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109002___Name {
            get {
                return ResourceManager.GetString("C72___109002___Name", resourceCulture);
            }
        }
        
        internal static string C72___109002___SubGroup {
            get {
                return ResourceManager.GetString("C72___109002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109003___MainGroup {
            get {
                return ResourceManager.GetString("C72___109003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109003___Name {
            get {
                return ResourceManager.GetString("C72___109003___Name", resourceCulture);
            }
        }
        
        internal static string C72___109003___SubGroup {
            get {
                return ResourceManager.GetString("C72___109003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109004___MainGroup {
            get {
                return ResourceManager.GetString("C72___109004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109004___Name {
            get {
                return ResourceManager.GetString("C72___109004___Name", resourceCulture);
            }
        }
        
        internal static string C72___109004___SubGroup {
            get {
                return ResourceManager.GetString("C72___109004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109005___MainGroup {
            get {
                return ResourceManager.GetString("C72___109005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109005___Name {
            get {
                return ResourceManager.GetString("C72___109005___Name", resourceCulture);
            }
        }
        
        internal static string C72___109005___SubGroup {
            get {
                return ResourceManager.GetString("C72___109005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109010_____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___109010_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109010_____1___Name {
            get {
                return ResourceManager.GetString("C72___109010_____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___109010_____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___109010_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___109010___MainGroup {
            get {
                return ResourceManager.GetString("C72___109010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___109010___Name {
            get {
                return ResourceManager.GetString("C72___109010___Name", resourceCulture);
            }
        }
        
        internal static string C72___109010___SubGroup {
            get {
                return ResourceManager.GetString("C72___109010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___190000___MainGroup {
            get {
                return ResourceManager.GetString("C72___190000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___190000___Name {
            get {
                return ResourceManager.GetString("C72___190000___Name", resourceCulture);
            }
        }
        
        internal static string C72___190000___SubGroup {
            get {
                return ResourceManager.GetString("C72___190000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___190001___MainGroup {
            get {
                return ResourceManager.GetString("C72___190001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___190001___Name {
            get {
                return ResourceManager.GetString("C72___190001___Name", resourceCulture);
            }
        }
        
        internal static string C72___190001___SubGroup {
            get {
                return ResourceManager.GetString("C72___190001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___190002___MainGroup {
            get {
                return ResourceManager.GetString("C72___190002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___190002___Name {
            get {
                return ResourceManager.GetString("C72___190002___Name", resourceCulture);
            }
        }
        
        internal static string C72___190002___SubGroup {
            get {
                return ResourceManager.GetString("C72___190002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___190003___MainGroup {
            get {
                return ResourceManager.GetString("C72___190003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___190003___Name {
            get {
                return ResourceManager.GetString("C72___190003___Name", resourceCulture);
            }
        }
        
        internal static string C72___190003___SubGroup {
            get {
                return ResourceManager.GetString("C72___190003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200000___Description {
            get {
                return ResourceManager.GetString("C72___200000___Description", resourceCulture);
            }
        }
        
        internal static string C72___200000___MainGroup {
            get {
                return ResourceManager.GetString("C72___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200000___Name {
            get {
                return ResourceManager.GetString("C72___200000___Name", resourceCulture);
            }
        }
        
        internal static string C72___200000___SubGroup {
            get {
                return ResourceManager.GetString("C72___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____0___Name {
            get {
                return ResourceManager.GetString("C72___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____1___Name {
            get {
                return ResourceManager.GetString("C72___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____10___Name {
            get {
                return ResourceManager.GetString("C72___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____11___Name {
            get {
                return ResourceManager.GetString("C72___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____12___Name {
            get {
                return ResourceManager.GetString("C72___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____13___Name {
            get {
                return ResourceManager.GetString("C72___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____14___Name {
            get {
                return ResourceManager.GetString("C72___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____15___Name {
            get {
                return ResourceManager.GetString("C72___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____16___Name {
            get {
                return ResourceManager.GetString("C72___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____2___Name {
            get {
                return ResourceManager.GetString("C72___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____24___Name {
            get {
                return ResourceManager.GetString("C72___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____25___Name {
            get {
                return ResourceManager.GetString("C72___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____3___Name {
            get {
                return ResourceManager.GetString("C72___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____31___Name {
            get {
                return ResourceManager.GetString("C72___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____4___Name {
            get {
                return ResourceManager.GetString("C72___200008____4___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____5___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____5___Name {
            get {
                return ResourceManager.GetString("C72___200008____5___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____5___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____6___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____6___Name {
            get {
                return ResourceManager.GetString("C72___200008____6___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____6___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____7___Name {
            get {
                return ResourceManager.GetString("C72___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____8___Name {
            get {
                return ResourceManager.GetString("C72___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008____9___Name {
            get {
                return ResourceManager.GetString("C72___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008___MainGroup {
            get {
                return ResourceManager.GetString("C72___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200008___Name {
            get {
                return ResourceManager.GetString("C72___200008___Name", resourceCulture);
            }
        }
        
        internal static string C72___200008___SubGroup {
            get {
                return ResourceManager.GetString("C72___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C72___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200009____3___Name {
            get {
                return ResourceManager.GetString("C72___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C72___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C72___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200009___MainGroup {
            get {
                return ResourceManager.GetString("C72___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200009___Name {
            get {
                return ResourceManager.GetString("C72___200009___Name", resourceCulture);
            }
        }
        
        internal static string C72___200009___SubGroup {
            get {
                return ResourceManager.GetString("C72___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200010____1___Name {
            get {
                return ResourceManager.GetString("C72___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200010___MainGroup {
            get {
                return ResourceManager.GetString("C72___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200010___Name {
            get {
                return ResourceManager.GetString("C72___200010___Name", resourceCulture);
            }
        }
        
        internal static string C72___200010___SubGroup {
            get {
                return ResourceManager.GetString("C72___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200168___Description {
            get {
                return ResourceManager.GetString("C72___200168___Description", resourceCulture);
            }
        }
        
        internal static string C72___200168___MainGroup {
            get {
                return ResourceManager.GetString("C72___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200168___Name {
            get {
                return ResourceManager.GetString("C72___200168___Name", resourceCulture);
            }
        }
        
        internal static string C72___200168___SubGroup {
            get {
                return ResourceManager.GetString("C72___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___200169___Description {
            get {
                return ResourceManager.GetString("C72___200169___Description", resourceCulture);
            }
        }
        
        internal static string C72___200169___MainGroup {
            get {
                return ResourceManager.GetString("C72___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___200169___Name {
            get {
                return ResourceManager.GetString("C72___200169___Name", resourceCulture);
            }
        }
        
        internal static string C72___200169___SubGroup {
            get {
                return ResourceManager.GetString("C72___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___201000___MainGroup {
            get {
                return ResourceManager.GetString("C72___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201000___Name {
            get {
                return ResourceManager.GetString("C72___201000___Name", resourceCulture);
            }
        }
        
        internal static string C72___201001___MainGroup {
            get {
                return ResourceManager.GetString("C72___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201001___Name {
            get {
                return ResourceManager.GetString("C72___201001___Name", resourceCulture);
            }
        }
        
        internal static string C72___201002___MainGroup {
            get {
                return ResourceManager.GetString("C72___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201002___Name {
            get {
                return ResourceManager.GetString("C72___201002___Name", resourceCulture);
            }
        }
        
        internal static string C72___201003___Description {
            get {
                return ResourceManager.GetString("C72___201003___Description", resourceCulture);
            }
        }
        
        internal static string C72___201003___MainGroup {
            get {
                return ResourceManager.GetString("C72___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201003___Name {
            get {
                return ResourceManager.GetString("C72___201003___Name", resourceCulture);
            }
        }
        
        internal static string C72___201004___MainGroup {
            get {
                return ResourceManager.GetString("C72___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201004___Name {
            get {
                return ResourceManager.GetString("C72___201004___Name", resourceCulture);
            }
        }
        
        internal static string C72___201005___MainGroup {
            get {
                return ResourceManager.GetString("C72___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___201005___Name {
            get {
                return ResourceManager.GetString("C72___201005___Name", resourceCulture);
            }
        }
        
        internal static string C72___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209700_____0___Name {
            get {
                return ResourceManager.GetString("C72___209700_____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___209700_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C72___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209700_____213___Name {
            get {
                return ResourceManager.GetString("C72___209700_____213___Name", resourceCulture);
            }
        }
        
        internal static string C72___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C72___209700_____213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209700___MainGroup {
            get {
                return ResourceManager.GetString("C72___209700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209700___Name {
            get {
                return ResourceManager.GetString("C72___209700___Name", resourceCulture);
            }
        }
        
        internal static string C72___209700___SubGroup {
            get {
                return ResourceManager.GetString("C72___209700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209701___MainGroup {
            get {
                return ResourceManager.GetString("C72___209701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209701___Name {
            get {
                return ResourceManager.GetString("C72___209701___Name", resourceCulture);
            }
        }
        
        internal static string C72___209701___SubGroup {
            get {
                return ResourceManager.GetString("C72___209701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209702___MainGroup {
            get {
                return ResourceManager.GetString("C72___209702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209702___Name {
            get {
                return ResourceManager.GetString("C72___209702___Name", resourceCulture);
            }
        }
        
        internal static string C72___209702___SubGroup {
            get {
                return ResourceManager.GetString("C72___209702___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209703___MainGroup {
            get {
                return ResourceManager.GetString("C72___209703___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209703___Name {
            get {
                return ResourceManager.GetString("C72___209703___Name", resourceCulture);
            }
        }
        
        internal static string C72___209703___SubGroup {
            get {
                return ResourceManager.GetString("C72___209703___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209704___MainGroup {
            get {
                return ResourceManager.GetString("C72___209704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209704___Name {
            get {
                return ResourceManager.GetString("C72___209704___Name", resourceCulture);
            }
        }
        
        internal static string C72___209704___SubGroup {
            get {
                return ResourceManager.GetString("C72___209704___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209705___MainGroup {
            get {
                return ResourceManager.GetString("C72___209705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209705___Name {
            get {
                return ResourceManager.GetString("C72___209705___Name", resourceCulture);
            }
        }
        
        internal static string C72___209705___SubGroup {
            get {
                return ResourceManager.GetString("C72___209705___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209706___MainGroup {
            get {
                return ResourceManager.GetString("C72___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209706___Name {
            get {
                return ResourceManager.GetString("C72___209706___Name", resourceCulture);
            }
        }
        
        internal static string C72___209706___SubGroup {
            get {
                return ResourceManager.GetString("C72___209706___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209707___MainGroup {
            get {
                return ResourceManager.GetString("C72___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209707___Name {
            get {
                return ResourceManager.GetString("C72___209707___Name", resourceCulture);
            }
        }
        
        internal static string C72___209707___SubGroup {
            get {
                return ResourceManager.GetString("C72___209707___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209708___MainGroup {
            get {
                return ResourceManager.GetString("C72___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209708___Name {
            get {
                return ResourceManager.GetString("C72___209708___Name", resourceCulture);
            }
        }
        
        internal static string C72___209708___SubGroup {
            get {
                return ResourceManager.GetString("C72___209708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209709___MainGroup {
            get {
                return ResourceManager.GetString("C72___209709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209709___Name {
            get {
                return ResourceManager.GetString("C72___209709___Name", resourceCulture);
            }
        }
        
        internal static string C72___209709___SubGroup {
            get {
                return ResourceManager.GetString("C72___209709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209710___MainGroup {
            get {
                return ResourceManager.GetString("C72___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209710___Name {
            get {
                return ResourceManager.GetString("C72___209710___Name", resourceCulture);
            }
        }
        
        internal static string C72___209710___SubGroup {
            get {
                return ResourceManager.GetString("C72___209710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209711___MainGroup {
            get {
                return ResourceManager.GetString("C72___209711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209711___Name {
            get {
                return ResourceManager.GetString("C72___209711___Name", resourceCulture);
            }
        }
        
        internal static string C72___209711___SubGroup {
            get {
                return ResourceManager.GetString("C72___209711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209712___MainGroup {
            get {
                return ResourceManager.GetString("C72___209712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209712___Name {
            get {
                return ResourceManager.GetString("C72___209712___Name", resourceCulture);
            }
        }
        
        internal static string C72___209712___SubGroup {
            get {
                return ResourceManager.GetString("C72___209712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209713___MainGroup {
            get {
                return ResourceManager.GetString("C72___209713___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209713___Name {
            get {
                return ResourceManager.GetString("C72___209713___Name", resourceCulture);
            }
        }
        
        internal static string C72___209713___SubGroup {
            get {
                return ResourceManager.GetString("C72___209713___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209714___MainGroup {
            get {
                return ResourceManager.GetString("C72___209714___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209714___Name {
            get {
                return ResourceManager.GetString("C72___209714___Name", resourceCulture);
            }
        }
        
        internal static string C72___209714___SubGroup {
            get {
                return ResourceManager.GetString("C72___209714___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209715___MainGroup {
            get {
                return ResourceManager.GetString("C72___209715___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209715___Name {
            get {
                return ResourceManager.GetString("C72___209715___Name", resourceCulture);
            }
        }
        
        internal static string C72___209715___SubGroup {
            get {
                return ResourceManager.GetString("C72___209715___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209716___MainGroup {
            get {
                return ResourceManager.GetString("C72___209716___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209716___Name {
            get {
                return ResourceManager.GetString("C72___209716___Name", resourceCulture);
            }
        }
        
        internal static string C72___209716___SubGroup {
            get {
                return ResourceManager.GetString("C72___209716___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209717___MainGroup {
            get {
                return ResourceManager.GetString("C72___209717___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209717___Name {
            get {
                return ResourceManager.GetString("C72___209717___Name", resourceCulture);
            }
        }
        
        internal static string C72___209717___SubGroup {
            get {
                return ResourceManager.GetString("C72___209717___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209718___MainGroup {
            get {
                return ResourceManager.GetString("C72___209718___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209718___Name {
            get {
                return ResourceManager.GetString("C72___209718___Name", resourceCulture);
            }
        }
        
        internal static string C72___209718___SubGroup {
            get {
                return ResourceManager.GetString("C72___209718___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___209719___MainGroup {
            get {
                return ResourceManager.GetString("C72___209719___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___209719___Name {
            get {
                return ResourceManager.GetString("C72___209719___Name", resourceCulture);
            }
        }
        
        internal static string C72___209719___SubGroup {
            get {
                return ResourceManager.GetString("C72___209719___SubGroup", resourceCulture);
            }
        }
    }
}
