using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.EthercatRasClient.Factories;
using RASClient.Contracts.EthercatRasClient.Wrapper.Factories;
using RASClient.Contracts.Model.Factories;

namespace RASClient.Impl.EthercatRasClient.Factories
{
    /// <summary>
    /// Фабрика для создания экземпляра класса - клиент сервера RAS
    /// </summary>
    public class EthercatRasClientFactory: IEthercatRasClientFactory
    {
        /// <summary>
        /// Метод для создания экземпляра класса - клиент сервера RAS
        /// </summary>
        /// <param name="wrapperRasClientFactory">Фабрика представляющая методы для работы с классом
        /// обёрткой вокруг класса CEcRasClient нативного проекта обращения к внешнему по отношению к клиенту серверу RAS </param>
        /// <param name="ecatSubDeviceViewFactory">Фабрика для создания класса - представления о подчинённом устройстве по протоколу EtherCAT</param>
        /// <param name="ecatSubModuleViewFactory">Фабрика для создания класса - представления о подчинённом модуле по протоколу EtherCAT</param>
        /// <param name="ecatSubModuleViewComparerFactory">Фабрика для создания класса - сравнитель типов данных SubDeviceStateTypes</param>
        /// <param name="connectParam">Параметры для подключения к серверу RAS</param>
        /// <returns>Клиент сервера RAS</returns>
        public IEthercatRasClient Create
            (
                ICEcRasClientDotNetWrapperFactory wrapperRasClientFactory,
                IEthercatRasConnectParam connectParam,
                IECatSubDeviceViewFactory ecatSubDeviceViewFactory,
                IECatSubModuleViewFactory ecatSubModuleViewFactory,
                IECatSubModuleViewComparerFactory ecatSubModuleViewComparerFactory
            )
            => new EthercatRasClient
            (
                wrapperRasClientFactory, 
                connectParam,
                ecatSubDeviceViewFactory,
                ecatSubModuleViewFactory,
                ecatSubModuleViewComparerFactory
            );

    }
}
