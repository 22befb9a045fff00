/*
 * Turns JSON objects into the concrete Response subtype named by their responseType property, and
 * writes Response objects back in a smaller wire shape. Reading parses the object into a JObject,
 * picks the subtype from the discriminator and hands the object to a copy of the serializer with
 * this converter removed. Writing emits only the discriminator, responseValue and, for ratings,
 * rowLabels; rating picks are first turned into one-based column indexes by ApertureRatingIndex.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WorkSpacesClient.Common.Services.Aperture.Models
{
    /// <summary>
    /// Serializes and deserializes the polymorphic <see cref="Response"/>
    /// hierarchy. The sub-type to instantiate is chosen by the
    /// <c>responseType</c> discriminator property. Only the
    /// <c>multiSelect</c>, <c>rating</c>, <c>textArea</c> and <c>text</c>
    /// response types are supported.
    /// </summary>
    public class ApertureResponseJsonConverter : JsonConverter<Response>
    {
        private const string DiscriminatorProperty = "responseType";
        private const string ResponseValueProperty = "responseValue";
        private const string RowLabelsProperty = "rowLabels";

        private const string MultiSelectDiscriminator = "multiSelect";
        private const string RatingDiscriminator = "rating";
        private const string TextAreaDiscriminator = "textArea";
        private const string TextDiscriminator = "text";

        public override Response ReadJson(
            JsonReader reader,
            Type objectType,
            Response existingValue,
            bool hasExistingValue,
            JsonSerializer serializer)
        {
            var jo = JObject.Load(reader);
            // A missing responseType gives null, which falls to the default arm and throws with an
            // empty type name in the message.
            var discriminator = (string)jo[DiscriminatorProperty];
            var delegatedSerializer = BuildSerializerWithoutThisConverter(serializer);

            return discriminator switch
            {
                MultiSelectDiscriminator => jo.ToObject<MultiSelectResponse>(delegatedSerializer),
                RatingDiscriminator => jo.ToObject<RatingResponse>(delegatedSerializer),
                TextAreaDiscriminator => jo.ToObject<TextAreaResponse>(delegatedSerializer),
                TextDiscriminator => jo.ToObject<TextResponse>(delegatedSerializer),
                _ => throw new JsonSerializationException(
                    $"Unsupported Aperture response type '{discriminator}'. This client supports multiSelect, rating, textArea, text only."),
            };
        }

        public override void WriteJson(
            JsonWriter writer,
            Response value,
            JsonSerializer serializer)
        {
            // Properties such as required, maxLength, minLength, options and columnLabels are read
            // on the way in but never written; only the properties added below reach the wire.
            var jo = new JObject();

            switch (value)
            {
                case MultiSelectResponse multi:
                    jo.Add(DiscriminatorProperty, MultiSelectDiscriminator);
                    jo.Add(ResponseValueProperty, ToJsonArray(multi.ProvidedValues));
                    break;

                case RatingResponse rating:
                    jo.Add(DiscriminatorProperty, RatingDiscriminator);
                    jo.Add(RowLabelsProperty, ToJsonArray(rating.RowLabels));
                    // Example: ColumnLabels ["SATISFIED","NEUTRAL","UNSATISFIED"] with
                    // ProvidedValues ["neutral","3","7"] gives ["2","3",""]: "neutral" matches a
                    // label case-insensitively at position 2, 3 is in range, and 7 is out of range
                    // and matches no label, so it becomes an empty string at the same position.
                    jo.Add(
                        ResponseValueProperty,
                        ToJsonArray(ApertureRatingIndex.ToColumnIndexValues(rating.ProvidedValues, rating.ColumnLabels)));
                    break;

                case TextAreaResponse textArea:
                    jo.Add(DiscriminatorProperty, TextAreaDiscriminator);
                    // A null ProvidedValue is written as JSON null rather than left out.
                    jo.Add(ResponseValueProperty, textArea.ProvidedValue);
                    break;

                case TextResponse text:
                    jo.Add(DiscriminatorProperty, TextDiscriminator);
                    jo.Add(ResponseValueProperty, text.ProvidedValue);
                    break;

                default:
                    throw new JsonSerializationException(
                        $"Unsupported Aperture response runtime type '{value?.GetType().Name}'.");
            }

            jo.WriteTo(writer);
        }

        /// <summary>
        /// A null list becomes an empty array, so responseValue and rowLabels are always written as
        /// arrays for the list-based types.
        /// </summary>
        private static JArray ToJsonArray(IReadOnlyList<string> values)
        {
            var array = new JArray();
            if (values != null)
            {
                foreach (var v in values)
                {
                    array.Add(v);
                }
            }
            return array;
        }

        /// <summary>
        /// JsonConverter&lt;Response&gt; matches every subtype of Response, so converting a subtype
        /// with the original serializer would call ReadJson again without end; the copy drops each
        /// ApertureResponseJsonConverter to break that loop. Only the contract resolver, null and
        /// default value handling, formatting and the remaining converters carry over; all other
        /// settings take their defaults.
        /// </summary>
        private static JsonSerializer BuildSerializerWithoutThisConverter(JsonSerializer source)
        {
            var copy = new JsonSerializer
            {
                ContractResolver = source.ContractResolver,
                NullValueHandling = source.NullValueHandling,
                DefaultValueHandling = source.DefaultValueHandling,
                Formatting = source.Formatting,
            };
            foreach (var converter in source.Converters)
            {
                if (converter is ApertureResponseJsonConverter)
                {
                    continue;
                }
                copy.Converters.Add(converter);
            }
            return copy;
        }
    }
}
