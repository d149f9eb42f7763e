// Stand-in for the Google.Apis.Walletobjects.v1 data classes (not served on NuGet): the members the callers set, with the REST field names.
using System.Collections.Generic;
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.Walletobjects.v1.Data
{
    public class GiftCardObject : IDirectResponseSchema
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("classId")] public virtual string ClassId { get; set; }
        [JsonProperty("state")] public virtual string State { get; set; }
        [JsonProperty("version")] public virtual long? Version { get; set; }
        [JsonProperty("barcode")] public virtual Barcode Barcode { get; set; }
        [JsonProperty("linksModuleData")] public virtual LinksModuleData LinksModuleData { get; set; }
        [JsonProperty("balance")] public virtual Money Balance { get; set; }
        [JsonProperty("balanceUpdateTime")] public virtual DateTime BalanceUpdateTime { get; set; }
        [JsonProperty("eventNumber")] public virtual string EventNumber { get; set; }
        [JsonProperty("cardNumber")] public virtual string CardNumber { get; set; }
        [JsonProperty("locations")] public virtual IList<LatLongPoint> Locations { get; set; }
        [JsonProperty("messages")] public virtual IList<WalletObjectMessage> Messages { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class Barcode : IDirectResponseSchema
    {
        [JsonProperty("type")] public virtual string Type { get; set; }
        [JsonProperty("value")] public virtual string Value { get; set; }
        [JsonProperty("label")] public virtual string Label { get; set; }
        [JsonProperty("alternateText")] public virtual string AlternateText { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class Money : IDirectResponseSchema
    {
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("currencyCode")] public virtual string CurrencyCode { get; set; }
        [JsonProperty("micros")] public virtual long? Micros { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class TextModuleData : IDirectResponseSchema
    {
        [JsonProperty("header")] public virtual string Header { get; set; }
        [JsonProperty("body")] public virtual string Body { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class Uri : IDirectResponseSchema
    {
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("uri")] public virtual string UriValue { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class LinksModuleData : IDirectResponseSchema
    {
        [JsonProperty("uris")] public virtual IList<Uri> Uris { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class WalletObjectMessage : IDirectResponseSchema
    {
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("header")] public virtual string Header { get; set; }
        [JsonProperty("body")] public virtual string Body { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    public class LatLongPoint : IDirectResponseSchema
    {
        [JsonProperty("latitude")] public virtual double? Latitude { get; set; }
        [JsonProperty("longitude")] public virtual double? Longitude { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }

    /// <summary>An ISO 8601 date-time as text.</summary>
    public class DateTime : IDirectResponseSchema
    {
        [JsonProperty("date")] public virtual string DateRaw { get; set; }
        [JsonIgnore] public virtual string ETag { get; set; }
    }
}
