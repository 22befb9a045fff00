namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Uniquely identifies an action to be dispatched to a handler
    /// </summary>
    public class ActionContext
    {
        public string ActionName { get; set; }
        public string ActionHandler { get; set; }

        public ActionContext()
        {

        }
    }
}
