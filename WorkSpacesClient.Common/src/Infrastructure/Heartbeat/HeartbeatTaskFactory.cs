/*
 * Builds the heartbeat task for the current session and installs it on that session. Each call to
 * GetNewHeartbeatTask first requires a current session. It then stops the session's existing task
 * and picks a task kind from the session's auth provider. A fresh task is created through a stored
 * creator delegate, given a failure action, and stored on the session. When the caller passes no
 * failure action, the default one closes the in-session window with a heartbeat-failure reason and
 * records a heartbeat-failure disconnect status.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat.tasks;
using WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor;

namespace WorkSpacesClient.Common.Infrastructure.Heartbeat
{
    public class HeartbeatTaskFactory : IHeartbeatTaskFactory
    {
        private readonly ISessionManager _sessionManager;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Maps each session type to a delegate rather than to an instance, so every request builds
        /// a new task instead of reusing an old one.
        /// </summary>
        private readonly IReadOnlyDictionary<HeartbeatSessionType, Func<IHeartbeatTask>> _heartbeatTaskCreators;

        /// <summary>
        /// These auth provider values are compared case-sensitively. Any one of the three selects
        /// the SSO heartbeat.
        /// </summary>
        private const string SESSION_CONTEXT_AUTH_PROVIDER_SSO = "SSO";
        private const string SESSION_CONTEXT_AUTH_PROVIDER_SAML_IAM = "SAML_IAM";
        private const string SESSION_CONTEXT_AUTH_PROVIDER_IDC = "IDC";

        public HeartbeatTaskFactory(ISessionManager sessionManager, 
            IWindowManager windowManager,
            IReportHeartbeatInteractor reportHeartbeatInteractor,
            IGetHeartbeatInfoInteractor getHeartbeatInfoInteractor)
        {
            _sessionManager = sessionManager;
            _windowManager = windowManager;

            Dictionary<HeartbeatSessionType, Func<IHeartbeatTask>> heartbeatTaskCreators = new Dictionary<HeartbeatSessionType, Func<IHeartbeatTask>>()
            {
                {HeartbeatSessionType.Sso, () => new SsoHeartBeatTask(_sessionManager, reportHeartbeatInteractor , getHeartbeatInfoInteractor)},
                {HeartbeatSessionType.Noop, () => new NoOpHeartbeatTask()}
            };
            // Frozen into an immutable copy so the mapping cannot change after construction.
            _heartbeatTaskCreators = heartbeatTaskCreators.ToImmutableDictionary();
        }

        public IHeartbeatTask GetNewHeartbeatTask(Action customizedFailureAction)
        {
            ThrowIf.Argument.IsNull(_sessionManager.CurrentSession,
                "Cannot start heartbeat before a session is in place!");

            var failureAction = customizedFailureAction ?? DefaultFailureAction;
            var previousTask = _sessionManager.CurrentSession.HeartbeatTask;
            // The old task is stopped before its replacement is created, so it does not keep
            // running alongside the new one.
            previousTask?.Stop();
            var heartbeatTaskTypeRequested = GetHeartbeatSessionType();

            // The indexer throws if a type has no creator. GetHeartbeatSessionType only yields Sso
            // or Noop, and both are registered above.
            IHeartbeatTask newHeartbeatTask = _heartbeatTaskCreators[heartbeatTaskTypeRequested]();
            newHeartbeatTask.SetFailureAction(failureAction);
            // Storing the task on the session is what lets the next call find it and stop it.
            _sessionManager.CurrentSession.HeartbeatTask = newHeartbeatTask;
            return newHeartbeatTask;
        }

        private void DefaultFailureAction()
        {
            Log.Warning("Invoking default failure action, closing session");
            _windowManager.CloseInSession(DisconnectReason.HeartbeatFailure,
                "heartbeat failure, your session has been disconnected");
            AppDisconnectStatus.Instance.AddStatus(AppDisconnectAction.HeartbeatFailure);
        }

        /// <summary>
        /// Any other provider gives Noop, including null when the session or its context is
        /// missing. For example, "sso" in lower case also gives Noop because the comparison is
        /// ordinal.
        /// </summary>
        private HeartbeatSessionType GetHeartbeatSessionType()
        {
            var authProvider = _sessionManager.CurrentSession?.SessionContext?.AuthProvider;
            if (string.Equals(SESSION_CONTEXT_AUTH_PROVIDER_SSO, authProvider, StringComparison.Ordinal) ||
                string.Equals(SESSION_CONTEXT_AUTH_PROVIDER_SAML_IAM, authProvider, StringComparison.Ordinal) ||
                string.Equals(SESSION_CONTEXT_AUTH_PROVIDER_IDC, authProvider, StringComparison.Ordinal))
            {
                return HeartbeatSessionType.Sso;
            }
            else
            {
                return HeartbeatSessionType.Noop;
            }
        }
    }
}
