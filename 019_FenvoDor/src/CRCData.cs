/*
 * Keeps 16-bit CRC values in two string-keyed tables: one for named aggregate values reached
 * through the CRCAllHardware and CRCAllConfigData properties, and one keyed by remote file path.
 * Reads of an absent key yield 0 and writes add or overwrite, so IsAvailable is the only way to
 * tell a stored 0 from a missing entry. The static path fields are computed once, at type
 * initialization, through HardwareConfigFiles.CreateRemotePath.
 */
using System;
using System.Collections.Generic;

namespace FenvoDor
{
////////////////////////////////////////////////////////////////////////////////
public class CRCData
{
public const String cCRCAllHardware = "CRCAllHardware";
public const String cCRCAllConfigData = "CRCAllConfigData";

public static String ToHexString(UInt16 crc)
{
	// Pads to four uppercase hex digits, so 0x1F renders as "0x001F".
	return String.Format("0x{0:X4}", crc);
}
public bool IsAvailable(String key)
{
	 return crc.ContainsKey(key);
}
private UInt16 GetCRC(String key)
{
	// A missing key reads as 0; callers who must tell that apart from a stored 0 check IsAvailable
	// first.
	if (!crc.ContainsKey(key)) return 0;
	return crc[key];
}
private void SetCRC(String key,UInt16 value)
{
	if (!crc.ContainsKey(key)) crc.Add(key,value);
	else crc[key] = value;
}
public UInt16 CRCAllHardware
{
	get { return GetCRC(cCRCAllHardware); }
	set { SetCRC(cCRCAllHardware, value); }
}
public UInt16 CRCAllConfigData
{
	get { return GetCRC(cCRCAllConfigData); }
	set { SetCRC(cCRCAllConfigData, value); }
}
public UInt16 GetFileCRC(String remotePath)
{
	if (!crcFiles.ContainsKey(remotePath)) return 0;
	return crcFiles[remotePath];
}
public void SetFileCRC(String remotePath,UInt16 crc)
{
	if (!crcFiles.ContainsKey(remotePath)) crcFiles.Add(remotePath, crc);
	else crcFiles[remotePath] = crc;
}
public IEnumerable<KeyValuePair<String,UInt16>> ItemsFileCRC
{
	get 
	{
		// Copies the entries into a new list so sorting leaves the dictionary untouched; the
		// result is a snapshot that later SetFileCRC calls do not change.
		List<KeyValuePair<string,ushort>> list = new List<KeyValuePair<string,ushort>>();
		list.AddRange(crcFiles);
		list.Sort(CompareByRemoteFileName);
		return list; 
	}
}
Dictionary<String, UInt16> crc = new Dictionary<String, UInt16>();
Dictionary<String,UInt16> crcFiles = new Dictionary<String, UInt16>();

public static Comparison<KeyValuePair<string, UInt16>> CompareByRemoteFileName = delegate(KeyValuePair<string, UInt16> f1, KeyValuePair<string, UInt16> f2)
{
	// Compares file names only, ordinally, so "/Motion/MC.ini" sorts before
	// "/SysConfig/ModConfig1.da" because 'C' precedes 'o', whatever the folders; equal names in
	// different folders compare equal.
	return String.Compare(System.IO.Path.GetFileName(f1.Key),System.IO.Path.GetFileName(f2.Key), StringComparison.Ordinal);
};


public static readonly string cCRCConfigData = HardwareConfigFiles.CreateRemotePath("/SysConfig", "ModConfig{0}.da");
public static readonly string cCRCConfigPublicationData = HardwareConfigFiles.CreateRemotePath("/SysConfig/JetSync", "Publisher{0}.pub");
public static readonly string cCRCConfigSubscriptionData = HardwareConfigFiles.CreateRemotePath("/SysConfig/JetSync", "Subscriber{0}.sub");
public static readonly string cCRCConfigEtherNetIpAdapaterData = HardwareConfigFiles.CreateRemotePath("/SysConfig/EtherNetIp", "EtherNetIpAdapter{0}.xml");
public static readonly string cCRCConfigMCData = HardwareConfigFiles.CreateRemotePath("/Motion", "MC.ini");
public static readonly string cCRCConfigMCSetupData = HardwareConfigFiles.CreateRemotePath("/Motion", "MCSetup.ini");
public static readonly string cCRCConfigConfigENI = HardwareConfigFiles.CreateRemotePath("/SysConfig/JX4", "ConfigENI.xml");

}
////////////////////////////////////////////////////////////////////////////////
}
