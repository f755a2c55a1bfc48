using RASClient.Contracts;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.EthercatRasClient.Factories;
using System.Net;

namespace RASClient.Impl.EthercatRasClient.Factories
{
    /// <summary>
    /// Фабрика для создания класса - параметры для подключения к серверу RAS
    /// </summary>
    public class EthercatRasConnectParamFactory: IEthercatRasConnectParamFactory
    {
        /// <summary>
        /// Создание экземпляра класса - параметры для подключения к серверу RAS
        /// </summary>
        /// <param name="ipAddress">IP-адрес сервера RAS</param>
        /// <param name="timeout">Таймаут подключения к серверу RAS(в мс)</param>
        /// <returns>Параметры для подключения к серверу RAS</returns>
        public IEthercatRasConnectParam Create(IPAddress ipAddress, uint timeout)
            => Create(ipAddress, Constants.PortRasMaster, timeout);

        /// <summary>
        /// Создание экземпляра класса - параметры для подключения к серверу RAS
        /// </summary>
        /// <param name="ipAddress">IP-адрес сервера RAS</param>
        ///  <param name="port">Порт сервера RAS. Порт = Constants.PortRasMaster - для подключения в качестве Master-а, иначе в качестве Slave-а</param>
        /// <param name="timeout">Таймаут подключения к серверу RAS(в мс)</param>
        /// <returns>Параметры для подключения к серверу RAS</returns>
        public IEthercatRasConnectParam Create(IPAddress ipAddress, ushort port, uint timeout)
            => new EthercatRasConnectParam(ipAddress, port, timeout);

    }
}
