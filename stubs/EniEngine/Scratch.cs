namespace EcEniEngine { } namespace EcEniEngine.Xml { } namespace EcEniEngine.Xml.Ebi { } namespace EcEniEngine.Xml.Esi { } namespace EcResources { } namespace EcWin { }
