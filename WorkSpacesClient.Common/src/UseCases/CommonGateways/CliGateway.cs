/*
 * Turns the process's command-line arguments into a startup configuration, applying several
 * settings as it parses. ParseCliArguments walks the array once, matching each token against const
 * flag strings and static alias lists and collecting values in locals. It then parses the proxy
 * and DCV values, pushes them to the injected session settings and window manager, and checks the
 * Homerun headless rules. Finally it returns a HomerunConfig, an AuthProcessConfig, a plain
 * StartUpConfigDto, or null. Some flags write static state directly: Metric.MetricAppName, the Log
 * levels and WspAudioParameters.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    /// <summary>
    /// Holds the parse results that are not part of the returned DTO, in public properties that
    /// callers read after ParseCliArguments has run. Nothing resets these between calls, so a
    /// second parse keeps values the first one set.
    /// </summary>
    public class CliGateway
    {
        /// <summary>
        /// App name that --mandark assigns to the static Metric.MetricAppName; internal so other
        /// code in the assembly can compare against it.
        /// </summary>
        internal const string CanaryMetricAppName = "Canary";

        /// <summary>
        /// These single flags are matched with a case-insensitive culture comparison, unlike the
        /// alias lists below, which use List.Contains and so match case-sensitively.
        /// </summary>
        private const string DisableCefArgs = "--disable-cef";
        private const string ProxyTypeArgs = "--proxy-type";
        private const string ProxyServerArgs = "--proxy-server";
        private const string ProxyPortArgs = "--proxy-port";
        private const string DcvTransportTypeArgs = "--dcv-transport-type";
        private const string DcvRendererTypeArgs = "--dcv-renderer-type";
        private const string DcvDecoderTypeArgs = "--dcv-decoder-type";
        private const string DcvMicrophoneSourceArgs = "--dcv-microphone-source";
        /// <summary>
        /// Only ever set to true, by --disable-cef, and never cleared.
        /// </summary>
        public bool DisableCEF { get; private set; }
        /// <summary>
        /// Only ever set to true, by any EnableHwAccArgs alias, and never cleared.
        /// </summary>
        public bool EnableHwAcc { get; private set; }
        /// <summary>
        /// Stays null unless --proxy-type is given with a name Enum.Parse accepts; a failed parse
        /// leaves whatever value was there before.
        /// </summary>
        public ProxyType? ProxyType { get; private set; }
        /// <summary>
        /// Filled from --proxy-server only when the parsed proxy type is CustomProxy; otherwise
        /// that argument is dropped.
        /// </summary>
        public string ProxyServer { get; private set; }
        /// <summary>
        /// Like ProxyServer, taken from --proxy-port only for CustomProxy and kept as unvalidated
        /// text.
        /// </summary>
        public string ProxyPort { get; private set; }

        /// <summary>
        /// Receives the disable-popup result on every parse that gets past the null check.
        /// </summary>
        private IWindowManager _windowManager;
        /// <summary>
        /// Receives the DCV transport, renderer, decoder and microphone values parsed from the DCV
        /// flags.
        /// </summary>
        private ISessionSettings _sessionSettings;

        /// <summary>
        /// Only stores the two dependencies; nothing is read from or written to them until
        /// ParseCliArguments runs.
        /// </summary>
        public CliGateway(IWindowManager windowManager, ISessionSettings sessionSettings)
        {
            _windowManager = windowManager;
            _sessionSettings = sessionSettings;
        }

        /// <summary>
        /// Parse TC CLI arguments.
        /// Update MandarkArgs list to add new Mandark Aliases.
        /// Update LogLevelArgs list to add new Log Level Aliases.
        /// Update PasswordArgs list to add new Password Aliases.
        /// Update UsernameArgs list to add new Username Aliases.
        /// Update RegCodeArgs list to add new RegCode Aliases.
        /// Update MfaCodeArgs list to add new Mfa Code Aliases.
        /// Update LoginModeArgs list to add new LoginMode Aliases.
        /// Update CsbUrlArgs list to add new CsbUrl Aliases.
        /// Update CsbUsernameArgs list to add new CsbUsername Aliases.
        /// Update CsbPasswordArgs list to add new CsbPassword Aliases.
        /// Update CghHostArgs list to add new CghHost Aliases.
        /// Update CghHostnameArgs list to add new CghHostname Aliases.
        /// Update CghPortArgs list to add new CghPort Aliases.
        /// Update EnableHwAccArgs list to add new enable hardware acceleration Aliases.
        /// Update SkipUIArgs list to add new skip UI Aliases.
        /// Update ForceAuthblobArgs list to add new force auth blob Aliases.
        /// - Homerun mode supports native authblob authentication only. When TC runs in HOMERUN mode using cached
        /// - credentials to connect to Windows desktops and servers frequently causes servers to drop the authblob
        /// - session on the server. Use of native authblob on the server causes very high CPU usage.
        /// - This command line switch forces use of Seamless authblob.
        /// Update UseAuthenticationForSeamlessArgs list to add support to use AA technology in order to get the certificate that should be send to PCluster during authblob authentication.
        /// Update UseStreamingConduit list to add new use_streaming_conduit Aliases.
        /// Update SmartCardLogonArgs list to add new smart_card_logon_arg Aliases.
        /// Update PrivateKeyPathArgs list to add new private_key_path Aliases.
        /// Update CertificatePathArgs list to add new certificate_path Aliases.
        /// 
        /// Update WsPipeNameArgs list to add new websocket pipe name Aliases.
        /// </summary>
        public StartUpConfigDto ParseCliArguments(string[] args)
        {
            // A null array returns at once, before any property, static or injected setting is
            // touched; every other path writes at least ShouldDisablePopUp and
            // DcvMicrophoneSource.
            if (args == null)
            {
                return null;
            }

            // Credential locals start as empty strings, not null, so the returned config carries
            // "" for any value that was not supplied.
            string regCode = "";
            string username = "";
            string password = "";
            string mfa = "";
            bool shouldUpdate = false;
            // Register is the login mode unless a valid --login-mode value replaces it, and it is
            // the mode that can make the method return null.
            LoginMode loginMode = LoginMode.Register;

            // Homerun mode CLI arguments
            string homeRunCsbUrl = "http://csb-endpoint.example";
            // Homerun values start null, except the URL, port and client version, which keep their
            // defaults unless the matching flag overrides them; only a HomerunConfig receives
            // these.
            string homeRunCsbUsername = null;
            string homeRunCsbPassword = null;
            string homeRunCghHostIp = null;
            string homeRunCghHostname = null;
            // Kept as a string and passed through unchecked, whether it is this default or a
            // --cgh_port value.
            string homeRunCghHostPort = "8194";
            string homeRunClientVersion = "1.9.8.mainline.18175";
            // Authblob CLI args
            bool homeRunSkipUI = false;
            // The boolean Homerun switches take no value; their presence alone sets them to true.
            bool homeRunForceAuthblob = false;
            bool homeRunSmartCardLogon = false;
            string homeRunPrivateKeyPath = null;
            string homeRunCertificatePath = null;
            bool useAuthenticationForSeamless = false;
            bool useStreamingConduit = false;
            // End of Homerun mode CLI arguments

            //WSP specific login params
            string wsPipeName = null;
            // With wsPipeName, these go to AuthProcessConfig only when wsPipeName is non-empty,
            // except authProvider, which is copied to every returned config.
            string pipeHandle = null;
            string authUrl = null;
            string orgName = null;
            string sessionID = null;
            string authProvider = null;

            // Proxy CLI arguments
            string proxyTypeCliArgument = null;
            // Server and port are collected whatever the proxy type is, but only used later if the
            // type parses to CustomProxy.
            string proxyServerCliArgument = null;
            string proxyPortCliArgument = null;

            // WSP microphone settings passthrough
            string wspDcvTransportType = null;
            string wspDcvRendererType = null;
            string wspDcvDecoderType = null;
            string wspDcvMicrophoneSource = null;

            // Set by --switch-back-survey; on its own it is enough for a config to be returned
            // even without a registration code.
            bool switchBackSurveyRequested = false;

            // Each flag check below reads args[index] again after earlier checks may have advanced
            // index, so the value-taking flags in the first group only consume a value when one
            // follows.
            for (var index = 0; index < args.Length; index++)
            {
                if (DisableCefArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase))
                {
                    DisableCEF = true;
                }

                // The length check means a trailing --proxy-type with nothing after it is ignored
                // rather than read past the end of the array.
                if (ProxyTypeArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    proxyTypeCliArgument = args[index];
                }

                if (ProxyServerArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    proxyServerCliArgument = args[index];
                }

                if (ProxyPortArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    proxyPortCliArgument = args[index];
                }

                // Only the presence of --disable-popup matters; the flag is copied to the window
                // manager after the loop, and is false when absent.
                if (DisablePopupArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase))
                {
                    shouldUpdate = true; // moved shouldUpdate to be not in profile, but from CLI alone, akin to the 'switchBackSurveyRequested' hack
                }

                if ("--switch-back-survey".Equals(args[index], StringComparison.CurrentCultureIgnoreCase)) //NOTE: Not setting this from env in StartupManager because this specific CLI arg
                {                                                                                    // is used within the composite workflow with '--switch-back'. I can imagine a case
                                                                                                     // arising in the future that such a combination requires adding Mandark Aliases only
                                                                                                     // for such a sub-flow (e.g. just the '--mandark' should apply, but this should not).
                    switchBackSurveyRequested = true;
                    Log.Info("[CliGateway] Parsed --switch-back-survey");
                }

                // The four DCV flags store raw text here; parsing into enums and writing to the
                // session settings happen after the loop.
                if (DcvTransportTypeArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    wspDcvTransportType = args[index];
                }

                if (DcvRendererTypeArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    wspDcvRendererType = args[index];
                }

                if (DcvDecoderTypeArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    wspDcvDecoderType = args[index];
                }

                if (DcvMicrophoneSourceArgs.Equals(args[index], StringComparison.CurrentCultureIgnoreCase) && index < args.Length - 1)
                {
                    index++;
                    wspDcvMicrophoneSource = args[index];
                }

                // Matched boolean flags continue straight to the next token, skipping the
                // value-taking block; the log-level and --mandark branches fall through, but their
                // tokens match none of the value aliases, so nothing more happens.
                if (EnableHwAccArgs.Contains(args[index]))
                {
                    EnableHwAcc = true;
                    continue;
                }
                else if (LogLevelArgs.Contains(args[index]))
                {
                    // -l3 raises only the protocol log level to Debug, -l4 also switches the
                    // general log level to Verbose, and -l2 sets the protocol level to Info
                    // without touching the general level.
                    if (args[index].Equals("-l3", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Log.SetProtocolLogLevel(ProtocolLogLevel.Debug);
                    }
                    else if (args[index].Equals("-l4", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Log.SetProtocolLogLevel(ProtocolLogLevel.Debug);
                        Log.ChangeLevel(LogLevel.Verbose);
                    }
                    else
                    {
                        Log.SetProtocolLogLevel(ProtocolLogLevel.Info);
                    }
                }
                else if (MandarkArgs.Contains(args[index]))
                {
                    // Metric.MetricAppName is static, so this affects metrics for the whole
                    // process; if --metricAppName appears later in the array, it overwrites this
                    // value.
                    Metric.MetricAppName = CanaryMetricAppName;

                    Log.Info($"[CliGateway] Parsed --mandark; MetricAppName=Canary " +
                    $"(metrics Program dimension will be WorkSpacesWindowsCanary)");
                }
                else if (SkipUIArgs.Contains(args[index]))
                {
                    homeRunSkipUI = true;
                    continue;
                }
                else if (ForceAuthblobArgs.Contains(args[index]))
                {
                    homeRunForceAuthblob = true;
                    continue;
                }
                else if (SmartCardLogonArgs.Contains(args[index]))
                {
                    homeRunSmartCardLogon = true;
                    continue;
                }
                else if (UseStreamingConduit.Contains(args[index]))
                {
                    useStreamingConduit = true;
                    continue;
                }
                else if (UseAuthenticationForSeamlessArgs.Contains(args[index]))
                {
                    useAuthenticationForSeamless = true;
                    continue;
                }

                // The value-taking flags below need a following argument, so they are looked for
                // only before the last one.
                if (index < args.Length - 1)
                {
                    // Every branch here consumes the next argument as its value without checking
                    // it, so "-u --password" stores "--password" as the username.
                    if (RegCodeArgs.Contains(args[index]))
                    {
                        // With repeated flags, the last occurrence wins, because each match simply
                        // overwrites the local.
                        index++;
                        regCode = args[index];
                    }
                    else if (UsernameArgs.Contains(args[index]))
                    {
                        index++;
                        username = args[index];
                    }

                    else if (PasswordArgs.Contains(args[index]))
                    {
                        index++;
                        password = args[index];
                    }

                    else if (MfaCodeArgs.Contains(args[index]))
                    {
                        index++;
                        mfa = args[index];
                    }

                    else if (LoginModeArgs.Contains(args[index]))
                    {
                        // The next token is consumed even if it is not a valid mode, so an invalid
                        // value is skipped rather than examined as a flag.
                        ++index;

                        // TryParse here is case-sensitive and also accepts numeric text. IsDefined
                        // then rejects numbers with no named member, so "--login-mode 99" leaves
                        // the mode at Register.
                        if (Enum.TryParse(
                            args[index], out LoginMode loginModeValue)
                                && Enum.IsDefined(typeof(LoginMode), loginModeValue))
                        {
                            loginMode = loginModeValue;
                        }
                    }

                    else if (MetricAppNameArgs.Contains(args[index]))
                    {
                        index++;
                        // Any following text is accepted as the app name and written to the static
                        // Metric property immediately.
                        Metric.MetricAppName = args[index];

                        Log.Info($"[CliGateway] Parsed --metricAppName; MetricAppName={Metric.MetricAppName} " +
                        $"(metrics Program dimension will be WorkSpacesWindows{Metric.MetricAppName})");
                    }
#region "Homerun mode"
                    else if (CsbUrlArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCsbUrl = args[index];
                    }
                    else if (CsbUsernameArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCsbUsername = args[index];
                    }
                    else if (CsbPasswordArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCsbPassword = args[index];
                    }
                    else if (CghHostArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCghHostIp = args[index];
                    }
                    else if (CghHostnameArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCghHostname = args[index];
                    }
                    else if (CghPortArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCghHostPort = args[index];
                    }
                    else if (ClientVersionArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunClientVersion = args[index];
                    }
                    else if (PrivateKeyPathArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunPrivateKeyPath = args[index];
                    }
                    else if (CertificatePathArgs.Contains(args[index]))
                    {
                        index++;
                        homeRunCertificatePath = args[index];
                    }

                    else if (WspAudioBuffer.Contains(args[index]))
                    {
                        index++;
                        // Writes the static audio parameter directly as unvalidated text, and does
                        // so in any login mode, not only Homerun.
                        WspAudioParameters.AudioBufferSizeMilliSeconds = args[index];
                    }
#endregion
                    else if (WsPipeNameArgs.Contains(args[index]))
                    {
                        index++;
                        // A non-empty pipe name selects AuthProcessConfig after the loop, unless
                        // the login mode is Homerun.
                        wsPipeName = args[index];
                    }
                    else if (WsPipeHandleArgs.Contains(args[index]))
                    {
                        index++;
                        pipeHandle = args[index];
                    }
                    else if (WdAuthUrlArgs.Contains(args[index]))
                    {
                        index++;
                        authUrl = args[index];
                    }
                    else if (OrgNameArgs.Contains(args[index]))
                    {
                        index++;
                        orgName = args[index];
                    }
                    else if (SessionIdArgs.Contains(args[index]))
                    {
                        index++;
                        sessionID = args[index];
                    }
                    else if (AuthProviderArgs.Contains(args[index]))
                    {
                        index++;
                        authProvider = args[index];
                    }
                }
            }

            // Proxy handling runs only when --proxy-type had a value; the server and port alone
            // change nothing.
            if (proxyTypeCliArgument != null)
            {
                try
                {
                    // Enum.Parse with ignoreCase true accepts any letter case of a member name,
                    // but throws on an unknown or empty name; the catch logs it and leaves
                    // ProxyType as it was.
                    ProxyType = Enum.Parse<ProxyType>(proxyTypeCliArgument, true);
                }
                catch
                {
                    Log.Error($"Failed to read proxy type {proxyTypeCliArgument}");
                }

                // For example, "--proxy-type customproxy --proxy-server host --proxy-port 8080"
                // sets ProxyServer to "host" and ProxyPort to "8080".
                if (ProxyType.GetValueOrDefault() == HttpClientWorker.ProxyType.CustomProxy)
                {
                    ProxyServer = proxyServerCliArgument;
                    ProxyPort = proxyPortCliArgument;
                }
            }
            
            // Each DCV setting is written only when its flag was given, so settings the array does
            // not mention keep their current values.
            if (wspDcvTransportType != null)
            {
                // The ignoreCase overload lets "quic" or "QUIC" match a member name in either
                // letter case.
                if (Enum.TryParse(wspDcvTransportType, true, out DcvTransportType transportType))
                {
                    _sessionSettings.DcvTransportType = transportType;
                }
                else
                {
                    Log.Error($"Failed to read dcv transport type {wspDcvTransportType}.");
                    // An unparsable transport type clears the setting to null, whereas the
                    // renderer and decoder below fall back to their Default members.
                    _sessionSettings.DcvTransportType = null;
                }
            }

            if (wspDcvRendererType != null)
            {
                if (Enum.TryParse(wspDcvRendererType, true, out DcvRendererType rendererType))
                {
                    _sessionSettings.DcvRendererType = rendererType;
                }
                else
                {
                    Log.Error($"Failed to read dcv renderer type {wspDcvRendererType}. Using default");
                    _sessionSettings.DcvRendererType = DcvRendererType.Default;
                }
            }

            if (wspDcvDecoderType != null)
            {
                if (Enum.TryParse(wspDcvDecoderType, true, out DcvDecoderType decoderType))
                {
                    _sessionSettings.DcvDecoderType = decoderType;
                }
                else
                {
                    Log.Error($"Failed to read dcv decoder type {wspDcvDecoderType}. Using default");
                    _sessionSettings.DcvDecoderType = DcvDecoderType.Default;
                }
            }

            // Unlike the other DCV settings, this is written on every parse, so an absent flag
            // replaces any earlier value with null.
            _sessionSettings.DcvMicrophoneSource = wspDcvMicrophoneSource;
            // Always assigned, so a parse without --disable-popup turns the popup suppression back
            // off.
            _windowManager.ShouldDisablePopUp = shouldUpdate;

            // Headless Homerun needs both CSB credentials and at least one gateway target, an IP
            // or a name; a missing piece throws before any config is built.
            if (loginMode == LoginMode.Homerun)
            {
                if (homeRunSkipUI)
                {
                    // If we're in homerun headless mode, we will require the csb_user, csb_password, and
                    // either cgh or cgh_name CLI parameters to know how to connect.
                    if (homeRunCsbUsername == null ||
                        homeRunCsbPassword == null ||
                        (homeRunCghHostIp == null && homeRunCghHostname == null))
                    {
                        // A plain Exception propagates to the caller, and the properties and
                        // settings written earlier in the method stay written.
                        throw new Exception($"Homerun autologin mode is active. Please provide CSB parameters (--csb_user, --csb_password) and CGH selection (--cgh or --cgh_name).");
                    }
                }
            }

            // Homerun takes priority, so a pipe name given alongside "--login-mode Homerun" is
            // ignored.
            StartUpConfigDto config = null;
            if (loginMode == LoginMode.Homerun)
            {
                config = new HomerunConfig();
            }
            else if (!string.IsNullOrEmpty(wsPipeName))
            {
                try
                {
                    // The null-forgiving operators only silence compiler warnings; orgName and
                    // sessionID are still passed as null when their flags were absent.
                    config = new AuthProcessConfig(wsPipeName, pipeHandle, authUrl, orgName!, sessionID!);
                }
                catch (Exception e)
                {
                    // A failed construction is logged and leaves config null, so the fallback
                    // check below decides between a plain config and null.
                    Log.Error($"Error while constructing {nameof(AuthProcessConfig)} {e}");
                }
            }
            
            if (config == null)
            {
                // Triple mode, a non-blank registration code or a switch-back survey request gives
                // a plain config; otherwise null. For example, "-u user1" alone sets a username
                // but still returns null.
                if (loginMode != LoginMode.Triple && string.IsNullOrWhiteSpace(regCode) && !switchBackSurveyRequested)
                {
                    return null;
                }

                config = new StartUpConfigDto();
            }

            // The common fields are copied into whichever config type was chosen, including the
            // empty-string defaults for values that were not supplied.
            config.RegCode = regCode;
            config.Username = username;
            config.Password = password;
            config.MfaCode = mfa;
            config.LoginMode = loginMode;
            config.AuthProvider = authProvider;
            config.SwitchBackSurveyRequested = switchBackSurveyRequested;

            // The config is a HomerunConfig here, because the same loginMode test created it
            // above, so the as-casts do not produce null.
            if (loginMode == LoginMode.Homerun)
            {
                (config as HomerunConfig).CsbUrl = homeRunCsbUrl;
                (config as HomerunConfig).CsbUsername = homeRunCsbUsername;
                (config as HomerunConfig).CsbPassword = homeRunCsbPassword;
                (config as HomerunConfig).HostIP = homeRunCghHostIp;
                (config as HomerunConfig).Hostname = homeRunCghHostname;
                (config as HomerunConfig).HostPort = homeRunCghHostPort;
                (config as HomerunConfig).ClientVersion = homeRunClientVersion;
                (config as HomerunConfig).SkipUI = homeRunSkipUI;
                (config as HomerunConfig).ForceAuthblob = homeRunForceAuthblob;
                (config as HomerunConfig).UseSmartCardAuthentication = homeRunSmartCardLogon;
                (config as HomerunConfig).PrivateKeyPath = homeRunPrivateKeyPath;
                (config as HomerunConfig).CertificatePath = homeRunCertificatePath;
                (config as HomerunConfig).UseAuthenticationForSeamless = useAuthenticationForSeamless;
                (config as HomerunConfig).UseStreamingConduit = useStreamingConduit;

                // The settings dump logs every Homerun value except the CSB password, which
                // appears as asterisks when present and as empty text when null.
                Log.Debug("Running in homerun mode. {");
                Log.Debug($"    csb_url = {homeRunCsbUrl}");
                Log.Debug($"    csb_username = {homeRunCsbUsername}");
                Log.Debug($"    csb_password = {(homeRunCsbPassword == null ? "" : "********")}");
                Log.Debug($"    cgh_host = {homeRunCghHostIp}");
                Log.Debug($"    cgh_hostname = {homeRunCghHostname}");
                Log.Debug($"    cgh_port = {homeRunCghHostPort}");
                Log.Debug($"    client_version = {homeRunClientVersion}");
                Log.Debug($"    force_auth_blob_arg  = {homeRunForceAuthblob}");
                Log.Debug($"    smart_card_logon_arg = {homeRunSmartCardLogon}");
                Log.Debug($"    private_key_path = {homeRunPrivateKeyPath}");
                Log.Debug($"    certificate_path  = {homeRunCertificatePath}");
                Log.Debug($"    authentication_seamless = {useAuthenticationForSeamless}");
                Log.Debug($"    use_streaming_conduit = {useStreamingConduit}");
                Log.Debug("}");
            }

            return config;
        }

        /// <summary>
        /// Each alias list is checked with List.Contains, which compares ordinally and
        /// case-sensitively, so "-R" does not match "-r"; adding a string to a list is enough to
        /// add an alias.
        /// </summary>
        private static List<string> RegCodeArgs = new List<string>
        {
            "-r"
        };

        private static List<string> UsernameArgs = new List<string>
        {
            "-u", "--username"
        };

        private static List<string> PasswordArgs = new List<string>
        {
            "-p", "--password"
        };

        private static List<string> MfaCodeArgs = new List<string>
        {
            "--mfa"
        };

        private static List<string> LoginModeArgs = new List<string>
        {
            "--login-mode"
        };

        private static List<string> MandarkArgs = new List<string>
        {
            "--mandark"
        };

        private static List<string> MetricAppNameArgs = new List<string>
        {
            "--metricAppName"
        };

        /// <summary>
        /// Arguments of selecting log level.
        /// -l2 : Info
        /// -l3 : Debug
        /// -l4 : Verbose
        /// </summary>
        private static List<string> LogLevelArgs = new List<string>
        {
            "-l2",
            "-l3",
            "-l4",
        };

        /// <summary>
        /// Presence-only flag; its branch continues, so no following value is consumed.
        /// </summary>
        private static List<string> EnableHwAccArgs = new List<string>
        {
            "-eha",
            "--enable-hardware-acceleration",
        };

        /// <summary>
        /// A single string rather than a list, compared case-insensitively in the loop.
        /// </summary>
        private static string DisablePopupArgs = "--disable-popup";

        /// <summary>
        /// With the pipe handle, auth URL, org name and session id lists, these feed
        /// AuthProcessConfig; only the auth provider value reaches other config types.
        /// </summary>
        private static List<string> WsPipeNameArgs = new List<string>
        {
            "--ws-pipe-name",
        };

        private static List<string> WsPipeHandleArgs = new List<string>
        {
            "--ws-pipe-handle",
        };

        private static List<string> WdAuthUrlArgs = new List<string> 
        {
            "--auth-url",
        };

        private static List<string> OrgNameArgs = new List<string>
        {
            "--org-name"
        };

        private static List<string> SessionIdArgs = new List<string>
        {
            "--session-id",
        };

        private static List<string> AuthProviderArgs = new List<string>
        {
            "--auth-provider",
        };

        #region "Homerun mode command line arguments"

        /// <summary>
        /// The Homerun value flags below are parsed in any login mode, but their values reach the
        /// result only in a HomerunConfig.
        /// </summary>
        private static List<string> CsbUrlArgs = new List<string>
        {
            "--csb"
        };

        private static List<string> CsbUsernameArgs = new List<string>
        {
            "--csb_user"
        };

        private static List<string> CsbPasswordArgs = new List<string>
        {
            "--csb_password"
        };

        private static List<string> CghHostArgs = new List<string>
        {
            "--cgh"
        };

        private static List<string> CghPortArgs = new List<string>
        {
            "--cgh_port"
        };

        private static List<string> CghHostnameArgs = new List<string>
        {
            "--cgh_name"
        };

        private static List<string> ClientVersionArgs = new List<string>
        {
            "--client_version"
        };

        /// <summary>
        /// Besides being copied to the HomerunConfig, this switch turns on the check that the CSB
        /// credentials and a gateway target were supplied.
        /// </summary>
        private static List<string> SkipUIArgs = new List<string>
        {
            "--skip_ui"
        };

        /// <summary>
        /// Has two aliases, unlike most lists here, and its value goes straight to the static
        /// WspAudioParameters, not to the returned config.
        /// </summary>
        private static List<string> WspAudioBuffer = new List<string>
        {
            "--wsp-audio-buffer-length",
            "-ab"
        };

        /// <summary>
        /// This and the other boolean Homerun switches below are matched in the first branch chain
        /// and continue without consuming a value.
        /// </summary>
        private static List<string> ForceAuthblobArgs = new List<string>
        {
            "--force_auth_blob_arg"
        };

        private static List<string> SmartCardLogonArgs = new List<string>
        {
            "--smart_card_logon_arg"
        };

        /// <summary>
        /// The private key and certificate paths are stored unchecked as given; nothing here
        /// confirms the files exist.
        /// </summary>
        private static List<string> PrivateKeyPathArgs = new List<string>
        {
            "--private_key_path"
        };

        private static List<string> CertificatePathArgs = new List<string>
        {
            "--certificate_path"
        };

        private static List<string> UseAuthenticationForSeamlessArgs = new List<string>
        {
            "--authentication_seamless"
        };

        private static List<string> UseStreamingConduit = new List<string>
        {
            "--use_streaming_conduit"
        };
        #endregion
    }
}
