using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    /// <summary>
    /// Class controlling the ComputeTypeOption
    /// </summary>
    public class ComputeTypeOption
    {
        /// <summary>
        /// Gets or sets a boolean that determines whether this compute type is the one currently in use
        /// </summary>
        public bool IsInUse { get; set; }
        /// <summary>
        /// Gets or sets a display string 
        /// </summary>
        public string Display { get; set; }
        /// <summary>
        /// Gets or sets a description string for the display
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the computer type full string with family and size
        /// </summary>
        public string ComputeTypeFullString { get; set; }     

        /// <summary>
        /// ComputeTypeOption constructor
        /// </summary>
        /// <param name="computeTypeFullString">Compute type full string</param>
        /// <param name="display">Display of the compute type full string</param>
        /// <param name="description">Compute type description</param>
        /// <param name="isInUse">True or false if compute type full string is the current full string</param>
        public ComputeTypeOption(
            string computeTypeFullString, 
            string display, 
            string description, 
            bool isInUse)
        {
            // A null value or one without a hyphen is only logged, never rejected, so the object
            // is still built and ToString may return null.
            if (computeTypeFullString == null || !computeTypeFullString.Contains('-'))
            {
                Log.Error("Invalid computeTypeFullString: {0}", computeTypeFullString);
            }

            // The full string is stored exactly as passed, with no trimming or splitting into
            // family and size.
            ComputeTypeFullString = computeTypeFullString;
            Log.Debug("Get parameters - ComputeTypeFullString: \"{0}\", isInUse: \"{1}\"", computeTypeFullString, isInUse);
            Display = display;
            Description = description;
            IsInUse = isInUse;
            Log.Debug("Set ComputeTypeOption - Display: \"{0}\", Description: \"{1}\"", Display, Description);
        }

        /// <summary>
        /// To string method
        /// </summary>
        /// <returns>String representation of compute type option</returns>
        public override string ToString()
        {
            // Returning the raw full string lets a list bound to these options show and compare
            // the compute type identifier itself rather than Display.
            return ComputeTypeFullString;
        }
    }
}
