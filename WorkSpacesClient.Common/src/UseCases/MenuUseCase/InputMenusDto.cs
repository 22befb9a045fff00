/*
 * Top-level container that holds the list of root input menu entries.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class InputMenusDto
    {
        public List<InputMenuDto> Menu { get; set; }
    }

}
