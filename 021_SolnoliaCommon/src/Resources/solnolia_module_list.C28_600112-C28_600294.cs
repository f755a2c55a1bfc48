namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C28___600112___SubGroup {
            get {
                return ResourceManager.GetString("C28___600112___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600113___MainGroup {
            get {
                return ResourceManager.GetString("C28___600113___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600113___Name {
            get {
                return ResourceManager.GetString("C28___600113___Name", resourceCulture);
            }
        }

        internal static string C28___600113___SubGroup {
            get {
                return ResourceManager.GetString("C28___600113___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600114___MainGroup {
            get {
                return ResourceManager.GetString("C28___600114___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600114___Name {
            get {
                return ResourceManager.GetString("C28___600114___Name", resourceCulture);
            }
        }

        internal static string C28___600114___SubGroup {
            get {
                return ResourceManager.GetString("C28___600114___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600115___MainGroup {
            get {
                return ResourceManager.GetString("C28___600115___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600115___Name {
            get {
                return ResourceManager.GetString("C28___600115___Name", resourceCulture);
            }
        }

        internal static string C28___600115___SubGroup {
            get {
                return ResourceManager.GetString("C28___600115___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600116___MainGroup {
            get {
                return ResourceManager.GetString("C28___600116___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600116___Name {
            get {
                return ResourceManager.GetString("C28___600116___Name", resourceCulture);
            }
        }

        internal static string C28___600116___SubGroup {
            get {
                return ResourceManager.GetString("C28___600116___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600117___MainGroup {
            get {
                return ResourceManager.GetString("C28___600117___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600117___Name {
            get {
                return ResourceManager.GetString("C28___600117___Name", resourceCulture);
            }
        }

        internal static string C28___600117___SubGroup {
            get {
                return ResourceManager.GetString("C28___600117___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600130___MainGroup {
            get {
                return ResourceManager.GetString("C28___600130___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600130___Name {
            get {
                return ResourceManager.GetString("C28___600130___Name", resourceCulture);
            }
        }

        internal static string C28___600130___SubGroup {
            get {
                return ResourceManager.GetString("C28___600130___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600131___MainGroup {
            get {
                return ResourceManager.GetString("C28___600131___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600131___Name {
            get {
                return ResourceManager.GetString("C28___600131___Name", resourceCulture);
            }
        }

        internal static string C28___600131___SubGroup {
            get {
                return ResourceManager.GetString("C28___600131___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600132___MainGroup {
            get {
                return ResourceManager.GetString("C28___600132___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600132___Name {
            get {
                return ResourceManager.GetString("C28___600132___Name", resourceCulture);
            }
        }

        internal static string C28___600132___SubGroup {
            get {
                return ResourceManager.GetString("C28___600132___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600133___MainGroup {
            get {
                return ResourceManager.GetString("C28___600133___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600133___Name {
            get {
                return ResourceManager.GetString("C28___600133___Name", resourceCulture);
            }
        }

        internal static string C28___600133___SubGroup {
            get {
                return ResourceManager.GetString("C28___600133___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600134___MainGroup {
            get {
                return ResourceManager.GetString("C28___600134___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600134___Name {
            get {
                return ResourceManager.GetString("C28___600134___Name", resourceCulture);
            }
        }

        internal static string C28___600134___SubGroup {
            get {
                return ResourceManager.GetString("C28___600134___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600135___MainGroup {
            get {
                return ResourceManager.GetString("C28___600135___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600135___Name {
            get {
                return ResourceManager.GetString("C28___600135___Name", resourceCulture);
            }
        }

        internal static string C28___600135___SubGroup {
            get {
                return ResourceManager.GetString("C28___600135___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600136___MainGroup {
            get {
                return ResourceManager.GetString("C28___600136___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600136___Name {
            get {
                return ResourceManager.GetString("C28___600136___Name", resourceCulture);
            }
        }

        internal static string C28___600136___SubGroup {
            get {
                return ResourceManager.GetString("C28___600136___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600137___MainGroup {
            get {
                return ResourceManager.GetString("C28___600137___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600137___Name {
            get {
                return ResourceManager.GetString("C28___600137___Name", resourceCulture);
            }
        }

        internal static string C28___600137___SubGroup {
            get {
                return ResourceManager.GetString("C28___600137___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600150___MainGroup {
            get {
                return ResourceManager.GetString("C28___600150___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600150___Name {
            get {
                return ResourceManager.GetString("C28___600150___Name", resourceCulture);
            }
        }

        internal static string C28___600150___SubGroup {
            get {
                return ResourceManager.GetString("C28___600150___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600151___MainGroup {
            get {
                return ResourceManager.GetString("C28___600151___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600151___Name {
            get {
                return ResourceManager.GetString("C28___600151___Name", resourceCulture);
            }
        }

        internal static string C28___600151___SubGroup {
            get {
                return ResourceManager.GetString("C28___600151___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600152___MainGroup {
            get {
                return ResourceManager.GetString("C28___600152___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600152___Name {
            get {
                return ResourceManager.GetString("C28___600152___Name", resourceCulture);
            }
        }

        internal static string C28___600152___SubGroup {
            get {
                return ResourceManager.GetString("C28___600152___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600153___MainGroup {
            get {
                return ResourceManager.GetString("C28___600153___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600153___Name {
            get {
                return ResourceManager.GetString("C28___600153___Name", resourceCulture);
            }
        }

        internal static string C28___600153___SubGroup {
            get {
                return ResourceManager.GetString("C28___600153___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600154___MainGroup {
            get {
                return ResourceManager.GetString("C28___600154___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600154___Name {
            get {
                return ResourceManager.GetString("C28___600154___Name", resourceCulture);
            }
        }

        internal static string C28___600154___SubGroup {
            get {
                return ResourceManager.GetString("C28___600154___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600155___MainGroup {
            get {
                return ResourceManager.GetString("C28___600155___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600155___Name {
            get {
                return ResourceManager.GetString("C28___600155___Name", resourceCulture);
            }
        }

        internal static string C28___600155___SubGroup {
            get {
                return ResourceManager.GetString("C28___600155___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600156___MainGroup {
            get {
                return ResourceManager.GetString("C28___600156___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600156___Name {
            get {
                return ResourceManager.GetString("C28___600156___Name", resourceCulture);
            }
        }

        internal static string C28___600156___SubGroup {
            get {
                return ResourceManager.GetString("C28___600156___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600157___MainGroup {
            get {
                return ResourceManager.GetString("C28___600157___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600157___Name {
            get {
                return ResourceManager.GetString("C28___600157___Name", resourceCulture);
            }
        }

        internal static string C28___600157___SubGroup {
            get {
                return ResourceManager.GetString("C28___600157___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600170___MainGroup {
            get {
                return ResourceManager.GetString("C28___600170___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600170___Name {
            get {
                return ResourceManager.GetString("C28___600170___Name", resourceCulture);
            }
        }

        internal static string C28___600170___SubGroup {
            get {
                return ResourceManager.GetString("C28___600170___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600171___MainGroup {
            get {
                return ResourceManager.GetString("C28___600171___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600171___Name {
            get {
                return ResourceManager.GetString("C28___600171___Name", resourceCulture);
            }
        }

        internal static string C28___600171___SubGroup {
            get {
                return ResourceManager.GetString("C28___600171___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600172___MainGroup {
            get {
                return ResourceManager.GetString("C28___600172___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600172___Name {
            get {
                return ResourceManager.GetString("C28___600172___Name", resourceCulture);
            }
        }

        internal static string C28___600172___SubGroup {
            get {
                return ResourceManager.GetString("C28___600172___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600173___MainGroup {
            get {
                return ResourceManager.GetString("C28___600173___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600173___Name {
            get {
                return ResourceManager.GetString("C28___600173___Name", resourceCulture);
            }
        }

        internal static string C28___600173___SubGroup {
            get {
                return ResourceManager.GetString("C28___600173___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600174___MainGroup {
            get {
                return ResourceManager.GetString("C28___600174___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600174___Name {
            get {
                return ResourceManager.GetString("C28___600174___Name", resourceCulture);
            }
        }

        internal static string C28___600174___SubGroup {
            get {
                return ResourceManager.GetString("C28___600174___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600175___MainGroup {
            get {
                return ResourceManager.GetString("C28___600175___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600175___Name {
            get {
                return ResourceManager.GetString("C28___600175___Name", resourceCulture);
            }
        }

        internal static string C28___600175___SubGroup {
            get {
                return ResourceManager.GetString("C28___600175___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600176___MainGroup {
            get {
                return ResourceManager.GetString("C28___600176___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600176___Name {
            get {
                return ResourceManager.GetString("C28___600176___Name", resourceCulture);
            }
        }

        internal static string C28___600176___SubGroup {
            get {
                return ResourceManager.GetString("C28___600176___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600177___MainGroup {
            get {
                return ResourceManager.GetString("C28___600177___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600177___Name {
            get {
                return ResourceManager.GetString("C28___600177___Name", resourceCulture);
            }
        }

        internal static string C28___600177___SubGroup {
            get {
                return ResourceManager.GetString("C28___600177___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600190___MainGroup {
            get {
                return ResourceManager.GetString("C28___600190___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600190___Name {
            get {
                return ResourceManager.GetString("C28___600190___Name", resourceCulture);
            }
        }

        internal static string C28___600190___SubGroup {
            get {
                return ResourceManager.GetString("C28___600190___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600191___MainGroup {
            get {
                return ResourceManager.GetString("C28___600191___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600191___Name {
            get {
                return ResourceManager.GetString("C28___600191___Name", resourceCulture);
            }
        }

        internal static string C28___600191___SubGroup {
            get {
                return ResourceManager.GetString("C28___600191___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600192___MainGroup {
            get {
                return ResourceManager.GetString("C28___600192___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600192___Name {
            get {
                return ResourceManager.GetString("C28___600192___Name", resourceCulture);
            }
        }

        internal static string C28___600192___SubGroup {
            get {
                return ResourceManager.GetString("C28___600192___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600193___MainGroup {
            get {
                return ResourceManager.GetString("C28___600193___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600193___Name {
            get {
                return ResourceManager.GetString("C28___600193___Name", resourceCulture);
            }
        }

        internal static string C28___600193___SubGroup {
            get {
                return ResourceManager.GetString("C28___600193___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600194___MainGroup {
            get {
                return ResourceManager.GetString("C28___600194___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600194___Name {
            get {
                return ResourceManager.GetString("C28___600194___Name", resourceCulture);
            }
        }

        internal static string C28___600194___SubGroup {
            get {
                return ResourceManager.GetString("C28___600194___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600195___MainGroup {
            get {
                return ResourceManager.GetString("C28___600195___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600195___Name {
            get {
                return ResourceManager.GetString("C28___600195___Name", resourceCulture);
            }
        }

        internal static string C28___600195___SubGroup {
            get {
                return ResourceManager.GetString("C28___600195___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600196___MainGroup {
            get {
                return ResourceManager.GetString("C28___600196___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600196___Name {
            get {
                return ResourceManager.GetString("C28___600196___Name", resourceCulture);
            }
        }

        internal static string C28___600196___SubGroup {
            get {
                return ResourceManager.GetString("C28___600196___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600197___MainGroup {
            get {
                return ResourceManager.GetString("C28___600197___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600197___Name {
            get {
                return ResourceManager.GetString("C28___600197___Name", resourceCulture);
            }
        }

        internal static string C28___600197___SubGroup {
            get {
                return ResourceManager.GetString("C28___600197___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600210___MainGroup {
            get {
                return ResourceManager.GetString("C28___600210___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600210___Name {
            get {
                return ResourceManager.GetString("C28___600210___Name", resourceCulture);
            }
        }

        internal static string C28___600210___SubGroup {
            get {
                return ResourceManager.GetString("C28___600210___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600211___MainGroup {
            get {
                return ResourceManager.GetString("C28___600211___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600211___Name {
            get {
                return ResourceManager.GetString("C28___600211___Name", resourceCulture);
            }
        }

        internal static string C28___600211___SubGroup {
            get {
                return ResourceManager.GetString("C28___600211___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600212___MainGroup {
            get {
                return ResourceManager.GetString("C28___600212___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600212___Name {
            get {
                return ResourceManager.GetString("C28___600212___Name", resourceCulture);
            }
        }

        internal static string C28___600212___SubGroup {
            get {
                return ResourceManager.GetString("C28___600212___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600213___MainGroup {
            get {
                return ResourceManager.GetString("C28___600213___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600213___Name {
            get {
                return ResourceManager.GetString("C28___600213___Name", resourceCulture);
            }
        }

        internal static string C28___600213___SubGroup {
            get {
                return ResourceManager.GetString("C28___600213___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600214___MainGroup {
            get {
                return ResourceManager.GetString("C28___600214___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600214___Name {
            get {
                return ResourceManager.GetString("C28___600214___Name", resourceCulture);
            }
        }

        internal static string C28___600214___SubGroup {
            get {
                return ResourceManager.GetString("C28___600214___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600215___MainGroup {
            get {
                return ResourceManager.GetString("C28___600215___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600215___Name {
            get {
                return ResourceManager.GetString("C28___600215___Name", resourceCulture);
            }
        }

        internal static string C28___600215___SubGroup {
            get {
                return ResourceManager.GetString("C28___600215___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600216___MainGroup {
            get {
                return ResourceManager.GetString("C28___600216___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600216___Name {
            get {
                return ResourceManager.GetString("C28___600216___Name", resourceCulture);
            }
        }

        internal static string C28___600216___SubGroup {
            get {
                return ResourceManager.GetString("C28___600216___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600217___MainGroup {
            get {
                return ResourceManager.GetString("C28___600217___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600217___Name {
            get {
                return ResourceManager.GetString("C28___600217___Name", resourceCulture);
            }
        }

        internal static string C28___600217___SubGroup {
            get {
                return ResourceManager.GetString("C28___600217___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600230___MainGroup {
            get {
                return ResourceManager.GetString("C28___600230___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600230___Name {
            get {
                return ResourceManager.GetString("C28___600230___Name", resourceCulture);
            }
        }

        internal static string C28___600230___SubGroup {
            get {
                return ResourceManager.GetString("C28___600230___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600231___MainGroup {
            get {
                return ResourceManager.GetString("C28___600231___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600231___Name {
            get {
                return ResourceManager.GetString("C28___600231___Name", resourceCulture);
            }
        }

        internal static string C28___600231___SubGroup {
            get {
                return ResourceManager.GetString("C28___600231___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600232___MainGroup {
            get {
                return ResourceManager.GetString("C28___600232___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600232___Name {
            get {
                return ResourceManager.GetString("C28___600232___Name", resourceCulture);
            }
        }

        internal static string C28___600232___SubGroup {
            get {
                return ResourceManager.GetString("C28___600232___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600233___MainGroup {
            get {
                return ResourceManager.GetString("C28___600233___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600233___Name {
            get {
                return ResourceManager.GetString("C28___600233___Name", resourceCulture);
            }
        }

        internal static string C28___600233___SubGroup {
            get {
                return ResourceManager.GetString("C28___600233___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600234___MainGroup {
            get {
                return ResourceManager.GetString("C28___600234___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600234___Name {
            get {
                return ResourceManager.GetString("C28___600234___Name", resourceCulture);
            }
        }

        internal static string C28___600234___SubGroup {
            get {
                return ResourceManager.GetString("C28___600234___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600235___MainGroup {
            get {
                return ResourceManager.GetString("C28___600235___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600235___Name {
            get {
                return ResourceManager.GetString("C28___600235___Name", resourceCulture);
            }
        }

        internal static string C28___600235___SubGroup {
            get {
                return ResourceManager.GetString("C28___600235___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600236___MainGroup {
            get {
                return ResourceManager.GetString("C28___600236___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600236___Name {
            get {
                return ResourceManager.GetString("C28___600236___Name", resourceCulture);
            }
        }

        internal static string C28___600236___SubGroup {
            get {
                return ResourceManager.GetString("C28___600236___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600237___MainGroup {
            get {
                return ResourceManager.GetString("C28___600237___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600237___Name {
            get {
                return ResourceManager.GetString("C28___600237___Name", resourceCulture);
            }
        }

        internal static string C28___600237___SubGroup {
            get {
                return ResourceManager.GetString("C28___600237___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600250___MainGroup {
            get {
                return ResourceManager.GetString("C28___600250___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600250___Name {
            get {
                return ResourceManager.GetString("C28___600250___Name", resourceCulture);
            }
        }

        internal static string C28___600250___SubGroup {
            get {
                return ResourceManager.GetString("C28___600250___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600251___MainGroup {
            get {
                return ResourceManager.GetString("C28___600251___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600251___Name {
            get {
                return ResourceManager.GetString("C28___600251___Name", resourceCulture);
            }
        }

        internal static string C28___600251___SubGroup {
            get {
                return ResourceManager.GetString("C28___600251___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600252___MainGroup {
            get {
                return ResourceManager.GetString("C28___600252___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600252___Name {
            get {
                return ResourceManager.GetString("C28___600252___Name", resourceCulture);
            }
        }

        internal static string C28___600252___SubGroup {
            get {
                return ResourceManager.GetString("C28___600252___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600253___MainGroup {
            get {
                return ResourceManager.GetString("C28___600253___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600253___Name {
            get {
                return ResourceManager.GetString("C28___600253___Name", resourceCulture);
            }
        }

        internal static string C28___600253___SubGroup {
            get {
                return ResourceManager.GetString("C28___600253___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600254___MainGroup {
            get {
                return ResourceManager.GetString("C28___600254___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600254___Name {
            get {
                return ResourceManager.GetString("C28___600254___Name", resourceCulture);
            }
        }

        internal static string C28___600254___SubGroup {
            get {
                return ResourceManager.GetString("C28___600254___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600255___MainGroup {
            get {
                return ResourceManager.GetString("C28___600255___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600255___Name {
            get {
                return ResourceManager.GetString("C28___600255___Name", resourceCulture);
            }
        }

        internal static string C28___600255___SubGroup {
            get {
                return ResourceManager.GetString("C28___600255___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600256___MainGroup {
            get {
                return ResourceManager.GetString("C28___600256___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600256___Name {
            get {
                return ResourceManager.GetString("C28___600256___Name", resourceCulture);
            }
        }

        internal static string C28___600256___SubGroup {
            get {
                return ResourceManager.GetString("C28___600256___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600257___MainGroup {
            get {
                return ResourceManager.GetString("C28___600257___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600257___Name {
            get {
                return ResourceManager.GetString("C28___600257___Name", resourceCulture);
            }
        }

        internal static string C28___600257___SubGroup {
            get {
                return ResourceManager.GetString("C28___600257___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600270___MainGroup {
            get {
                return ResourceManager.GetString("C28___600270___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600270___Name {
            get {
                return ResourceManager.GetString("C28___600270___Name", resourceCulture);
            }
        }

        internal static string C28___600270___SubGroup {
            get {
                return ResourceManager.GetString("C28___600270___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600271___MainGroup {
            get {
                return ResourceManager.GetString("C28___600271___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600271___Name {
            get {
                return ResourceManager.GetString("C28___600271___Name", resourceCulture);
            }
        }

        internal static string C28___600271___SubGroup {
            get {
                return ResourceManager.GetString("C28___600271___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600272___MainGroup {
            get {
                return ResourceManager.GetString("C28___600272___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600272___Name {
            get {
                return ResourceManager.GetString("C28___600272___Name", resourceCulture);
            }
        }

        internal static string C28___600272___SubGroup {
            get {
                return ResourceManager.GetString("C28___600272___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600273___MainGroup {
            get {
                return ResourceManager.GetString("C28___600273___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600273___Name {
            get {
                return ResourceManager.GetString("C28___600273___Name", resourceCulture);
            }
        }

        internal static string C28___600273___SubGroup {
            get {
                return ResourceManager.GetString("C28___600273___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600274___MainGroup {
            get {
                return ResourceManager.GetString("C28___600274___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600274___Name {
            get {
                return ResourceManager.GetString("C28___600274___Name", resourceCulture);
            }
        }

        internal static string C28___600274___SubGroup {
            get {
                return ResourceManager.GetString("C28___600274___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600275___MainGroup {
            get {
                return ResourceManager.GetString("C28___600275___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600275___Name {
            get {
                return ResourceManager.GetString("C28___600275___Name", resourceCulture);
            }
        }

        internal static string C28___600275___SubGroup {
            get {
                return ResourceManager.GetString("C28___600275___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600276___MainGroup {
            get {
                return ResourceManager.GetString("C28___600276___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600276___Name {
            get {
                return ResourceManager.GetString("C28___600276___Name", resourceCulture);
            }
        }

        internal static string C28___600276___SubGroup {
            get {
                return ResourceManager.GetString("C28___600276___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600277___MainGroup {
            get {
                return ResourceManager.GetString("C28___600277___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600277___Name {
            get {
                return ResourceManager.GetString("C28___600277___Name", resourceCulture);
            }
        }

        internal static string C28___600277___SubGroup {
            get {
                return ResourceManager.GetString("C28___600277___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600290___MainGroup {
            get {
                return ResourceManager.GetString("C28___600290___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600290___Name {
            get {
                return ResourceManager.GetString("C28___600290___Name", resourceCulture);
            }
        }

        internal static string C28___600290___SubGroup {
            get {
                return ResourceManager.GetString("C28___600290___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600291___MainGroup {
            get {
                return ResourceManager.GetString("C28___600291___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600291___Name {
            get {
                return ResourceManager.GetString("C28___600291___Name", resourceCulture);
            }
        }

        internal static string C28___600291___SubGroup {
            get {
                return ResourceManager.GetString("C28___600291___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600292___MainGroup {
            get {
                return ResourceManager.GetString("C28___600292___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600292___Name {
            get {
                return ResourceManager.GetString("C28___600292___Name", resourceCulture);
            }
        }

        internal static string C28___600292___SubGroup {
            get {
                return ResourceManager.GetString("C28___600292___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600293___MainGroup {
            get {
                return ResourceManager.GetString("C28___600293___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600293___Name {
            get {
                return ResourceManager.GetString("C28___600293___Name", resourceCulture);
            }
        }

        internal static string C28___600293___SubGroup {
            get {
                return ResourceManager.GetString("C28___600293___SubGroup", resourceCulture);
            }
        }

        internal static string C28___600294___MainGroup {
            get {
                return ResourceManager.GetString("C28___600294___MainGroup", resourceCulture);
            }
        }

        internal static string C28___600294___Name {
            get {
                return ResourceManager.GetString("C28___600294___Name", resourceCulture);
            }
        }
    }
}
