/*
 * Top-level menu list that MenuGateway.GetMenuDto fills by mapping the template.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class MenusDto
    {
        public List<MenuDto> Menu { get; set; }
    }
}
