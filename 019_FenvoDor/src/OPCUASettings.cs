/*
 * Builds the configuration files for an OPC UA server in memory from an OPCUAServerData object: a
 * settings ini, a roles ini, a passwd file and a group file. Each is returned as a MemoryStream of
 * UTF-8 text, with lines joined by "\n". The settings ini starts from an embedded resource picked
 * by file version, and single "key = value" lines are rewritten in place; the other three files
 * are built line by line from scratch. The class is a lazily created singleton. CreateSettingsIni
 * stores the loaded defaults in shared state that GetValue<T> reads, so GetValue<T> needs
 * CreateSettingsIni to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace FenvoDor
{
    public class OPCUASettings
    {
        /// <summary>
        /// Set once, by the first Instance access; the private constructor keeps other code from
        /// making more instances.
        /// </summary>
        private static OPCUASettings _instance;
        /// <summary>
        /// Each key constant is matched with StartsWith against the ini lines, so the first line
        /// that begins with the key is the one read or replaced.
        /// </summary>
        public const string KeyOpcuaServerApplicationName = "OPCUAServerApplicationName";
        public const string KeyOpcuaServerApplicationUri = "OPCUAServerApplicationURI";
        public const string KeyOpcuaServerCompatibilityOSVersion = "CompatibilityOSVersion";
        public const string KeyEndpoints0EndpointURL = "Endpoints/0/EndpointURL";
        public const string KeyEndpoints0BindURL = "Endpoints/0/BindURL";
        public const string KeyMinServerUpdateInterval = "MinServerUpdateInterval";
        public const string KeyMinPublishingInterval = "MinPublishingInterval";
        public const string KeyEndpoints0UserTokenPolicies = "Endpoints/0/UserTokenPolicies";
        /// <summary>
        /// Holds the defaults from the latest CreateSettingsIni call and is null until then. Each
        /// call replaces it, and the edits there go to a copy, so it always holds the unedited
        /// resource lines.
        /// </summary>
        private List<string> _defaultSettingsIni;
        public static OPCUASettings Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test stops two threads that both passed the outer test from each
                // building an instance.
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new OPCUASettings();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        ///  OPCUASettings{nOPCUASettingsFileVersion}.ini파일을 읽는다
        /// </summary>
        /// <param name="nOPCUASettingsFileVersion">OPCUASettings.ini파일 버전</param>
        /// <returns></returns>
        private static List<string> ReadSettingsIni(int nOPCUASettingsFileVersion)
        {
            List<string> defaultSettings = new List<string>();
            // For versions below 111 the name is "FenvoDor.Resources.OPCUASettings.ini"; for 112,
            // for example, it becomes "FenvoDor.Resources.OPCUASettings_112.ini".
            string name = string.Format("{0}.Resources.OPCUASettings.ini", typeof(OPCUASettings).Namespace);
            if (nOPCUASettingsFileVersion >= 111)
            {
                name = string.Format("{0}.Resources.OPCUASettings_{1:D}.ini", typeof(OPCUASettings).Namespace, nOPCUASettingsFileVersion);
            }
            // Reads the resource to the end, one entry per line, without line terminators, and
            // disposes both the reader and the stream.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            using (StreamReader reader = new StreamReader(stream))
            {
                string currentLine;
                while ((currentLine = reader.ReadLine()) != null)
                {
                    defaultSettings.Add(currentLine);
                }
            }
            return defaultSettings;
        }
        private OPCUASettings()
        {
        }
        public T GetValue<T>(string key)
        {
            // Finds the first default line starting with key. For a line such as
            // MinPublishingInterval = 100 with T as int, this yields 100.
            int index = _defaultSettingsIni.FindIndex(l => l.StartsWith(key));
            // The split is capped at two parts, so an '=' inside the value survives. Whitespace is
            // trimmed first and then surrounding double quotes, so ApplicationName = "App" returns
            // App.
            return (T)Convert.ChangeType(_defaultSettingsIni[index].Split(new[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries)[1].Trim().Trim('\"'), typeof(T));
        }

        /// <summary>
        /// Creates OPCUA setting ini file from default settings.
        /// </summary>
        /// <param name="opcuaConfig">OPCUAServerData</param>
        /// <param name="serverName">OPCUA server name</param>
        /// <param name="nOPCUASettingsFileVersion">nOPCUASetting ini 파일 버전</param>
        /// <returns>settings.ini file stream</returns>
        public System.IO.Stream CreateSettingsIni(OPCUAServerData opcuaConfig, string serverName, int nOPCUASettingsFileVersion)
        {
            // Reloaded on every call, so calling with a different version also changes what
            // GetValue<T> reads afterwards.
            _defaultSettingsIni = ReadSettingsIni(nOPCUASettingsFileVersion);
            List<string> lines = new List<string>(_defaultSettingsIni);
            // Each override is applied only when its config value is present or valid; otherwise
            // the resource line stays as it is.
            if ((opcuaConfig != null) && (!string.IsNullOrEmpty(opcuaConfig.ApplicationName)))
            {
                int index = lines.FindIndex(l => l.StartsWith(KeyOpcuaServerApplicationName));
                // The key is left-aligned in a 43-character field and the value is wrapped in
                // double quotes, matching the layout of the other padded lines.
                lines[index] = string.Format("{0,-43} = \"{1}\"", KeyOpcuaServerApplicationName, opcuaConfig.ApplicationName);
            }
            if ((opcuaConfig != null) && (!string.IsNullOrEmpty(opcuaConfig.ServerName)) && (!string.IsNullOrEmpty(opcuaConfig.ApplicationName)))
            {
                int index = lines.FindIndex(l => l.StartsWith(KeyOpcuaServerApplicationUri));
                // With ServerName "plc1" and ApplicationName "App", the URI is
                // "urn:plc1:STXOPCUAServer:App"; CreateRolesIni builds the same string for its
                // namespace table.
                string uri = "urn:" + opcuaConfig.ServerName + ":" + "STXOPCUAServer" + ":" + opcuaConfig.ApplicationName;
                lines[index] = string.Format("{0,-43} = \"{1}\"", KeyOpcuaServerApplicationUri, uri);
            }
            if ((opcuaConfig != null) && (opcuaConfig.PortNumber > 0))
            {
                int index = lines.FindIndex(l => l.StartsWith(KeyEndpoints0EndpointURL));
                lines[index] = string.Format("{0} = opc.tcp://[gethostname]:{1}", KeyEndpoints0EndpointURL, opcuaConfig.PortNumber);
                index = lines.FindIndex(l => l.StartsWith(KeyEndpoints0BindURL));
                lines[index] = string.Format("{0} = opc.tcp://[gethostname]:{1}", KeyEndpoints0BindURL, opcuaConfig.PortNumber);
            }
            // Values outside the range objects keep the resource default rather than being
            // clamped.
            if ((opcuaConfig != null) && (OPCUAServerData.MinRefreshRateRange.IsInRange(opcuaConfig.MinRefreshRate)))
            {
                int index = lines.FindIndex(l => l.StartsWith(KeyMinServerUpdateInterval));
                lines[index] = string.Format("{0,-43} = {1}", KeyMinServerUpdateInterval, opcuaConfig.MinRefreshRate);
            }
            if ((opcuaConfig != null) && (OPCUAServerData.MinTransmissionRateRange.IsInRange(opcuaConfig.MinTransmissionRate)))
            {
                int index = lines.FindIndex(l => l.StartsWith(KeyMinPublishingInterval));
                lines[index] = string.Format("{0,-43} = {1}", KeyMinPublishingInterval, opcuaConfig.MinTransmissionRate);
            }
            if (opcuaConfig != null)
            {
                if (opcuaConfig.AnonymousLogin)
                {
                    int index = lines.FindIndex(l => l.StartsWith(KeyEndpoints0UserTokenPolicies));
                    // Uses the private string helper, which trims whitespace but not quotes.
                    string lineValue = GetValue(lines[index]);
                    string newLineValue;

                    // The search ignores case. A value of UserName becomes "Anonymous, UserName",
                    // an empty value becomes "Anonymous", and a value that already names Anonymous
                    // is kept unchanged.
                    if (lineValue.IndexOf("Anonymous", StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        newLineValue = "Anonymous" + ((string.IsNullOrEmpty(lineValue)) ? string.Empty : ", " + lineValue);
                    }
                    else
                    {
                        newLineValue = lineValue;
                    }
                    lines[index] = KeyEndpoints0UserTokenPolicies + " = " + newLineValue;
                }
                else
                {
                    int index = lines.FindIndex(l => l.StartsWith(KeyEndpoints0UserTokenPolicies));
                    string lineValue = GetValue(lines[index]);

                    // Removal starts at the first case-insensitive match of Anonymous.
                    int anonymousIndex = lineValue.IndexOf("Anonymous", StringComparison.OrdinalIgnoreCase);
                    string newLineValue;
                    if (anonymousIndex != -1)
                    {
                        int length = "Anonymous".Length;
                        // Extends the cut over any spaces and commas that follow. In "Anonymous,
                        // UserName" the length grows from 9 to 11, so the result is "UserName".
                        for (; anonymousIndex + length < lineValue.Length; length++)
                        {
                            char c = lineValue[anonymousIndex + length];
                            if ((c != ' ') && (c != ','))
                            {
                                break;
                            }
                        }
                        newLineValue = lineValue.Remove(anonymousIndex, length);
                    }
                    else
                    {
                        newLineValue = lineValue;
                    }
                    lines[index] = KeyEndpoints0UserTokenPolicies + " = " + newLineValue;
                }
            }
            // No trailing newline is added after the last line.
            string data = string.Join("\n", lines);
            return new MemoryStream(_opcuaFileEncoding.GetBytes(data));
        }
        /// <summary>
        /// Creates OPCUA roles ini file from default roles.
        /// </summary>
        /// <param name="opcuaConfig">OPCUAServerData</param>
        /// <returns>role.ini file stream</returns>
        public System.IO.Stream CreateRolesIni(OPCUAServerData opcuaConfig, string serverName, int nOPCUASettingsFileVersion)
        {
            // Built from scratch, without the embedded resource. The opcuaConfig fields are read
            // directly, so a null config is not handled here as it is in CreateSettingsIni.
            List<string> lines = new List<string>();

            lines.Add("");
            lines.Add("[nstable]");
            lines.Add("");
            lines.Add("nstable/size = 2");
            lines.Add("nstable/0/url = http://opcfoundation.org/UA/");
            // The second namespace entry is written only when both names are set.
            if ((!string.IsNullOrEmpty(opcuaConfig.ServerName)) && (!string.IsNullOrEmpty(opcuaConfig.ApplicationName)))
            {
                string uri = "urn:" + opcuaConfig.ServerName + ":" + "STXOPCUAServer" + ":" + opcuaConfig.ApplicationName;
                lines.Add("nstable/1/url = " + uri);
            }
            lines.Add("");
            lines.Add("[roles]");
            lines.Add("");
            // With anonymous login there are three roles, and the Anonymous role accepts both
            // anonymous and authenticated identities; otherwise there are two. roles/size and the
            // index numbering match the blocks written in each branch.
            if (opcuaConfig.AnonymousLogin)
            {
                lines.Add("roles/size = 3");
                lines.Add("");
                lines.Add("roles/0/name = Anonymous");
                lines.Add("roles/0/nodeid = i=15644");
                lines.Add("roles/0/ignore_permissions = false");
                lines.Add("roles/0/custom_configuration = false");
                lines.Add("roles/0/identities/size = 2");
                lines.Add("roles/0/identities/0/criteria_type = ANONYMOUS");
                lines.Add("roles/0/identities/1/criteria_type = AUTHENTICATEDUSER");
                lines.Add("");
                lines.Add("roles/1/name = AuthenticatedUser");
                lines.Add("roles/1/nodeid = i=15656");
                lines.Add("roles/1/identities/size = 2");
                lines.Add("roles/1/identities/0/criteria_type = ANONYMOUS");
                lines.Add("roles/1/identities/1/criteria_type = AUTHENTICATEDUSER");
                lines.Add("");
                lines.Add("roles/2/name = SecurityAdmin");
                lines.Add("roles/2/nodeid = i=15704");
                lines.Add("roles/2/identities/size = 1");
                lines.Add("roles/2/identities/0/criteria_type = USERNAME");
                lines.Add("roles/2/identities/0/criteria = root");
            }
            else
            {
                lines.Add("roles/size = 2");
                lines.Add("");
                lines.Add("roles/0/name = AuthenticatedUser");
                lines.Add("roles/0/nodeid = i=15656");
                lines.Add("roles/0/identities/size = 1");
                lines.Add("roles/0/identities/0/criteria_type = AUTHENTICATEDUSER");
                lines.Add("");
                lines.Add("roles/1/name = SecurityAdmin");
                lines.Add("roles/1/nodeid = i=15704");
                lines.Add("roles/1/identities/size = 1");
                lines.Add("roles/1/identities/0/criteria_type = USERNAME");
                lines.Add("roles/1/identities/0/criteria = root");
            }
            string data = string.Join("\n", lines);
            return new MemoryStream(_opcuaFileEncoding.GetBytes(data));
        }
        string GetValue(string keyValue)
        {
            // Splits at the first '=' only; a line without '=' has no second part to return.
            return keyValue.Split(new char[] { '=' }, 2)[1].Trim();
        }

        /// <summary>
        /// Creates OPCUA passwd file.
        /// </summary>
        /// <param name="opcuaConfig">OPCUAServerData</param>
        /// <returns>passwd file stream</returns>
        public System.IO.Stream CreatePasswd(OPCUAServerData opcuaConfig, int nOPCUASettingsFileVersion)
        {
            List<string> lines = new List<string>();
            // Below version 114, the format has one unsalted SHA-1 line per user. From 114 up, the
            // file starts with a fixed root line, followed by a salted SHA-256 line.
            if (nOPCUASettingsFileVersion < 114)
            {
                // With anonymous login in the older format, no lines are added and the stream is
                // empty.
                if (!opcuaConfig.AnonymousLogin)
                {
                    SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                    byte[] bytes = Encoding.Default.GetBytes(opcuaConfig.UserPassword);
                    // The hash covers the password bytes alone and is written as 40 lowercase hex
                    // characters.
                    string passwordHash = BitConverter.ToString(sha1.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
                    lines.Add("1 1 " + opcuaConfig.UserName + " " + passwordHash);
                }
            }
            else
            {
                // Written verbatim as the first line of every file in the newer format.
                lines.Add("0 root             sha256 1 E1C658D4E8604472846CB2A90832ED1C 9F86858245078AB26EAC5B4EFE902EF54E15C1ABBE18194A971B26263AA43085");
                if (opcuaConfig.AnonymousLogin)
                {
                    // anonymous는 해시값을 계산을 할 수 없고, salt값은 규칙이 없음
                    lines.Add("1 anonymous        sha256 1 00000000000000000000000000000000 0000000000000000000000000000000000000000000000000000000000000000");
                }
                else
                {
                    // GetNonZeroBytes fills all 16 bytes; once hyphens are removed, this gives 32
                    // uppercase hex characters.
                    byte[] salt = new byte[16];
                    using (RNGCryptoServiceProvider randomProvicer = new RNGCryptoServiceProvider())
                    {
                        // Zero Byte를 제외한 salt값 생성
                        randomProvicer.GetNonZeroBytes(salt);
                    }
                    string saltString = BitConverter.ToString(salt).Replace("-", "");
                    // The hash input is the hex text of the salt followed by the password, not the
                    // raw salt bytes.
                    byte[] bytes = Encoding.Default.GetBytes(saltString + opcuaConfig.UserPassword);

                    SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();
                    // The digest is written as 64 uppercase hex characters, with no lowercasing as
                    // in the SHA-1 branch.
                    string passwordHash = BitConverter.ToString(sha256.ComputeHash(bytes)).Replace("-", "");

                    // 16개 보다 작을 경우 SPACE로 채움
                    string userName = opcuaConfig.UserName.Length < 16 ? opcuaConfig.UserName.PadRight(16, ' ') : opcuaConfig.UserName;
                    // For example, "operator" (8 characters) is padded with 8 spaces to fill 16
                    // columns; longer names are written as they are.
                    lines.Add("1 " + userName + " sha256 1 " + saltString + " " + passwordHash);
                }
            }
            string data = string.Join("\n", lines);
            return new MemoryStream(_opcuaFileEncoding.GetBytes(data));
        }
        /// <summary>
        ///  Creates OPCUA group file
        /// </summary>
        /// <param name="opcuaConfig"></param>
        /// <returns></returns>
        public System.IO.Stream CreateGroup(OPCUAServerData opcuaConfig)
        {
            // Each line has the form "level name group", and a user's group name is the same as
            // the user name.
            List<string> lines = new List<string>();
            // 파일의 라인수가 Integer값을 가리키고 있고 2라인 주석행을 제외한 Payload 행은 UserAccessLevel, UserName, UserGroupName
            // USerAccessLevel = 0 (Anonymouse), 1(User) 2(Administrator)
            lines.Add(string.Format("0 {0} {0}", "anonymous"));
            if (opcuaConfig.AnonymousLogin == false)    // 로그인을 사용하는 경우 1행에 anonymous, 2행에 user가 Exist
            {
                lines.Add(string.Format("1 {0} {0}", opcuaConfig.UserName));
            }
            string content = string.Join("\n", lines);
            return new MemoryStream(_opcuaFileEncoding.GetBytes(content));
        }

        /// <summary>
        /// Static readonly and set when the type is initialized, so it exists before the first
        /// Instance call can lock on it.
        /// </summary>
        private static readonly object _padlock = new object();
        /// <summary>
        /// Passing false leaves out the byte order mark, so every generated stream starts directly
        /// with its first line.
        /// </summary>
        private static readonly UTF8Encoding _opcuaFileEncoding = new System.Text.UTF8Encoding(false);


    }
}
