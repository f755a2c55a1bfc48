/*
 * Builds a new EtherCatDiagnosisModel on every Create call and returns it as
 * IEtherCatDiagnosisModel.
 */
namespace FenvoDor.EtherCat.Diagnosis.Model.Factories
{
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model.Factories;

    public class EtherCatDiagnosisModelFactory : IEtherCatDiagnosisModelFactory
    {
        public IEtherCatDiagnosisModel Create()
        {
            return new EtherCatDiagnosisModel();
        }
    }
}
