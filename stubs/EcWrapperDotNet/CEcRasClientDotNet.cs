// Stand-in of the EtherCAT master .NET wrapper's RAS client class (CEcRasClientDotNet), with the
// members part 005 calls. Talks over CEcWrapper's TCP link to a master such as SimulatedMaster.
namespace EcWrapperDotNet
{
    public class CEcRasClientDotNet : CEcWrapperDotNet
    {
        private bool _registered;

        /// <summary>Opens the RAS client and the master connection described by param.</summary>
        public ECError DoOpen(DN_EC_T_INIT_PARMS_RAS_CLIENT param, bool bStartTimingTask) => InitInstance(param, bStartTimingTask);

        public ECError RegisterClient(out DN_EC_T_REGISTERRESULTS results)
        {
            results = new DN_EC_T_REGISTERRESULTS { dwClntId = m_dwMasterInstanceId };
            _registered = m_tRunMode == EcRunMode.RasClient;
            return _registered ? ECError.EC_NOERROR : ECError.EC_E_INVALIDSTATE;
        }

        public ECError UnregisterClient()
        {
            bool was = _registered;
            _registered = false;
            return was ? ECError.EC_NOERROR : ECError.EC_E_INVALIDSTATE;
        }

        public ECError Close() => m_tRunMode == EcRunMode.None ? ECError.EC_NOERROR : DeinitInstance();
    }
}
