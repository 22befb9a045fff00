using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// Reads the personal-mode registration file (<c>RegistrationList.WorkSpacesPersonal.json</c>)
    /// from the per-user WorkSpaces app-data folder.
    /// </summary>
    public static class WorkSpacesPersonalRegistrationReader
    {
        /// <summary>Name of the personal-mode registration file.</summary>
        public const string PersonalRegistrationFileName = "RegistrationList.WorkSpacesPersonal.json";

        /// <summary>
        /// Reads the file from <paramref name="workSpacesAppDataDirectory"/> and returns the
        /// registration to adopt plus the file's last-write time (UTC), or <c>null</c> when: the
        /// directory is unknown, the file doesn't exist, the JSON doesn't parse, the envelope is
        /// empty, or no row has a resolvable regional host. Never throws.
        ///
        /// Row selection: try the envelope's <c>DefaultRegistrationCode</c> row first, then fall
        /// through to the remaining rows in file order, skipping rows whose regional host can't
        /// be resolved.
        /// </summary>
        public static PersonalRegistration TryRead(string workSpacesAppDataDirectory)
        {
            try
            {
                // A blank or whitespace path means the app-data folder is unknown, so nothing is
                // read and null is returned.
                if (string.IsNullOrWhiteSpace(workSpacesAppDataDirectory))
                {
                    return null;
                }

                var filePath = Path.Combine(workSpacesAppDataDirectory, PersonalRegistrationFileName);
                if (!File.Exists(filePath))
                {
                    return null;
                }

                var fileContent = File.ReadAllText(filePath);
                if (string.IsNullOrWhiteSpace(fileContent))
                {
                    return null;
                }

                // A file that parses but has no Registrations list, or an empty one, counts the
                // same as a missing file.
                var envelope = JsonConvert.DeserializeObject<EnvelopeDto>(fileContent);
                if (envelope == null || envelope.Registrations == null || envelope.Registrations.Count == 0)
                {
                    return null;
                }

                foreach (var row in GetRowsInPreferenceOrder(envelope))
                {
                    // Null rows and rows without a code are skipped, so a single bad entry cannot
                    // stop a later good row from being adopted.
                    if (row == null || string.IsNullOrWhiteSpace(row.RegistrationCode))
                    {
                        continue;
                    }

                    var regionKey = ResolveRegionKey(row);
                    if (regionKey == null)
                    {
                        Log.Debug("Skipping WorkSpaces Personal registration row with unresolvable region");
                        continue;
                    }

                    var registration = new SettingUseCase.SettingPersistenceUseCase.RegistrationCodePersistenceEntity
                    {
                        RegistrationCode = row.RegistrationCode,
                        RegionKey = regionKey,
                        OrgName = row.OrgName,
                        CustomDescription = row.CustomDescription
                    };
                    Log.Debug("Read WorkSpaces Personal registration: RegionKey={0}", regionKey);
                    // The file's last-write time travels with the row, so callers can compare it
                    // against what they adopted before.
                    return new PersonalRegistration(registration, File.GetLastWriteTimeUtc(filePath));
                }

                Log.Debug("WorkSpaces Personal registration file has no row with a resolvable region");
                return null;
            }
            catch (Exception e)
            {
                // best-effort — never block startup over this file
                Log.Warning("Failed to read WorkSpaces Personal registration file: " + e.Message);
                return null;
            }
        }

        /// <summary>A parsed personal-mode registration file plus its last-write time.</summary>
        public sealed class PersonalRegistration
        {
            public PersonalRegistration(SettingUseCase.SettingPersistenceUseCase.RegistrationCodePersistenceEntity registration,
                DateTime modifiedTimeUtc)
            {
                Registration = registration;
                ModifiedTimeUtc = modifiedTimeUtc;
            }

            public SettingUseCase.SettingPersistenceUseCase.RegistrationCodePersistenceEntity Registration { get; }

            /// <summary>The file's last-write time, in UTC.</summary>
            public DateTime ModifiedTimeUtc { get; }
        }

        /// <summary>Enumerates rows in the order the reader should try them: the envelope's
        /// <c>DefaultRegistrationCode</c> row first (if present and found), then every other row
        /// in file order. Callers skip rows whose region can't be resolved and take the first
        /// success, so a broken default row falls through to the other entries.</summary>
        private static IEnumerable<RowDto> GetRowsInPreferenceOrder(EnvelopeDto envelope)
        {
            RowDto defaultRow = null;
            // The default code is matched case-insensitively. If no row matches, defaultRow stays
            // null and the plain file order is used.
            if (!string.IsNullOrWhiteSpace(envelope.DefaultRegistrationCode))
            {
                foreach (var row in envelope.Registrations)
                {
                    if (row != null && string.Equals(row.RegistrationCode,
                            envelope.DefaultRegistrationCode, StringComparison.OrdinalIgnoreCase))
                    {
                        defaultRow = row;
                        break;
                    }
                }
            }

            if (defaultRow != null)
            {
                yield return defaultRow;
            }

            foreach (var row in envelope.Registrations)
            {
                // The comparison is by reference, so a duplicate row with the same code is still
                // yielded later as its own entry.
                if (!ReferenceEquals(row, defaultRow))
                {
                    yield return row;
                }
            }
        }

        /// <summary>Region-resolution rule:
        /// 1. <c>RegionKey</c> present and recognized → as-is;
        /// 2. else split <c>RegistrationCode</c> on <c>+</c> (2 parts) and derive from the prefix;
        /// 3. else null.
        ///
        /// No fallback region.</summary>
        private static string ResolveRegionKey(RowDto row)
        {
            // An explicit RegionKey wins only when Regions.All knows it. An unknown key falls
            // through to the code prefix instead of being used as-is.
            if (!string.IsNullOrWhiteSpace(row.RegionKey) && Regions.All.ContainsKey(row.RegionKey))
            {
                return row.RegionKey;
            }

            // derive from the prefix when it names a region we know about
            var parts = row.RegistrationCode.Split('+');
            if (parts.Length == 2 && !string.IsNullOrWhiteSpace(parts[0]) && Regions.All.ContainsKey(parts[0]))
            {
                return parts[0];
            }

            return null;
        }

        // — private DTOs for the registration file ————————————
        // Unknown keys are ignored by the deserializer.
        // Case-insensitive matching is Newtonsoft's default for properties.

        private sealed class EnvelopeDto
        {
            public string DefaultRegistrationCode { get; set; }
            public List<RowDto> Registrations { get; set; }
        }

        private sealed class RowDto
        {
            public string RegistrationCode { get; set; }
            public string CustomDescription { get; set; }
            public string RegionKey { get; set; }
            public string OrgName { get; set; }
        }
    }
}
