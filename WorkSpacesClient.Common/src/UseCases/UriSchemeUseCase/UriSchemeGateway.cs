using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.UriSchemeUseCase
{
    public class UriSchemeGateway
    {
        private const string SCHEME_PREFIX = "workspaces://";
        private const string MFA_IDENTIFIER = "MFACode=";
        private const string SSO_CODE_IDENTIFIER = "SsoAuthCode=";
        private const string SSO_STATE_IDENTIFIER = "SsoState=";
        private const string AUTH_FLOW_IDENTIFIER = "AuthFlow=";
        private const string AUTH_PROVIDER_IDENTIFIER = "AuthProvider=";
        private IUriSchemeInteractor _interactor;

        public UriSchemeGateway(IUriSchemeInteractor interactor)
        {
            _interactor = interactor;
        }
        /// <summary>
        /// Trims the input string and checks whether it starts with the scheme prefix.
        /// </summary>
        public static bool HasValidScheme(ref string uriString)
        {
            if (string.IsNullOrWhiteSpace(uriString))
            {
                return false;
            }

            uriString = uriString.Trim();

            return uriString.StartsWith(SCHEME_PREFIX, StringComparison.OrdinalIgnoreCase);
        }
        
        public StartUpConfigDto ParseUriScheme(string uriString)
        {
            // A bare prefix or invalid input yields an empty dto that never reaches the
            // interactor.
            if (!HasValidScheme(ref uriString) || uriString.Equals(SCHEME_PREFIX, StringComparison.OrdinalIgnoreCase))
            {
                return new StartUpConfigDto();
            }
            
            uriString = uriString.Substring(SCHEME_PREFIX.Length);

            var startUpConfigDto = ParseHostAndQuery(uriString);
            startUpConfigDto = CleanUpStartupDto(startUpConfigDto);
            
            return _interactor.ProcessStartUpConfigDto(startUpConfigDto);
        }

        public bool TryParseUriScheme(string uriString, out StartUpConfigDto startUpConfigDto)
        {
            if (!HasValidScheme(ref uriString))
            {
                startUpConfigDto = new StartUpConfigDto();
                return false;
            }

            // Unlike ParseUriScheme, this method treats a bare prefix as success and returns true
            // with an empty, unprocessed dto. Only a string without the prefix returns false.
            if (uriString.Equals(SCHEME_PREFIX, StringComparison.OrdinalIgnoreCase))
            {
                startUpConfigDto = new StartUpConfigDto();
                return true;
            }

            uriString = uriString.Substring(SCHEME_PREFIX.Length);

            startUpConfigDto = ParseHostAndQuery(uriString);
            startUpConfigDto = CleanUpStartupDto(startUpConfigDto);
            startUpConfigDto = _interactor.ProcessStartUpConfigDto(startUpConfigDto);
            return true;
        }

        /// <summary>
        /// For an SSO resume, the registration code, username and MFA code are blanked and the SSO
        /// fields are kept. Any other flow loses AuthFlow, AuthProvider, SsoAuthCode and SsoState.
        /// The password is kept in both cases unless the flow is not a resume and the registration
        /// code is empty.
        /// </summary>
        private static StartUpConfigDto CleanUpStartupDto(StartUpConfigDto dto)
        {
            var isSsoResume = dto.IsSsoResume();
            var isRegCodeEmpty = string.IsNullOrWhiteSpace(dto.RegCode);
            var isNotSSOConnect = !isSsoResume && isRegCodeEmpty;

            if (isSsoResume)
            {
                dto.RegCode = "";
                dto.Username = "";
                dto.MfaCode = "";
            }

            if (!isSsoResume)
            {
                dto.AuthFlow = "";
                dto.AuthProvider = "";
                dto.SsoAuthCode = "";
                dto.SsoState = "";
            }

            // With no SSO resume and no registration code, username, MFA code and password are
            // dropped as well. AuthProvider is absent here because the block above has already
            // cleared it.
            if (isNotSSOConnect)
            {
                dto.RegCode = "";
                dto.Username = "";
                dto.MfaCode = "";
                dto.Password = "";
                dto.AuthFlow = "";
                dto.SsoAuthCode = "";
                dto.SsoState = "";
            }

            Log.Info("cleared up startup dto");

            return dto;
        }

        public bool ShouldNotInterruptCurrentSession()
        {
            return _interactor.ShouldNotInterruptCurrentSession();
        }

        /// <summary>
        /// for a uri of the form  : host?key1=value1&amp;key2=value2 ,
        /// returns an object containing host, key1 = value1 and key2 = value2
        /// </summary>
        private StartUpConfigDto ParseHostAndQuery(string uriString)
        {
            var startUpConfigDto = new StartUpConfigDto();

            // A username is taken only when there is exactly one '@'. With two or more, a dto with
            // no field set is returned, and the registration code and query are skipped.
            if (uriString.Contains("@"))
            {
                string[] usernameDirectorySplit = uriString.Split('@');
                if (usernameDirectorySplit.Length != 2)
                {
                    return startUpConfigDto;
                }

                startUpConfigDto.Username = Uri.UnescapeDataString(usernameDirectorySplit[0]);
                uriString = usernameDirectorySplit[1];
            }

            // With more than one '?', the length check below fails and the whole query is ignored,
            // but the registration code is still taken.
            var splitByQuestionMark = uriString.Split('?');

            var registrationCode = splitByQuestionMark[0];
            // Only one trailing slash is removed, and the whitespace check keeps an empty code
            // from being indexed. In the example above, 'abc/' becomes 'abc'.
            if (!string.IsNullOrWhiteSpace(registrationCode) &&
                registrationCode[registrationCode.Length - 1] == '/')
            {
                registrationCode = registrationCode.Remove(registrationCode.Length - 1);
            }

            // Uri.UnescapeDataString decodes percent escapes but leaves '+' as is, so a code like
            // 'abc+def' stays intact.
            startUpConfigDto.RegCode = Uri.UnescapeDataString(registrationCode);

            //only if the query also exists 
            if (splitByQuestionMark.Length == 2)
            {
                var splitByAmpersand = splitByQuestionMark[1].Split('&');
                // Keys are matched by case-insensitive prefix, a repeated key overwrites the
                // earlier value, and parameters with other names are ignored; 'MFACode=123' sets
                // MfaCode to '123'.
                for (var i = 0; i < splitByAmpersand.Length; i++)
                {
                    if (splitByAmpersand[i].StartsWith(MFA_IDENTIFIER, StringComparison.OrdinalIgnoreCase))
                    {
                        startUpConfigDto.MfaCode =
                            Uri.UnescapeDataString(splitByAmpersand[i].Substring(MFA_IDENTIFIER.Length));
                    }

                    if (splitByAmpersand[i].StartsWith(SSO_CODE_IDENTIFIER, StringComparison.OrdinalIgnoreCase))
                    {
                        startUpConfigDto.SsoAuthCode =
                            Uri.UnescapeDataString(splitByAmpersand[i].Substring(SSO_CODE_IDENTIFIER.Length));
                    }

                    if (splitByAmpersand[i].StartsWith(SSO_STATE_IDENTIFIER, StringComparison.OrdinalIgnoreCase))
                    {
                        startUpConfigDto.SsoState =
                            Uri.UnescapeDataString(splitByAmpersand[i].Substring(SSO_STATE_IDENTIFIER.Length));
                    }

                    if (splitByAmpersand[i].StartsWith(AUTH_FLOW_IDENTIFIER, StringComparison.OrdinalIgnoreCase))
                    {
                        startUpConfigDto.AuthFlow =
                            Uri.UnescapeDataString(splitByAmpersand[i].Substring(AUTH_FLOW_IDENTIFIER.Length));
                    }

                    if (splitByAmpersand[i].StartsWith(AUTH_PROVIDER_IDENTIFIER, StringComparison.OrdinalIgnoreCase))
                    {
                        startUpConfigDto.AuthProvider =
                            Uri.UnescapeDataString(splitByAmpersand[i].Substring(AUTH_PROVIDER_IDENTIFIER.Length));
                    }
                }    
            }
            

            return startUpConfigDto;
        }
    }
}
