/*
 * Holds the parsed menu tree and four lookup maps keyed by each menu's unique id, and maps the
 * tree to UI-facing DTOs. RefreshInputMenus rereads everything through the worker, while
 * RefreshAddInInputMenus only redoes the add-in items inside the current tree. Both rebuild the
 * maps under the write side of one reader-writer lock, and the four lookups and GetMenuDto run
 * under its read side, so readers never see half-cleared maps. Once the gateway is disposed the
 * lock is gone, and lock-using calls fail.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Threading;
using WorkSpacesClient.Common.Extensions;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway
{
    /// <summary>
    /// This class is responsible for computing the presentation DTOs which will be usable in the UI.
    /// </summary>
    public class MenuGateway : IMenuGateway, IDisposable
    {
        /// <summary>
        /// Guards _inputMenusDto and the four maps; the two refresh methods, including the call
        /// from the constructor, are the only writers.
        /// </summary>
        private ReaderWriterLockSlim _refreshLock = new ReaderWriterLockSlim();

        private bool _disposed;
        private InputMenusDto _inputMenusDto;
        private readonly IMenuWorker _menuWorker;

        /// <summary>
        /// Each map stores the list reference taken from the menu item, so the getters hand back
        /// that same list, not a copy.
        /// </summary>
        private readonly Dictionary<string, List<string>> _enablementMapping = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _visibilityMapping = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _protocols = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _workspaceTypes = new Dictionary<string, List<string>>();

        public MenuGateway(IMenuWorker menuWorker)
        {
            _menuWorker = menuWorker;
            // The template is loaded during construction, so a missing or unreadable template file
            // makes the constructor throw.
            RefreshInputMenus();
        }

        public InputMenusDto InputMenus => _inputMenusDto;

        public void RefreshInputMenus()
        {
            _refreshLock.WithinWriteScope(() =>
            {
                _inputMenusDto = _menuWorker.GetInputMenusDto();
                RefreshInputMenusInternal();
            });
        }

        public void RefreshAddInInputMenus()
        {
            _refreshLock.WithinWriteScope(() =>
            {
                // Edits the current tree in place rather than rereading the template, then
                // rebuilds the maps from it.
                _menuWorker.RefreshAddInMenus(_inputMenusDto);
                RefreshInputMenusInternal();
            });

        }

        private void RefreshInputMenusInternal()
        {
            // The maps are cleared first so that entries from menus no longer present do not
            // linger.
            _enablementMapping.Clear();
            _visibilityMapping.Clear();
            _protocols.Clear();
            _workspaceTypes.Clear();

            foreach (var menu in _inputMenusDto.Menu)
            {
                AddMappings(menu);
            }
        }

        private void AddMappings(InputMenuDto inputMenuDto)
        {
            if (inputMenuDto == null)
            {
                return;
            }

            // Dictionary.Add throws on a repeated unique id, which aborts the refresh and leaves
            // the maps only partly filled.
            _enablementMapping.Add(inputMenuDto.GetUniqeMenuId(), inputMenuDto.EnablementProperties);
            _visibilityMapping.Add(inputMenuDto.GetUniqeMenuId(), inputMenuDto.VisibilityProperties);
            _protocols.Add(inputMenuDto.GetUniqeMenuId(), inputMenuDto.TargetProtocols);
            _workspaceTypes.Add(inputMenuDto.GetUniqeMenuId(), inputMenuDto.TargetWorkspaceType);

            // Recursion gives every nested item its own entries, not only the top-level menus.
            if (inputMenuDto.MenuItems != null)
            {
                foreach (var subMenu in inputMenuDto.MenuItems)
                {
                    AddMappings(subMenu);
                }
            }
        }

        public List<string> GetEnablementProperties(string uniqueMenuId)
        {
            return _refreshLock.WithinReadScope(() => 
            {
                // An id that was not present at the last refresh throws KeyNotFoundException.
                return _enablementMapping[uniqueMenuId];
            });
        }

        public List<string> GetTargetProtocols(string uniqueMenuId)
        {
            return _refreshLock.WithinReadScope(() =>
            {
                return _protocols[uniqueMenuId];
            });
        }

        public List<string> GetTargetWorkspaceType(string uniqueMenuId)
        {
            return _refreshLock.WithinReadScope(() =>
            {
                return _workspaceTypes[uniqueMenuId];
            });
        }

        public List<string> GetVisibilityProperties(string uniqueMenuId)
        {
            return _refreshLock.WithinReadScope(() =>
            {
                return _visibilityMapping[uniqueMenuId];
            });
        }

        public MenusDto GetMenuDto()
        {
            // A fresh mapper configuration is built on every call, outside the lock, since
            // building it touches no shared state.
            var mapper = CreateAutomapper();

            return _refreshLock.WithinReadScope(() =>
            {
                return mapper.Map<InputMenusDto, MenusDto>(_inputMenusDto);
            });
        }

        private IMapper CreateAutomapper()
        {
            var mapperConfig = new MapperConfiguration(cfg =>
            {
                // AutoMapper copies same-named properties and uses this item map for any nested
                // InputMenuDto collections.
                cfg.CreateMap<InputMenuDto, MenuDto>();
                cfg.CreateMap<InputMenusDto, MenusDto>();
            });

            return mapperConfig.CreateMapper();
        }

        ~MenuGateway()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The _disposed flag turns repeated Dispose calls into no-ops.
            if (!_disposed)
            {
                _refreshLock?.Dispose();
                _disposed = true;
            }
        }
    }
}
