/*
 * Maps enum values to and from the Description of their DisplayAttribute using reflection over the
 * enum's declared members and fields. GetDescriptionFromEnumValue goes through the private
 * GetAttributeOfType lookup, while GetValueFromDescriptionWithDefault scans the fields itself and
 * falls back to default(T) with a logged warning.
 */
using System.Linq;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using System.Reflection;
using System;
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDescriptionFromEnumValue(this Enum enumVal)
        {
            var attribute = enumVal.GetAttributeOfType<DisplayAttribute>();
            // An enum member without a DisplayAttribute yields an empty string rather than null.
            return attribute == null ? string.Empty : attribute.Description;
        }

        private static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
        {
            var enumType = enumVal.GetType();
            var typeInfo = enumType.GetTypeInfo();
            // First throws if no declared member has the value's name, as for a combined flags
            // value or an undefined number, whose ToString is not a member name.
            var memInfo = typeInfo.DeclaredMembers.First(x => x.Name == enumVal.ToString());
            var attribute = memInfo.GetCustomAttribute<T>();
            return attribute;
        }

        /// <summary>
        /// Returns the value of an Enum based on its .DisplayAttribute Description. For example:
        /// "public enum type 
        ///  {
        ///     Digital = 1,
        ///     [Display(Description = "WSALite")] isWSALite = 2,
        ///  }"
        /// Passing in GetValueFromDescriptionWithDefault&lt;ProtocolType&gt;("WSALite") would return the type ProtocolType.isWSALite
        /// </summary>
        public static T GetValueFromDescriptionWithDefault<T>(this string description)
        {
            var type = typeof(T);
            var typeInfo = type.GetTypeInfo();
            var fields = typeInfo.DeclaredFields;
            foreach (var field in fields)
            {
                // Only fields of the enum type itself are members; this skips the instance value__
                // field that holds the underlying number.
                if (field.FieldType == type)
                {
                    var attribute = field.GetCustomAttribute<DisplayAttribute>();
                    if (attribute == null)
                    {
                        // Any member lacking a DisplayAttribute that is reached before a match
                        // makes the whole lookup throw, even when a later member would match.
                        throw new InvalidOperationException($"enum does not have display attributes, type = {type}, value = {field.Name}");
                    }
                    else if (attribute.Description == description)
                    {
                        return (T)Enum.Parse(type, field.Name);
                    }
                }
            }

            Log.Warning($"Using Default Enum value for type: {type} and Value {description}");
            // For an enum, default(T) is the value zero, whether or not a member defines it.
            return default(T);
        }
    }
}
