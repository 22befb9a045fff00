/*
 * Event data that gives status-change subscribers the current health-check summary.
 */
using System;
namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public class HealthCheckStatusEventArgs : EventArgs
    {
        public HealthCheckSummary CurrentHealthCheckStatusSummary { get; set; }

        public HealthCheckStatusEventArgs() : base()
        {
        }
    }
}
