using RASClient.Contracts.EthercatRasClient.Wrapper;
using RASClient.Contracts.EthercatRasClient.Wrapper.Factories;

namespace RASClient.Impl.EthercatRasClient.Wrapper.Factories
{
    /// <summary>
    /// Фабрика для создания экземпляра класса обёртки для обращения к нативному проекту EcRasClient
    /// </summary>
    public class CEcRasClientDotNetWrapperFactory: ICEcRasClientDotNetWrapperFactory
    {
        /// <summary>
        /// Создание экземпляра класса обёртки для обращения к нативному проекту EcRasClient
        /// </summary>
        /// <returns>Интерфейс к методам обёртки к классу CEcRasClient нативного проекта EcRasClient</returns>
        public ICEcRasClientDotNetWrapper Create() => new CEcRasClientDotNetWrapper();

    }
}
