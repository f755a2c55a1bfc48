/*
 * Read-write COM property bag for one controller: type, name, product, version, connection
 * channels with their parameters, byte order, NTP time sync and remote maintenance. Every member
 * has a setter, so the object travels both ways. IHardwareManagerClient.CreateControllerData and
 * GetMainController hand one out, and SetController, ChangedControllerData and
 * CreateNewHardwareConfig take one back in.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IControllerData.
	/// </summary>
	[Guid("25FEA083-1BAC-4b0a-8B64-C0889872F5EB"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IControllerData
	{
		int		CtrlType				{get; set;}
		string	Name					{get; set;}

		ControllerComboboxEntry[] ArrControllerEntries	{get; set;}
		string	ProductID				{get; set;}
		string	ProductName				{get; set;}
		bool	AxisGroups				{get; set;}

		string	Version					{get; set;}

		bool	IsBusNode				{get; set;}
		bool	Autorun					{get; set;}
		bool	OnlineVersionDetection	{get; set;}
		bool	Autoflash				{get; set;}
		bool	CanAutoflash			{get; set;}

		/// <summary>
		/// Most channel flags come in pairs such as Serial/CanSerial. Nothing here ties the two
		/// together, so Serial can be set true while CanSerial is false.
		/// </summary>
		bool	Serial					{get; set;}
		bool	CanSerial				{get; set;}
		bool	Ethernet				{get; set;}
		bool	CanEthernet				{get; set;}
		bool	Jetway					{get; set;}
		bool	CanJetway				{get; set;}
		bool	PCPPLC					{get; set;}
		bool	CanPCPPLC				{get; set;}
		bool	CAN						{get; set;}
		bool	CanCAN					{get; set;}
		bool	TryTCP					{get; set;}
		bool	CanTCP					{get; set;}
		bool	OldProtocol				{get; set;}
		bool	CanOldProtocol			{get; set;}

		string	EthernetIPAddress		{get; set;}
		int		EthernetTimeout			{get; set;}
		string	EthernetPortnumber		{get; set;}
		/// <summary>
		/// Several settings have an Arr...Entries string array beside them. The setting is a string
		/// for port numbers but an int for baud rates, so the two kinds are not stored alike.
		/// </summary>
		string[] ArrEthernetPortnumberEntries	{get; set;}
		string	EthernetPortnumberPCOM	{get; set;}
		string[] ArrEthernetPortnumberPCOMEntries	{get; set;}
		bool	PortnumberUseDefaults	{get; set;}

		int		SerialCOMPort			{get; set;}
		int		SerialTimeout			{get; set;}
		int		SerialBaudrate			{get; set;}
		string[] ArrSerialBaudrateEntries		{get; set;}
		int		SerialBaudrateUD		{get; set;}
		string[] ArrSerialBaudrateUDEntries		{get; set;}
		string	SerialPortnumber		{get; set;}
		string[] ArrSerialPortnumberEntries		{get; set;}
		
		int		JetwayNumber			{get; set;}
		int		JetwayTimeout			{get; set;}
		int		JetwayBaudrate			{get; set;}
		string[] ArrJetwayBaudrateEntries		{get; set;}
		string	JetwayPortnumber		{get; set;}
		string[] ArrJetwayPortnumberEntries		{get; set;}

		int	 	PCPPLCNumber				{get; set;}
		int	 	PCPPLCTimeout			{get; set;}
		int	 	PCPPLCBaudrate			{get; set;}
		string[] ArrPCPPLCBaudrateEntries		{get; set;}
		string	PCPPLCPortnumber		{get; set;}
		string[] ArrPCPPLCPortnumberEntries		{get; set;}

		int		CANNodeId	{get; set;}
		int		CANHardwareId	{get; set;}
		int		CANBaudrate	{get; set;}
		string[] ArrCANBaudrateEntries	{get; set;}
		int		CANTimeout	{get; set;}
		int		CANIOPort	{get; set;}
		int		CANInterrupt	{get; set;}
		int		CANDeviceIdx	{get; set;}
		int		CANInterfaceIdx	{get; set;}

		bool	EthernetAxes			{get; set;}

		bool	BigEndian				{get; set;}

		bool	NTPSync					{get; set;}
		string	NTPServerName			{get; set;}
		int		NTPTimeout				{get; set;}
		/// <summary>
		/// The NTP time offset is split into whole hours and minutes as two separate ints, and no
		/// range is enforced at this level.
		/// </summary>
		int		NTPTimeOffsetHours		{get; set;}
		int		NTPTimeOffsetMinutes	{get; set;}
        bool    NTPAutoSyncAtControllerStart    {get; set;}

		bool	RemoteMaintenance		{get; set;}

	}
}
