/*
 * Holds one add-in's settings as returned by the interactor's GetAddIns, before AddInsManager
 * wraps it in an AddInInfo; no field is checked here.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Data
{
    public class AddInDto
    {
        public string AddInId { get; set; }
        public string ResourceId { get; set; }
        public string Name { get; set; }
        public AddInType AddInType { get; set; }
        public string URL { get; set; }
        public string Description { get; set; }
        public List<BrowserType> SupportedBrowsers { get; set; }
        public AutoLaunch AutoLaunch { get; set; }
        public AutoClose AutoClose { get; set; }
        public bool UseEmbeddedBrowser { get; set; }
    }
}
