/*
 * Holds one add-in's settings, copied from an AddInDto, and the browser currently running it. The
 * constructor and CopyFrom both copy the DTO fields and replace a null browser list with an empty
 * one, so SupportedBrowsers is never null after either call. CopyFrom refreshes an existing
 * instance in place, but only when the incoming URL agrees with the stored one, since URL is fixed
 * at construction. Clone rebuilds the object through a new DTO and gives it its own
 * RunningBrowserInfo.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public class AddInInfo
    {
        public AddInInfo(AddInDto addInDto)
        {
            if (addInDto == null)
            {
                throw new NullReferenceException(nameof(addInDto));
            }

            AddInId = addInDto.AddInId;
            Name = addInDto.Name;
            this.URL = addInDto.URL;
            AddInType = addInDto.AddInType;
            SupportedBrowsers = addInDto.SupportedBrowsers ?? new List<BrowserType>();
            AutoLaunch = addInDto.AutoLaunch;
            AutoClose = addInDto.AutoClose;
            UseEmbeddedBrowser = addInDto.UseEmbeddedBrowser;
        }

        public string AddInId { get; private set; }
        public string Name { get; private set; }
        public AddInType AddInType { get; private set; }
        public string URL { get; }
        public List<BrowserType> SupportedBrowsers { get; private set; }
        public AutoLaunch AutoLaunch { get; private set; }
        public AutoClose AutoClose { get; private set; }
        public bool UseEmbeddedBrowser { get; private set; }

        /// <summary>
        /// Neither the constructor nor CopyFrom sets this. Callers assign it, and CopyFrom leaves
        /// it untouched.
        /// </summary>
        public RunningBrowserInfo RunningBrowser { get; set; }

        public string ActionName => Name;

        public void CopyFrom(AddInDto addInDto)
        {
            if (addInDto == null)
            {
                throw new NullReferenceException(nameof(addInDto));
            }

            if (addInDto.URL != null && !(URL ?? "").Equals(addInDto.URL, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new InvalidOperationException("Url:" + this.URL + " is not the same as copy Url:" + addInDto.URL);
            }

            AddInId = addInDto.AddInId;
            Name = addInDto.Name;
            AddInType = addInDto.AddInType;
            SupportedBrowsers = addInDto.SupportedBrowsers ?? new List<BrowserType>();
            AutoLaunch = addInDto.AutoLaunch;
            AutoClose = addInDto.AutoClose;
            UseEmbeddedBrowser = addInDto.UseEmbeddedBrowser;
        }

        public AddInInfo Clone()
        {
            // SupportedBrowsers is passed as the same list object, and since it is non-null here
            // the constructor keeps it, so the clone and this instance share one list.
            AddInInfo retVal = new AddInInfo(new AddInDto
            {
                AddInId = this.AddInId,
                Name = this.Name,
                URL = this.URL,
                AddInType = this.AddInType,
                SupportedBrowsers = this.SupportedBrowsers,
                AutoLaunch = this.AutoLaunch,
                AutoClose = this.AutoClose,
                UseEmbeddedBrowser = this.UseEmbeddedBrowser
            });

            // Current browser that's running
            if (this.RunningBrowser != null)
            {
                // Builds a fresh BrowserInfo from the name, path and version, and passes the same
                // Process, ProcessName and WinId values through.
                retVal.RunningBrowser = new RunningBrowserInfo(new BrowserInfo(this.RunningBrowser.Name, this.RunningBrowser.Path, this.RunningBrowser.Version),
                    this.RunningBrowser.Process, this.RunningBrowser.ProcessName, this.RunningBrowser.WinId);
            }

            return retVal;
        }
    }
}
