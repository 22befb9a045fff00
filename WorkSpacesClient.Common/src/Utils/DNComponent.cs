namespace WorkSpacesClient.Common.Utils;

// Distinguished names are composed of one or more comma separated Name=Value pairs.
public struct DNComponent
{
    // Name or attribute type such as CN, O, OU, or DC.
    public string Name;
    // Value corresponding to the attribute type e.g. Users or example for DC=example,DC=com
    public string Value;
}
